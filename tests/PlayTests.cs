/*
 * Checks the play scene's countdown, the pause and start buttons, and the character's scale tween.
 * Each check drives whole frames of a chosen length.
 */
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest {
	void AssertScale (float x, float y, float z) {
		Vector3 scale = GameObject.Find("character").transform.localScale;
		Assert.Equal(x, scale.x, 3);
		Assert.Equal(y, scale.y, 3);
		Assert.Equal(z, scale.z, 3);
	}

	[Fact]
	public void CountdownRunsFromTheSecondFrameToTheGameEnd () {
		// Start sets NeverSleep (-1); the constructor reset the value to 0 before building.
		Assert.Equal(-1, Screen.sleepTimeout);
		Engine.Frame(0.5f);
		Assert.Null(Scene.timer.text);
		Engine.Frame(0.5f);
		// The first frame leaves the text unset and the second counts 0.5 s off 90.
		Assert.Equal("89.50", Scene.timer.text);
		Assert.Null(GameObject.Find("End_GUI"));
		Engine.Frame(100);
		Assert.Equal("0", Scene.timer.text);
		Assert.NotNull(GameObject.Find("End_GUI"));
	}

	[Fact]
	public void PauseStopsTheCountdownAndTheTweenUntilStart () {
		Engine.Frame(0.5f);
		Click("Pause");
		Assert.Null(GameObject.Find("Pause"));
		Assert.NotNull(GameObject.Find("Start"));
		Assert.Equal(0, Time.timeScale);
		// At time scale 0 every deltaTime is 0, so both the timer and the tween stay frozen.
		Engine.Frame(0.5f);
		Assert.Equal("90.00", Scene.timer.text);
		AssertScale(1.41f, 1.6f, 0.5f);
		Click("Start");
		Assert.NotNull(GameObject.Find("Pause"));
		Assert.Null(GameObject.Find("Start"));
		Assert.Equal(1, Time.timeScale);
		Engine.Frame(0.5f);
		Assert.Equal("89.50", Scene.timer.text);
		AssertScale(1.82f, 2.2f, 0);
	}

	[Fact]
	public void CharacterScalesLinearlyToTheTargetAndBack () {
		Engine.Frame(0.5f);
		// Half of a 1 s leg: x = 1 + (1.82 − 1) × 0.5 = 1.41.
		AssertScale(1.41f, 1.6f, 0.5f);
		Engine.Frame(0.5f);
		AssertScale(1.82f, 2.2f, 0);
		Engine.Frame(0.25f);
		// At 1.25 s, t = 1.25 % 2 = 1.25, which folds to 2 − 1.25 = 0.75, so x = 1 + 0.82 × 0.75 =
		// 1.615.
		AssertScale(1.615f, 1.9f, 0.25f);
		Engine.Frame(0.75f);
		// At 2 s, t folds back to 0, the starting scale.
		AssertScale(1, 1, 1);
	}
}
