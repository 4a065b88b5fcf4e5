// The start: does the Unity host's part. It builds the objects the scenes hold, sends Start, then turns each typed
// line into a click (an object's name) or a key press ("C"), each in a frame of 0.1 s, or the frames of S seconds
// ("wait S"), and prints what a player would see.
using System;
using System.Linq;
using UnityEngine;

Scene.Build();
string line;
while ((line = Console.ReadLine()) != null) {
	if (line.StartsWith("wait ")) for (int i = 0; i < Math.Round(float.Parse(line.Substring(5)) * 10); i++) Engine.Frame(0.1f);
	else if (line == "C") Engine.Frame(0.1f, KeyCode.C);
	else {
		// A click comes in a frame, as time runs on while the player taps.
		Scene.Click(line);
		Engine.Frame(0.1f);
	}
	Console.WriteLine("time " + Scene.timer.text + ", time scale " + Time.timeScale + ", character scale " + GameObject.Find("character").transform.localScale);
	Console.WriteLine("shown: " + string.Join(", ", GameObject.all.Where(o => o.activeSelf).Select(o => o.name + " " + o.transform.position)));
}

public static class Scene {
	public static string[] buttons = { "setting", "back", "Reviews", "back2", "Level1", "Level2", "tilt", "touch", "Start", "Pause",
		"Back", "Restart", "StartGame", "silver", "Websiteicon", "GameCenter", "GameCenter2", "Website", "Website2", "Rate",
		"crosspromomd", "crosspromovp", "crosspromowisp", "crosspromoheli", "crosspromoemc", "Paihang" };
	public static GUIText timer;

	// The objects of the menu and play scenes, with their fields wired as the scenes wire them, then Start.
	public static void Build () {
		GameObject box = new GameObject("box"), box2 = new GameObject("box2"), text = new GameObject("GUI_text");
		AllGUI[] guis = buttons.Select(name => new GameObject(name).AddComponent<AllGUI>()).ToArray();
		foreach (AllGUI gui in guis) {
			gui.box = box;
			gui.box2 = box2;
			gui.GUI_text = text;
			gui.startbutton = GameObject.Find("StartGame");
			gui.silver = GameObject.Find("silver");
			gui.GameCenter = GameObject.Find("GameCenter");
			gui.Website = GameObject.Find("Website");
			gui.StartButton = GameObject.Find("Start");
			gui.PauseButton = GameObject.Find("Pause");
		}
		box.transform.position = box2.transform.position = new Vector3(20, 0, 0);
		GameObject.Find("silver").transform.position = new Vector3(4.6f, 0, 0);
		GameObject.Find("GameCenter").transform.position = new Vector3(5.27f, 0, 0);
		GameObject.Find("Website").transform.position = new Vector3(4.9f, 0, 0);
		GameObject.Find("Start").SetActive(false);

		GameCardGame game = new GameObject("home").AddComponent<GameCardGame>();
		game._time_txt = timer = new GUIText();
		game.End_GUI = new GameObject("End_GUI");
		game.End_GUI.SetActive(false);
		new GameObject("character").AddComponent<charactertween>();
		Engine.Send("Start");
	}

	// A click reaches only a shown object.
	public static void Click (string name) {
		GameObject o = GameObject.Find(name);
		if (o != null) o.SendMessage("OnMouseDown");
	}
}
