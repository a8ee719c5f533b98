using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class StoreTests : ScreenTests
{
	[Fact]
	public void OpenAnimatesInAndHidesOnlyBundlesSavedAsTrue ()
	{
		PlayerPrefs.SetString (gameEnum.NoAds, "true");
		PlayerPrefs.SetString (gameEnum.miniPack, "yes");
		string said = Open (() => Scenes.Store ());
		Assert.Contains ("this is store", said);
		Assert.Contains ("runActions " + gameConfigs.OTHER_page, said);
		Assert.Equal (0.88, Texture ("storeTitle").transform.position.y, 3);
		Assert.Equal (0, Texture ("storeTitle1").transform.position.y, 3);
		Assert.Equal (0.07, Texture ("Optionsbg").transform.position.x, 3);
		Assert.False (Store.mee.buyNoads.gameObject.activeSelf);
		Assert.True (Store.mee.buyminiPack.gameObject.activeSelf);
		// The last fade-ins end at 2.6 s.
		Engine.Run (1);
		foreach (string name in new[] { "Noads", "minipack", "boosterpack", "Propack", "superpack", "megapack", "ultrapack", "hugepack", "facebook", "BackBtn" })
			Assert.Equal (1f, Texture (name).color.a);
		Assert.DoesNotContain ("Gplus", Console (Engine.Draw));
	}

	[Fact]
	public void EachBuyTapSendsItsBundleToPay ()
	{
		Open (() => Scenes.Store ());
		// (460, 260) falls in boosterpack's buy button, 400 to 520 by 240 to 280 px, and (620,
		// 116) falls in hugepack's, 560 to 680 by 96 to 136.
		string said = Tap (460, 260) + Tap (620, 116);
		string[] ids = said.Split ('\n').Where (line => line.StartsWith ("pay ")).Select (line => JsonDocument.Parse (line.Substring (4)).RootElement.GetProperty ("product_id").GetString ()).ToArray ();
		Assert.Equal (new[] { "YOUR_PRODUCT_ID_BOOSTERPACK", "YOUR_PRODUCT_ID_HUGEPACK" }, ids);
		Assert.Contains ("unpaid", said);
		// This point lies on the title at rest, 200 to 600 by about 422 to 472 px, and must print
		// nothing.
		Assert.Equal ("", Tap (400, 450));
	}

	[Fact]
	public void BackLoadsTheMenuMarkedFromStore ()
	{
		Store.fromStore = false;
		Open (() => Scenes.Store ());
		// Inside BackBtn, 40 to 104 by 24 to 88 px.
		Tap (72, 56);
		Assert.True (Store.fromStore);
		Assert.Equal ("NewMenu", Application.loadedLevelName);
	}

	[Fact]
	public void FacebookShares ()
	{
		Open (() => Scenes.Store ());
		Assert.Contains ("shareNew", Tap (712, 56));
	}
}
