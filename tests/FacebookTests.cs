/*
 * Checks the Facebook share buttons and the pause that each Facebook dialog causes, by reading the
 * lines the click prints.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FacebookTests : SceneTest {
	[Fact]
	public void ShareButtonsLogInFirstThenPostTheStory () {
		foreach (string name in new[] { "Paihang", "Website", "Website2" }) {
			// Each button starts logged out, so the first click logs in and shows no feed; the
			// second click, now logged in, posts the story.
			FB.IsLoggedIn = false;
			string login = Click(name);
			Assert.Contains("Facebook login: publish_actions", login);
			Assert.DoesNotContain("Facebook feed", login);
			Assert.Contains("Facebook feed: http://talmeno.example/whoamixmas/index.html | Let's play Who Am I? Christmas Edition! | "
				+ "Let's play Who Am I? Christmas Edition! | http://talmeno.example/xmas_store_logo.jpg", Click(name));
		}
	}

	// Marks each printed line with the time scale at that moment.
	class TimeScaleWriter : StringWriter {
		/// <summary>
		/// The time scale is read when the line is written, so the dialog's log line shows the
		/// scale set while the game is hidden.
		/// </summary>
		public override void WriteLine (string line) { base.WriteLine(line + " at time scale " + Time.timeScale); }
	}

	[Fact]
	public void ADialogPausesTheGameUntilItCloses () {
		// Click clears the output field's writer, so the new writer has to be assigned to that
		// field as well as to the console.
		System.Console.SetOut(output = new TimeScaleWriter());
		Assert.Contains("Facebook login: publish_actions at time scale 0", Click("Paihang"));
		// Once the dialog closes, the game runs at full speed again.
		Assert.Equal(1, Time.timeScale);
	}
}
