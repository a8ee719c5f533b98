/*
 * Opens the race-over scene and checks the page script's work: sizing to the screen, scoring and
 * saving the run, and where each button tap leads. Results are read from captured console output
 * and static fields. Taps aim near the button corners placed by Scenes.Tryagain on the 800 x 480
 * screen that ScreenTests sets.
 */
using UnityEngine;
using Xunit;

public class TryagainTests : ScreenTests
{
	[Fact]
	public void OpenSizesToScreenSubmitsThenRunsLevelComplete ()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		string said = Console (() => {
			Scenes.Tryagain ();
			Engine.Run (0.6f);
		});
		Assert.Equal (new Rect (0, 5, 1920, 180), TryagainGui_page.mee.TryTitle.pixelInset);
		Assert.Contains ("sound DistanceText", said);
		Assert.Contains ("checkAchievments", said);
		Assert.Contains ("submitScore " + GSConfig.LB_1 + " " + (int)MenuPage.TotalCoins, said);
		Assert.DoesNotContain ("runActions", said);
		// Level-complete actions come only after 0.6 s and by 1.1 s after opening.
		Assert.Contains ("runActions " + gameConfigs.LEVELCOMPLETE_page, Console (() => Engine.Run (0.5f)));
	}

	[Fact]
	public void TotalsAddThisRunOnceAndSaveIt ()
	{
		MenuPage.TotalCoins = 100;
		Open (() => Scenes.Tryagain ());
		TryagainGui_page page = TryagainGui_page.mee;
		Assert.Null (GameObject.Find ("NewPlayareabtns"));
		Assert.EndsWith (": 120 $  ", page.ScoreeText.text);
		Assert.EndsWith (": 3.25 km  ", page.TotalDistanceText.text);
		Assert.EndsWith (": 4", page.OvertakesText.text);
		Assert.EndsWith (": 650 $", page.TimeBonusText.text);
		// The total of 100 before the run becomes 1102.5 on screen, while the saved int drops the
		// half.
		Assert.Equal (1102.5f, MenuPage.TotalCoins);
		Assert.Equal ("1102.5", page.LevelScore.text);
		Assert.Equal (1102, PlayerPrefs.GetInt (gameEnum.TotalCoins));
	}

	[Fact]
	public void ContinueUpgradeAndBackGoThroughLoading ()
	{
		Open (() => Scenes.Tryagain ());
		// 26 px right of and 29 px above TryGui's corner at (360, 24).
		Assert.Contains ("hideGplusBar", Tap (386, 53));
		Assert.Equal ("MainGame", Loading.levelName);
		Assert.Equal ("loading", Application.loadedLevelName);
		Tap (100, 44);
		Assert.True (TryagainGui_page.showupgradefromtry);
		Assert.Equal ("NewMenu", Loading.levelName);
		// Cleared so that the check below proves the Home tap set it again, since it already reads
		// NewMenu.
		Loading.levelName = null;
		string said = Tap (266, 52);
		Assert.Contains ("tryMeny", said);
		Assert.Contains ("hideGplusBar", said);
		Assert.Equal ("NewMenu", Loading.levelName);
	}

	[Fact]
	public void LoadingLoadsTheNextLevelOnce ()
	{
		Open (() => Scenes.Tryagain ());
		Tap (386, 53);
		// Open runs 60 frames, yet Loading loads only once.
		Assert.Equal ("LoadLevel MainGame", Open (() => new GameObject ("loading").AddComponent<Loading> ()).Trim ());
	}

	[Fact]
	public void MoreGamesKeepsTheOldNameAndAsks ()
	{
		PlayerPrefs.SetString ("oldgames", "a");
		PlayerPrefs.SetString ("newgamename", "b");
		Open (() => Scenes.Tryagain ());
		Assert.Contains ("moreGames", Tap (506, 52));
		Assert.Equal ("a_b", PlayerPrefs.GetString ("oldgames"));
		Assert.Equal ("newgms", PlayerPrefs.GetString ("newgamename"));
	}

	[Fact]
	public void FacebookShares ()
	{
		Open (() => Scenes.Tryagain ());
		Assert.Contains ("shareNew", Tap (712, 56));
	}

	[Fact]
	public void AchievementsAndLeaderboardSignInFirst ()
	{
		Open (() => Scenes.Tryagain ());
		// Inside AchivGui, 720 to 784 by 240 to 304 px; the first tap only signs in, and the
		// second shows the achievements.
		Assert.Equal ("authenticate", Tap (752, 272).Trim ());
		Assert.Equal ("showAchievements", Tap (752, 272).Trim ());
		Assert.Equal ("showLeaderboard " + GSConfig.LB_1 + " AllTime", Tap (752, 176).Trim ());
	}
}
