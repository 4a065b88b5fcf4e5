/*
 * One script is attached to many menu and in-game buttons, and each copy decides what a click does
 * by comparing its own GameObject name against fixed strings in OnMouseDown. Start loads an
 * interstitial ad, writes default preferences on first run and initialises the Facebook SDK, whose
 * hide callback pauses and resumes time. Clicks open external links, load scenes, slide panels by
 * rewriting x positions, store level and control settings in PlayerPrefs, toggle pause, or go
 * through Facebook login before posting a feed story. An Inspector reference only matters on
 * objects whose branch uses it.
 */
using UnityEngine;


public class AllGUI : MonoBehaviour {
	private const string TWITTER_ADDRESS = "https://twitter.com/intent/tweet";
	
	private const string TWEET_LANGUAGE = "en";
	public GameObject StartButton; 
	public GameObject PauseButton;
	public GameObject GUI_text;
	public GameObject box; 
	public GameObject box2; 
	public GameObject startbutton;
	public GameObject settingbutton;
	public GameObject silver;
	public GameObject crosspromomd;
	public GameObject crosspromovp;
	public GameObject crosspromowisp;
	public GameObject crosspromoheli;
	public GameObject crosspromoemc;
	public GameObject Rate;
	public GameObject GameCenter;
	public GameObject Website;
	public GameObject GameCenter2;
	public GameObject Website2;
	public GameObject Websiteicon;
	int score;
	void Start () {

		// The interstitial is requested here so that the back2 branch can show it later.
		AdmobAd.Instance ().LoadInterstitialAd (true);

		// "Init" is a first-run flag. Until it equals "true", the defaults of touch controls and
		// level 1 are written. Pressing C in Update deletes this key along with all others, so the
		// defaults are written again on the next Start.
		if (PlayerPrefs.GetString ("Init") != "true") {
			
			PlayerPrefs.SetString("isGravity","false");
			PlayerPrefs.SetInt("level",1);
			PlayerPrefs.SetString("Init","true");
		}
		
		score = PlayerPrefs.GetInt("score",0);



		// OnInitComplete only logs. OnHideUnity receives the SDK's hide notifications.
		FB.Init (OnInitComplete, OnHideUnity);
	}


	private void OnInitComplete()
	{
		Debug.Log("FB Initialized");
	}
	
