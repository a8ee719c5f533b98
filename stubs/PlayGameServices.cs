// Stand-in for the Play Games plugin and its configuration (sign-in, leaderboards and achievements
// are not rebuilt): each call prints what it was asked.
using System;

public enum GPGLeaderboardTimeScope { AllTime }

public static class PlayGameServices
{
	static bool signedIn;

	public static bool isSignedIn () { return signedIn; }

	public static void authenticate ()
	{
		Console.WriteLine ("authenticate");
		signedIn = true;
	}

	public static void showAchievements () { Console.WriteLine ("showAchievements"); }
	public static void showLeaderboard (string id, GPGLeaderboardTimeScope scope) { Console.WriteLine ("showLeaderboard " + id + " " + scope); }
	public static void submitScore (string id, long score) { Console.WriteLine ("submitScore " + id + " " + score); }
}

public static class GSConfig
{
	public const string LB_1 = "leaderboard_1";
	public static void checkAchievments () { Console.WriteLine ("checkAchievments"); }
}
