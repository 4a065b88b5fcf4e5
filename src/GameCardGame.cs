/*
 * Counts limitTime down each frame and shows it with two decimals. When it reaches zero, End_GUI
 * is shown once. Clicking the object named "home" loads another scene.
 */
using UnityEngine;

public class GameCardGame : MonoBehaviour {

	public GameObject silver;
	public GameObject home;

	public GUIText _time_txt;

	public GameObject End_GUI;

	public float limitTime =90;

	public GUIText Final_Score;

	[HideInInspector]
	public bool Play =false;

	bool End =false;

	void Start () {

		// Keeps the screen from dimming or sleeping during the game.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Update () {
	
		if (limitTime >= 0  && End == false && Play == true) {
				limitTime -= Time.deltaTime;
				_time_txt.text = string.Format ("{0:N2}", limitTime);
		}

		if (limitTime <= 0 && End == false) {
			_time_txt.text= "0";
			Game_End ();
		}


		// Set after the checks, so the first frame never counts down and the timer runs from the
		// second frame on.
		Play = true;

	}

	public void Game_End(){
		End =true;
		End_GUI.SetActive (true);
	}
	
	void OnMouseDown(){
		
		if (gameObject.name == "home") {
			Application.LoadLevel("test2_scene");
			AdmobAd.Instance().LoadInterstitialAd(false);
		}
	}
}
