// Stand-in for the ads, promotion and sharing layer (not rebuilt): each call prints what it was asked.
using System;

public class gameConfigs
{
	public static gameConfigs mee = new gameConfigs ();
	public const int OTHER_page = 1;
	public const int LEVELCOMPLETE_page = 2;

	public void runActions (int page) { Console.WriteLine ("runActions " + page); }
	public void hideGplusBar () { Console.WriteLine ("hideGplusBar"); }
	public static void moreGames () { Console.WriteLine ("moreGames"); }
}

public static class GameConfigs2015
{
	public static void shareNew () { Console.WriteLine ("shareNew"); }
}
