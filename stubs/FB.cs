// Plain stand-in for the Facebook SDK, a sign-in service: each dialog logs in or posts at once, hiding the game while it is open.
using System;
using UnityEngine;

public class FBResult { }

public static class FB {
	public static bool IsLoggedIn;
	static Action<bool> onHideUnity;

	public static void Init (Action onInitComplete, Action<bool> onHide) {
		onHideUnity = onHide;
		onInitComplete();
	}

	public static void Login (string scope, Action<FBResult> callback) {
		Dialog("Facebook login: " + scope);
		IsLoggedIn = true;
		callback(new FBResult());
	}

	public static void Feed (string link, string linkName, string linkCaption, string picture) {
		Dialog("Facebook feed: " + link + " | " + linkName + " | " + linkCaption + " | " + picture);
	}

	static void Dialog (string line) {
		onHideUnity(false);
		Debug.Log(line);
		onHideUnity(true);
	}
}
