using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test begins on a first run, nobody logged in to Facebook, in the scene as the example builds and starts it.
public class SceneTest {
	protected StringWriter output = new StringWriter();

	public SceneTest () {
		GameObject.all.Clear();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Screen.sleepTimeout = 0;
		FB.IsLoggedIn = false;
		Console.SetOut(output);
		Scene.Build();
	}

	// What the clicks print.
	protected string Click (params string[] names) {
		output.GetStringBuilder().Clear();
		foreach (string name in names) Scene.Click(name);
		return output.ToString();
	}
}
