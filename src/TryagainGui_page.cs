/*
 * Shows the result screen after a run. Start lays out the textures, finds the extra buttons by
 * name, plays the "DistanceText" sound and checks achievements. After 0.5 s it submits
 * MenuPage.TotalCoins to leaderboard GSConfig.LB_1, and after 1 s it runs the level-complete page
 * actions. The first frame in which camfollow.mee.stopthiscamera is true, Update fills the score
 * texts and adds the run's earnings to the coin total, then saves it. Clicks either load a scene
 * through the "loading" scene or open share, achievement and leaderboard views.
 */
using UnityEngine;


public class TryagainGui_page : MonoBehaviour
{

	public static TryagainGui_page mee = null ;
	public GUITexture moregamesGui, ContinueGui,BackGui;
	public GUIText LevelScore;
	public GUIText TotalDistanceText ,ScoreeText,OvertakesText,TimeBonusText;

	/// <summary>
	/// Guards the once-only scoring block in Update. Without it, the run's earnings would be added
	/// to TotalCoins on every frame.
	/// </summary>
	bool runonce=true;
	GUITexture fbBtns;
	public GUITexture TryTitle,TryFooter,yourScore,HomeGui,TryGui,MoreGui;
	GUITexture AchiGui, leadrGui;
	GameObject Playareacontrols;

	public static bool fromfail;

	GUITexture UpgradeNow;
	/// <summary>
	/// Reset in Start and set only by the upgrade button. Being static, it keeps its value after
	/// the scene load.
	/// </summary>
	public static bool showupgradefromtry;


	// Use this for initialization

	void Start ()
	{
		mee = this;
		runonce = true ;
		fromfail =true;
		fbBtns = GUIUtils.FindAndFit  ("facebooks");

		showupgradefromtry=false;
		
		Playareacontrols = GameObject.Find ("NewPlayareabtns");


		// Screen.height and Screen.width are ints, so these divisions truncate. For example, a
		// height of 1080 gives 1080 / 200 = 5 pixels, and a width of 1920 gives 1920 / 15 = 128
		// pixels for the square buttons.
		TryTitle.pixelInset = new Rect (0, (Screen.height / 200), Screen.width, (Screen.height / 6));
		TryFooter.pixelInset = new Rect (0, (Screen.height / 200), Screen.width, (Screen.height / 6));
		yourScore.pixelInset = new Rect (0, (Screen.height / 200), (Screen.width / 4), (Screen.height / 10));
		HomeGui.pixelInset = new Rect (0, (Screen.height / 180), (Screen.width / 15), (Screen.width / 15));
		TryGui.pixelInset = new Rect (0, (Screen.height / 150), (Screen.width / 15), (Screen.width / 15));
		MoreGui.pixelInset = new Rect (0, (Screen.height / 200), (Screen.width / 15), (Screen.width / 15));

		UpgradeNow= GUIUtils.FindAndFit ("upragdebtn");
		AchiGui = GUIUtils.FindAndFit ("AchivGui");
		leadrGui = GUIUtils.FindAndFit ("LeadrBoardGUI");
		Invoke ("addDelayLCompl", 1f);

		Invoke ("delaySubmitScore", 0.5f);

		 GameObject.Find("DistanceText").GetComponent<AudioSource>().Play();

		GSConfig.checkAchievments();
	}



	void addDelayLCompl()
	{
		gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
	}

	void delaySubmitScore () {
		// The float coin total is cast to int, which drops any fraction before submission.
		PlayGameServices.submitScore (GSConfig.LB_1, (int)MenuPage.TotalCoins);

	}

