using UnityEngine;

/// <summary>
/// The scenes of the two screens, with every object that their scripts find or are handed.
/// </summary>
public static class Scenes
{
	static GUITexture Tex (string name, float x, float y, float width, float height, float alpha = 1)
	{
		GUITexture texture = new GameObject (name).AddComponent<GUITexture> ();
		texture.transform.position = new Vector3 (x, y, 0);
		texture.pixelInset = new Rect (0, 0, width, height);
		texture.color = new Color (1, 1, 1, alpha);
		return texture;
	}

	static GUIText Text (string name)
	{
		return new GameObject (name).AddComponent<GUIText> ();
	}

	// What moves in starts away from where it goes, and what fades in starts at alpha 0.
	public static Store Store ()
	{
		Engine.NewScene ();
		Tex ("Optionsbg", -1, 0.1f, 700, 380, 0);
		Tex ("storebg", 0, 0, 800, 480);
		Tex ("storeTitle", 0.25f, 1.2f, 400, 50);
		Tex ("storeTitle1", 0.25f, -0.2f, 400, 50);
		Tex ("BackBtn", 0.05f, 0.05f, 64, 64, 0);
		Tex ("Gplus", 0.75f, 0.05f, 64, 64, 0);
		Tex ("facebook", 0.85f, 0.05f, 64, 64, 0);
		string[] tiles = { "Noads", "minipack", "boosterpack", "Propack", "superpack", "megapack", "ultrapack", "hugepack" };
		for (int i = 0; i < tiles.Length; i++) {
			// Column is i % 4 and row is i / 4. For i = 6 (ultrapack), x = 0.1 + 0.2 * 2 = 0.5 and
			// y = 0.5 - 0.3 = 0.2, so its buy button's corner lands at (400, 96) px on 800 x 480,
			// with the tile 0.1 higher.
			float x = 0.1f + 0.2f * (i % 4), y = 0.5f - 0.3f * (i / 4);
			Tex (tiles [i], x, y + 0.1f, 120, 80, 0);
			Tex ("pack" + (i + 1) + "_buy", x, y, 120, 40);
		}
		return new GameObject ("Store").AddComponent<Store> ();
	}

	// The race just run: 1 min 5 s, 120 coins, 3.25 km and 4 close overtakes.
	public static TryagainGui_page Tryagain ()
	{
		Engine.NewScene ();
		GameObject race = new GameObject ("race");
		race.AddComponent<camfollow> ().stopthiscamera = true;
		camfollow.displayMinutes = 1;
		camfollow.displaySeconds = 5;
		carControlls car = race.AddComponent<carControlls> ();
		car.levelScore = 120;
		car.LevelDistance = 3.25f;
		car.CloseOverTakes = 4;
		new GameObject ("NewPlayareabtns");
		GameObject distance = new GameObject ("DistanceText");
		distance.AddComponent<AudioSource> ();
		Tex ("facebooks", 0.85f, 0.05f, 64, 64);
		Tex ("upragdebtn", 0.05f, 0.05f, 120, 40);
		Tex ("AchivGui", 0.9f, 0.5f, 64, 64);
		Tex ("LeadrBoardGUI", 0.9f, 0.3f, 64, 64);
		TryagainGui_page page = new GameObject ("TryagainGui").AddComponent<TryagainGui_page> ();
		page.TotalDistanceText = distance.AddComponent<GUIText> ();
		page.ScoreeText = Text ("ScoreeText");
		page.OvertakesText = Text ("OvertakesText");
		page.TimeBonusText = Text ("TimeBonusText");
		page.LevelScore = Text ("LevelScore");
		page.TryTitle = Tex ("TryTitle", 0, 0.8f, 800, 80);
		page.TryFooter = Tex ("TryFooter", 0, 0, 800, 80);
		page.yourScore = Tex ("yourScore", 0.05f, 0.6f, 200, 48);
		// The script sizes these three itself.
		page.BackGui = page.HomeGui = Tex ("HomeGui", 0.3f, 0.05f, 0, 0);
		// As with BackGui and HomeGui, each pair of fields here shares one texture.
		page.ContinueGui = page.TryGui = Tex ("TryGui", 0.45f, 0.05f, 0, 0);
		page.moregamesGui = page.MoreGui = Tex ("MoreGui", 0.6f, 0.05f, 0, 0);
		return page;
	}
}