	/// <summary>
	/// A false isGameShown freezes time, and a true one restores it to 1, even if the Pause button
	/// had set it to 0.
	/// </summary>
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("OnHideUnity");
		if (!isGameShown)
		{
			// pause the game - we will need to hide
			Time.timeScale = 0f;
		}
		else
		{
			// start the game back up - we're getting focus again
			Time.timeScale = 1f;
		}
	}
	
	void Update() {
		// GetKey is true on every frame the key is held, so the preferences are cleared repeatedly
		// while C is down.
		if(Input.GetKey(KeyCode.C))
		{
			PlayerPrefs.DeleteAll();
			print("ddCC");
		}
	}
	/// <summary>
	/// The branches are separate ifs, not else-if, so every name test runs, but an object has one
	/// name, so at most one branch acts. The comparisons are case-sensitive, so "back" and "Back"
	/// are different buttons.
	/// </summary>
	void OnMouseDown() {
		if(this.gameObject.name=="Websiteicon"){
			Application.OpenURL("https://talmeno.example");
		}
		if(this.gameObject.name=="GameCenter"){
			// Both names build the same intent URL. The text and language are escaped so that
			// spaces and punctuation survive as query parameters.
			Application.OpenURL (TWITTER_ADDRESS +
			                     "?text=" + WWW.EscapeURL ("Let's play Who Am I? Christmas Edition. Get it FREE for phones and tablets!  https://app.example/whoami")+
			                     "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));

		}
		if(this.gameObject.name=="GameCenter2"){
			Application.OpenURL (TWITTER_ADDRESS +
			                     "?text=" + WWW.EscapeURL ("Let's play Who Am I? Christmas Edition. Get it FREE for phones and tablets!  https://app.example/whoami")+
			                     "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
		}
		if(this.gameObject.name=="Rate"){
			Application.OpenURL("https://itunes.apple.com/us/app/martain-downfall/id914269950?mt=8");
		}
		if(this.gameObject.name=="crosspromomd"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmeno.moviestar");
		}
		if(this.gameObject.name=="crosspromovp"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmeno.pokemonstars");
		}
		if(this.gameObject.name=="crosspromowisp"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmeno.popstars");
		}
		if(this.gameObject.name=="crosspromoheli"){
			Application.OpenURL("https://itunes.apple.com/nz/app/helipixel/id905917159?mt=8");
		}
		if(this.gameObject.name=="crosspromoemc"){
			Application.OpenURL("https://itunes.apple.com/us/app/vowel-please!/id931446335?ls=1&mt=8");
		}
		if(this.gameObject.name=="silver"){
			
			// Random.Range with int arguments excludes its upper bound, so this gives a build
			// index from 1 to 108.
			Application.LoadLevel(Random.Range(1, 109));

		}

		if(this.gameObject.name=="StartGame"){
			Application.LoadLevel("Play_Scene");
			
		}
		if (this.gameObject.name == "setting")
		{
			// Panels are swapped by moving x while keeping y. The settings box comes to x 0 and
			// slightly forward in z, and the other controls move out to x 10 or 20. The "back"
			// branch reverses this.
			box.transform.position = new Vector3(0f, box.transform.position.y, -0.97f);
			startbutton.transform.position = new Vector3(10f, startbutton.transform.position.y, 0f);
			silver.transform.position = new Vector3(20f, silver.transform.position.y, 0f);
			GameCenter.transform.position = new Vector3(20f, GameCenter.transform.position.y, 0f);
			Website.transform.position = new Vector3(20f, Website.transform.position.y, 0f);
			GUI_text.transform.position = new Vector3(10f, GUI_text.transform.position.y, 0f);
		}
		if (this.gameObject.name == "back")
		{
			box.transform.position = new Vector3(20f, box.transform.position.y, 0f);
			startbutton.transform.position = new Vector3(0f, startbutton.transform.position.y, 0f);
			GUI_text.transform.position = new Vector3(0f, GUI_text.transform.position.y, 0f);
			silver.transform.position = new Vector3(4.6f, silver.transform.position.y, 0f);
			GameCenter.transform.position = new Vector3(5.27f, GameCenter.transform.position.y, 0f);
			Website.transform.position = new Vector3(4.9f, Website.transform.position.y, 0f);
			print ("ddd");

		}

		if (this.gameObject.name == "Level1")
		{
			PlayerPrefs.SetInt("level",1);
		}
		if (this.gameObject.name == "Level2")
		{
			PlayerPrefs.SetInt("level",2);
		}
		if (this.gameObject.name == "tilt")
		{
			PlayerPrefs.SetString("isGravity","true");
		}
		if (this.gameObject.name == "touch")
		{
			PlayerPrefs.SetString("isGravity","false");
		}
		// Start and Pause swap which of the two buttons is active and set timeScale to 1 or 0, so
		// only one of them is clickable at a time.
		if(this.gameObject.name == "Start") {
			print ("sStarts");
			PauseButton.SetActive(true); 
			StartButton.SetActive(false); 
			Time.timeScale = 1; 
		}
		if (this.gameObject.name == "Pause")
		{
			PauseButton.SetActive(false); 
			StartButton.SetActive(true); 
			Time.timeScale = 0; 
		}

		if (this.gameObject.name == "Back")
		{
			Application.LoadLevel("Start");
		}
		if (this.gameObject.name == "Restart")
		{
			// This reloads the current scene by its index.
			Application.LoadLevel(Application.loadedLevel);
		}
		
		if (this.gameObject.name == "Paihang")//share to facebook
		{
			// When not logged in, the tap only triggers login, and OnLoggedIn just logs, so the
			// user has to tap again to reach Share.
			if(FB.IsLoggedIn == false)
			{
				FBLogin();
			}
			else
			{
				Share();
			}
		}
		if (this.gameObject.name == "Website")//brag
		{
			if(FB.IsLoggedIn == false)
			{
				FBLogin();
			}
			else
			{
				Brag();
			}
			
		}
		if (this.gameObject.name == "Website2")//brag
		{
			
			if(FB.IsLoggedIn == false)
			{
				FBLogin();
			}
			else
			{
				Brag();
			}
			
		}
		if (this.gameObject.name == "Reviews") {
			box2.transform.position = new Vector3(-0.36f, box2.transform.position.y, -0.93f);
			startbutton.transform.position = new Vector3(10f, startbutton.transform.position.y, 0f);
			GUI_text.transform.position = new Vector3(10f, GUI_text.transform.position.y, 0f);
			
		}
		if (this.gameObject.name == "back2") {
			box2.transform.position = new Vector3(20f, box2.transform.position.y, 0f);
			startbutton.transform.position = new Vector3(0f, startbutton.transform.position.y, 0f);
			GUI_text.transform.position = new Vector3(0f, GUI_text.transform.position.y, 0f);
			print ("ddd");
			// The interstitial appears when returning from the reviews panel and relies on the
			// load requested in Start.
			AdmobAd.Instance().ShowInterstitialAd();
		}
		
	}
	private void Share()
	{
		
		FB.Feed
			(
				link: "http://talmeno.example/whoamixmas/index.html",
				linkName: "Let's play Who Am I? Christmas Edition!",
				linkCaption: "Let's play Who Am I? Christmas Edition!",
				picture: "http://talmeno.example/xmas_store_logo.jpg"

			);
	}
	
	private void Brag()
	{
		// Brag posts the same feed content as Share and is reached from Website and Website2.
		FB.Feed
			(
				link: "http://talmeno.example/whoamixmas/index.html",
				linkName: "Let's play Who Am I? Christmas Edition!",
				linkCaption: "Let's play Who Am I? Christmas Edition!",
				picture: "http://talmeno.example/xmas_store_logo.jpg"

			);
	}
	private void FBLogin()
	{
		// try to log in to Facebook and continue to callback
		FB.Login("publish_actions",  OnLoggedIn );
	}
	private void OnLoggedIn(FBResult result)
	{
		// The login may have been cancelled, so the state is checked again rather than assumed.
		if (FB.IsLoggedIn)
		{
			Debug.Log("Logged in successfully" );
		}
	}
}