	void loadonclick (Vector2 position)
	{

		// This flag is set on every click, before any button is tested.
		fromfail = true;

		if (ContinueGui.GetScreenRect ().Contains (position)) {
			// Scene changes go through the "loading" scene. Loading.levelName names the target
			// scene, and loadNow is cleared before the load.
			Loading.loadNow = false;
			Loading.levelName = "MainGame";
			Application.LoadLevel ("loading");
			gameConfigs.mee.hideGplusBar ();
		}
		if (moregamesGui.GetScreenRect ().Contains (position)) {

			// This appends the current new-game name to the stored list. For example, oldgames "a"
			// with newgamename "b" becomes "a_b", and newgamename is then set to "newgms".
			PlayerPrefs.SetString("oldgames", PlayerPrefs.GetString("oldgames") + "_" + PlayerPrefs.GetString("newgamename"));
			PlayerPrefs.SetString("newgamename","newgms");
			gameConfigs.moreGames();
			}
		 if (BackGui.GetScreenRect ().Contains (position)) {
			Loading.loadNow = false;
			Loading.levelName = "NewMenu";
			Application.LoadLevel ("loading");
			print ("tryMeny");
			gameConfigs.mee.hideGplusBar ();
			}

		if (UpgradeNow.GetScreenRect ().Contains (position)) {
			showupgradefromtry=true;			
			Loading.loadNow = false;
			Loading.levelName = "NewMenu";
			Application.LoadLevel ("loading");
		}

		if (fbBtns.GetScreenRect ().Contains (position)) {
			GameConfigs2015.shareNew();
		}

		if (AchiGui.GetScreenRect ().Contains (position)) {
			// When the player is not signed in, the tap only starts authentication. A second tap
			// is needed to open the achievements view, and the same holds for the leaderboard
			// below.
			if(!PlayGameServices.isSignedIn()){
				PlayGameServices.authenticate();
			}else{
				PlayGameServices.showAchievements();
			}
		}
		
		if (leadrGui.GetScreenRect ().Contains (position)) {
			if(!PlayGameServices.isSignedIn()){
				PlayGameServices.authenticate();
			}else{
				PlayGameServices.showLeaderboard (GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime);
			}
		}
	}

	void Update ()
	{
		if (camfollow.mee.stopthiscamera &&runonce ) {
			Playareacontrols.SetActive(false);
			ScoreeText.fontSize = Screen.width / 30;
			ScoreeText.pixelOffset = new Vector2 (Screen.width / 1.8f , (Screen.height / 1.8f));
			ScoreeText.text = ("Coins Earned       : " + carControlls.mee.levelScore + " $  ");

			TotalDistanceText.fontSize = Screen.width / 30;
			TotalDistanceText.pixelOffset = new Vector2 (Screen.width / 1.8f , (Screen.height / 2.1f));
			TotalDistanceText.text = "Total Distance   : " + carControlls.mee.LevelDistance + " km  ";

			OvertakesText.fontSize = Screen.width / 35;
			OvertakesText.pixelOffset = new Vector2 (Screen.width / 1.8f , (Screen.height / 2.5f));
			OvertakesText.text = ("Close OverTakes      : " + carControlls.mee.CloseOverTakes);

			TimeBonusText.fontSize = Screen.width / 35;
			TimeBonusText.pixelOffset = new Vector2 (Screen.width / 1.8f , (Screen.height / 3));
			// The time bonus is 10 per elapsed second. For example, 1 minute and 30 seconds gives
			// 10 * (60 + 30) = 900.
			TimeBonusText.text = "Time Bonus               : "+(10*(camfollow.displayMinutes*60 + camfollow.displaySeconds) )+" $";

			float dist = carControlls.mee.LevelDistance*10 ;
			float overtks = carControlls.mee.CloseOverTakes*50 ;
			float time = (10f*(camfollow.displayMinutes*60f + camfollow.displaySeconds) );
			// Earnings are distance * 10, plus close overtakes * 50, plus the time bonus, plus
			// levelScore. For example, a distance of 2, 3 overtakes, a bonus of 900 and a
			// levelScore of 100 add 20 + 150 + 900 + 100 = 1170.
			MenuPage.TotalCoins += dist+overtks+time+carControlls.mee.levelScore;
			LevelScore.text = ""+ (MenuPage.TotalCoins);
			// The stored value is the truncated int, while MenuPage.TotalCoins keeps any fraction.
			// Save writes it to disk immediately.
			PlayerPrefs.SetInt (gameEnum.TotalCoins, (int)MenuPage.TotalCoins);
			PlayerPrefs.Save ();
			runonce =false;
			}
		if (Input.GetMouseButtonDown (0)) {
			loadonclick (Input.mousePosition);
		}

	}
}
