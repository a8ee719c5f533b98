/*
 * Runs the in-game store screen: Start finds each texture by name, starts staggered slide and fade
 * animations, and hides buy buttons for packs already recorded as bought. Each frame, Update sends
 * a left-button press to loadonclick, which tests the press against every button's screen
 * rectangle. A buy button serializes an app name and product ID to JSON with MiniJSON and passes
 * it to SDKUnityCore.pay. The back button sets the static fromStore flag and loads the "NewMenu"
 * scene.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

public class Store : MonoBehaviour
{
	
	/// <summary>
	/// These are private and assigned only in Start, so any inspector value is replaced by the
	/// object found by name.
	/// </summary>
	GUITexture Optionsbg,storebg,Noads,minipack,superpack,boosterpack,hugepack,megapack,ultrapack,Propack,storeTitle,storeTitle1,BackBtn,Gplus,facebook;
	public static bool Storebool=false;
	public static bool fromStore;
	public GUITexture buyNoads,buyminiPack,buyboosterPack,buyproPack,buysuperPack,buymegaPack,buyultraPack,buyhugePack;
	/// <summary>
	/// Static handle to the running instance, set first in Start so other scripts can reach this
	/// store without a lookup.
	/// </summary>
	public static	Store mee;
	
	void Start ()
	{
		mee=this;
		print ("this is store");
	
		Optionsbg=GUIUtils.FindAndFit ("Optionsbg");
		Noads=GUIUtils.FindAndFit ("Noads");
		minipack=GUIUtils.FindAndFit ("minipack");
		superpack=GUIUtils.FindAndFit ("superpack");
		boosterpack=GUIUtils.FindAndFit ("boosterpack");
		hugepack=GUIUtils.FindAndFit ("hugepack");
		megapack=GUIUtils.FindAndFit ("megapack");
		ultrapack=GUIUtils.FindAndFit ("ultrapack");
		storebg=GUIUtils.FindAndFit ("storebg");
		Propack=GUIUtils.FindAndFit ("Propack");
		storeTitle=GUIUtils.FindAndFit ("storeTitle");
		storeTitle1=GUIUtils.FindAndFit ("storeTitle1");
		BackBtn=GUIUtils.FindAndFit ("BackBtn");
		Gplus=GUIUtils.FindAndFit ("Gplus");
		facebook=GUIUtils.FindAndFit ("facebook");

		// The public buy fields are also reassigned here from scene objects "pack1_buy" to
		// "pack8_buy", so inspector assignments do not survive Start.
		buyNoads=GUIUtils.FindAndFit("pack1_buy");
		buyminiPack=GUIUtils.FindAndFit("pack2_buy");
		buyboosterPack=GUIUtils.FindAndFit("pack3_buy");
		buyproPack=GUIUtils.FindAndFit("pack4_buy");
		buysuperPack=GUIUtils.FindAndFit("pack5_buy");
		buymegaPack=GUIUtils.FindAndFit("pack6_buy");
		buyultraPack=GUIUtils.FindAndFit("pack7_buy");
		buyhugePack=GUIUtils.FindAndFit("pack8_buy");
		// The two titles slide vertically over one second, with no delay, while the remaining
		// items wait for their own delays.
		iTween.MoveTo (storeTitle.gameObject, iTween.Hash ("y", 0.88f, "time", 1));
		iTween.MoveTo (storeTitle1.gameObject, iTween.Hash ("y",0.0f, "time", 1));		

		
		// The background starts moving at 0.2 s and fading in at 0.3 s. The pack tiles then fade
		// in one after another from 0.6 s to 1.5 s, and the social and back buttons fade in
		// together at 1.6 s.
		iTween.MoveTo (Optionsbg.gameObject, iTween.Hash ("x", 0.07f, "time",1, "delay",0.2f));
		iTween.FadeTo (Noads.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",0.6f));
		iTween.FadeTo (minipack.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",0.8f));
		iTween.FadeTo (boosterpack.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1));


		iTween.FadeTo (Propack.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.1f));
		iTween.FadeTo (superpack.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.2f));
		iTween.FadeTo (megapack.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.3f));
		iTween.FadeTo (ultrapack.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.4f));
		iTween.FadeTo (hugepack.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.5f));

		iTween.FadeTo (Optionsbg.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",0.3f));
		iTween.FadeTo (Gplus.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.6f));
		iTween.FadeTo (facebook.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.6f));
		iTween.FadeTo (BackBtn.gameObject, iTween.Hash ("alpha", 1, "time", 1,"delay",1.6f));
		// Disabling the texture keeps the Gplus button hidden even though its fade was queued
		// above.
		Gplus.enabled=false;

		// This must run after the lookups above, because it dereferences every buy field.
		checkLocks ();

		onTimeclick = false;
		gameConfigs.mee.runActions (gameConfigs.OTHER_page);
	}

	/// <summary>
	/// Hides the buy button of each pack whose PlayerPrefs key holds exactly the string "true". A
	/// missing key, or any other value, leaves the button showing.
	/// </summary>
	void checkLocks(){
		if(PlayerPrefs.GetString(gameEnum.NoAds)=="true"){
			buyNoads.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetString(gameEnum.miniPack)=="true"){
			buyminiPack.gameObject.SetActive(false);			
		}
		if(PlayerPrefs.GetString(gameEnum.boosterPack)=="true"){
			buyboosterPack.gameObject.SetActive(false);			
		}
		if(PlayerPrefs.GetString(gameEnum.proPack)=="true"){
			buyproPack.gameObject.SetActive(false);			
		}
		if(PlayerPrefs.GetString(gameEnum.superPack)=="true"){
			buysuperPack.gameObject.SetActive(false);			
		}
		if(PlayerPrefs.GetString(gameEnum.megaPack)=="true"){
			buymegaPack.gameObject.SetActive(false);			
		}
		if(PlayerPrefs.GetString(gameEnum.ultraPack)=="true"){
			buyultraPack.gameObject.SetActive(false);			
		}
		if(PlayerPrefs.GetString(gameEnum.hugePack)=="true"){
			buyhugePack.gameObject.SetActive(false);			
		}
	}

	void Update ()
	{
		// Only the frame on which button 0 goes down is handled, so holding the press does not
		// repeat a purchase call.
		if (Input.GetMouseButtonDown (0)) {
			loadonclick (Input.mousePosition);
		}
	}

	bool onTimeclick;
	bool mgamesclicked;

	/// <summary>
	/// Every rectangle is tested with its own if and no else. The position is in screen pixels, the
	/// same space GetScreenRect returns.
	/// </summary>
	void loadonclick (Vector2 position)
	{

		if (BackBtn.GetScreenRect ().Contains (position)) {
			// The flag is static, so it still holds its value after LoadLevel replaces this scene.
			fromStore=true;
			Application.LoadLevel ("NewMenu");
		}

		// Every purchase branch follows the same steps. It builds a two-entry dictionary,
		// serializes it to a JSON object string, hands that string to SDKUnityCore.pay and sets
		// onTimeclick. Only the product ID differs between branches.
		if(buyNoads.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID,"YOUR_PRODUCT_ID_NOADS");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock NoAdds Clicked");
			onTimeclick=true;
		}

		if(buyminiPack.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID,"YOUR_PRODUCT_ID_MINIPACK");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock Mini Pack Clicked");
			onTimeclick=true;
		}

		if(buyboosterPack.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID,"YOUR_PRODUCT_ID_BOOSTERPACK");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock Booster Pack Clicked");
			onTimeclick=true;
		}

		if(buyproPack.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID, "YOUR_PRODUCT_ID_PROPACK");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock Pro Pack Clicked");
			onTimeclick=true;
		}

		if(buysuperPack.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID,"YOUR_PRODUCT_ID_SUPERPACK");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock Super Pack Clicked");
			onTimeclick=true;
		}

		if(buymegaPack.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID,"YOUR_PRODUCT_ID_MEGAPACK");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock Mega Pack Clicked");
			onTimeclick=true;
		}

		if(buyultraPack.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID,"YOUR_PRODUCT_ID_ULTRAPACK");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock Ultra Pack Clicked");
			onTimeclick=true;
		}
		if(buyhugePack.GetScreenRect().Contains(position)){
			Dictionary<string,string> dt = new Dictionary<string, string> ();
			dt.Add (SDKUnityProtocolKeys.APP_NAME, "CITY RACER 3D");
			dt.Add (SDKUnityProtocolKeys.PRODUCT_ID,"YOUR_PRODUCT_ID_HUGEPACK");
			string encodedString = MiniJSON.Json.Serialize(dt);
			SDKUnityCore.pay(encodedString);
			print ("unlock Huge Pack Clicked");
			onTimeclick=true;
		}


		// The facebook button runs the shared share routine in GameConfigs2015 rather than a store
		// call.
		if(facebook.GetScreenRect().Contains(position)){
			GameConfigs2015.shareNew();
		}

		if(Gplus.GetScreenRect().Contains(position)){

		}
	}
}
