/*
 * Tests for menu, shop, dialog, HUD, ad and sound components, run on an engine that is stepped one
 * frame at a time. Each test builds the GameObjects it needs, seeds PlayerPrefs, and steps one or
 * more frames so the components' per-frame code runs. It then calls handlers or clicks objects,
 * and asserts on saved values, active flags and static flags. The Play base constructor resets the
 * engine before each test, and Dispose clears the static flags afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Menus, shop, dialogs, HUD, ads and sounds (jobs 11-15, 18, 19).</summary>
public class MenuTests : Play, IDisposable
{
	/// <summary>
	/// Reference tints for sprite assertions: a locked bet button and a still-pressed button are
	/// Grey, and a normal or recovered button is White.
	/// </summary>
	static readonly Color Grey = new Color(0.5f, 0.5f, 0.5f), White = new Color(1, 1, 1);

	/// <summary>Clears the static flags these tests raise, so they do not leak into other tests.</summary>
	public void Dispose()
	{
		// xUnit disposes the test-class instance after every test. Static fields outlive the
		// engine reset in Play, so each flag any test can raise is cleared here. The quality level
		// goes back to 0 because the HUD test sets it to 2.
		player.enableshop = player.pause = false;
		askbuygem.iscallshopyes = askbuygem.iscallshopno = askbuygem.gotonexttab = askbuygem.closedtab = false;
		startmanager.settingpressed = startmanager.changehero = startmanager.canstartgame = false;
		Buyhero.playgame = Store.cangetfreegem = Store.pressedfreegem = pausebtn.presspause = false;
		YesBettClick.yesBettClickCheck = YesBettClick.noBettClickCheck = false;
		saveme_btn.savemepressed = saveme_btn.savemefreepressed = saveme_btn.isskipsaveme = false;
		QualitySettings.SetQualityLevel(0);
	}

	/// <summary>
	/// One 1/30 s frame, the same step that Play.Run repeats.
	/// </summary>
	static void Frame()
	{
		Engine.Step(1f / 30);
	}

	/// <summary>
	/// Objects start inactive so a test can tell whether the code under test switched them on.
	/// </summary>
	static GameObject Off(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Tests read this Button's interactable state to see whether a control was locked.
	/// </summary>
	static GameObject WithButton(string name)
	{
		var go = new GameObject(name);
		go.AddComponent<Button>();
		return go;
	}

	/// <summary>
	/// Entries 0 to 8 of btngoldvalue are price labels, so this returns the text shown for that
	/// hero, such as "2000" or "PLAY".
	/// </summary>
	static string Label(Buyhero shop, int hero)
	{
		return shop.btngoldvalue[hero].GetComponent<Text>().text;
	}

	/// <summary>Hero shop under a raycaster: label i (price i*1000, at z = i) on button i, icon i+9, gem button i.</summary>
	static Buyhero HeroShop()
	{
		// The root's GraphicRaycaster lets the coin-buy test check that input is turned off after
		// a failed purchase.
		var root = new GameObject("shop", typeof(RectTransform));
		root.AddComponent<GraphicRaycaster>();
		var shop = new GameObject("buyhero", typeof(RectTransform)).AddComponent<Buyhero>();
		shop.transform.parent = root.transform;
		// Eighteen slots: the label for hero i sits at index i and its icon at i + 9, so hero 5's
		// icon is index 14.
		shop.btngoldvalue = new GameObject[18];
		shop.btngem = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			var label = new GameObject("label" + i, typeof(RectTransform));
			// Hero i starts out showing a price of i*1000, so hero 2 shows "2000" and hero 4 shows
			// "4000".
			label.AddComponent<Text>().text = "" + i * 1000;
			label.transform.parent = new GameObject("button" + i, typeof(RectTransform)).transform;
			// Depth z = i lets a test confirm that a label keeps its own position after being
			// marked owned, for example z = 5 for hero 5.
			label.transform.position = new Vector3(0, 0, i);
			shop.btngoldvalue[i] = label;
			shop.btngoldvalue[i + 9] = new GameObject("icon" + i);
			shop.btngem[i] = new GameObject("gem" + i);
		}
		// The warning starts hidden, and only a failed purchase should show it.
		shop.warningbox = Off("warning");
		shop.mouseclick = shop.gameObject.AddComponent<AudioSource>();
		return shop;
	}

	static Store StoreUi()
	{
		// Store's static flags and the recorded purchase requests are cleared here, so results
		// from an earlier store test cannot carry over.
		Store.cangetfreegem = Store.pressedfreegem = Store.turnofffreegem = false;
		player.health = 3;
		OnePF.OpenIAB.requested.Clear();
		var store = new GameObject("store").AddComponent<Store>();
		store.freegem_obj = WithButton("freegem");
		store.removead_obj = WithButton("removeads");
		store.netmessage_obj = Off("netmessage");
		store.click = store.gameObject.AddComponent<AudioSource>();
		return store;
	}

	// Job 11: Hero shop

	[Theory]
	[InlineData(300, true)]
	[InlineData(299, false)]
	public void HeroCoinBuyGoesThroughOnlyWhenBalanceCoversPrice(int balance, bool bought)
	{
		// The price is passed in as a negative amount. With a balance of 300 the buy goes through:
		// the coins drop to 0, hero 2 is unlocked and selected, its label reads "PLAY", and the
		// raycaster stays on. With 299 nothing is saved, the label keeps "2000", the warning shows
		// and the raycaster is turned off.
		PlayerPrefs.SetInt("keysu", balance);
		var shop = HeroShop();
		Frame();
		shop.SetHero(2);
		shop.BuyheroCoin(-300);
		Assert.Equal(bought ? 0 : balance, PlayerPrefs.GetInt("keysu"));
		Assert.Equal(bought ? 1 : 0, PlayerPrefs.GetInt("unlockchar2"));
		Assert.Equal(bought ? 2 : 0, PlayerPrefs.GetInt("CHAR_INDEX"));
		Assert.Equal(bought ? "PLAY" : "2000", Label(shop, 2));
		Assert.Equal(!bought, shop.warningbox.activeSelf);
		Assert.Equal(bought, shop.transform.parent.GetComponent<GraphicRaycaster>().enabled);
	}

	[Fact]
	public void HeroBoughtWithGemsIsNotChargedAgain()
	{
		// 100 gems minus one charge of 30 gives 70. The second call finds hero 4 already owned, so
		// it only selects the hero.
		PlayerPrefs.SetInt("keydiamond", 100);
		var shop = HeroShop();
		Frame();
		shop.SetHero(4);
		shop.BuyheroGem(-30);
		shop.BuyheroGem(-30);
		Assert.Equal(70, PlayerPrefs.GetInt("keydiamond"));
		Assert.Equal(4, PlayerPrefs.GetInt("CHAR_INDEX"));
		Assert.Equal("PLAY", Label(shop, 4));
		Assert.False(shop.warningbox.activeSelf);
	}

	[Fact]
	public void OwnedHeroPlaySelectsItAndStartsGame()
	{
		// Buying a hero the player already owns selects it and sets playgame. The 9000 coins stay
		// untouched even though -5000 is passed.
		Buyhero.playgame = false;
		PlayerPrefs.SetInt("CHAR_INDEX", 0);
		PlayerPrefs.SetInt("unlockchar5", 1);
		PlayerPrefs.SetInt("keysu", 9000);
		var shop = HeroShop();
		Frame();
		shop.SetHero(5);
		shop.BuyheroCoin(-5000);
		Assert.True(Buyhero.playgame);
		Assert.Equal(5, PlayerPrefs.GetInt("CHAR_INDEX"));
		Assert.Equal(9000, PlayerPrefs.GetInt("keysu"));
	}

	[Fact]
	public void BuyRefreshMarksOtherOwnedHeroes()
	{
		// After the first frame, owned hero 3 still shows "3000". Only after a purchase and
		// another frame does it read "PLAY" with its gem button destroyed.
		PlayerPrefs.SetInt("unlockchar3", 1);
		PlayerPrefs.SetInt("keysu", 1000);
		var shop = HeroShop();
		Frame();
		Assert.Equal("3000", Label(shop, 3));
		shop.SetHero(2);
		shop.BuyheroCoin(-300);
		Frame();
		Assert.Equal("PLAY", Label(shop, 3));
		// Unity's overloaded == makes a destroyed object compare equal to null.
		Assert.True(shop.btngem[3] == null);
	}

	[Fact]
	public void StartShowsSavedHeroOwnedAtItsOwnDepth()
	{
		// After one frame, owned hero 5 reads "PLAY" at its own depth 5, and its icon (index 14)
		// and gem button are destroyed. Unowned hero 4 keeps its price.
		PlayerPrefs.SetInt("CHAR_INDEX", 0);
		PlayerPrefs.SetInt("unlockchar5", 1);
		var shop = HeroShop();
		var icon = shop.btngoldvalue[14];
		Frame();
		Assert.Equal("PLAY", Label(shop, 5));
		Assert.Equal(5f, shop.btngoldvalue[5].transform.position.z);
		Assert.True(icon == null && shop.btngem[5] == null);
		Assert.Equal("4000", Label(shop, 4));
	}

	// Job 12: Store

	[Theory]
	[InlineData(NetworkReachability.ReachableViaLocalAreaNetwork)]
	[InlineData(NetworkReachability.ReachableViaCarrierDataNetwork)]
	public void StoreButtonRequestsItsItemOnlyOnLocalNetwork(NetworkReachability net)
	{
		// A store button only sends a purchase request on a local-area network. On carrier data it
		// shows the network message instead. Coins stay at 100 either way, because the button only
		// requests the item.
		bool lan = net == NetworkReachability.ReachableViaLocalAreaNetwork;
		PlayerPrefs.SetInt("keysu", 100);
		var store = StoreUi();
		Application.internetReachability = net;
		Frame();
		store.Button(1);
		Assert.Equal(lan ? new[] { "coin_item_5000_stt1" } : new string[0], OnePF.OpenIAB.requested);
		Assert.Equal(!lan, store.netmessage_obj.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("keysu"));
	}

	[Theory]
	[InlineData(null, true)]
	[InlineData(5, false)]
	[InlineData(7, true)]
	[InlineData(63, true)]
	public void FreeGemIsOfferedSixMinutesAfterTheLastClaim(int? minutesAgo, bool open)
	{
		// The last claim time is saved as DateTime.ToBinary text. With no saved time the gem is
		// offered, 5 minutes ago it is not, and 7 or 63 minutes ago it is. Pressing button 5
		// always leaves the button locked, but it raises pressedfreegem only when the gem was on
		// offer.
		if (minutesAgo != null)
			PlayerPrefs.SetString("cangetfreegemshop", DateTime.Now.AddMinutes(-minutesAgo.Value).ToBinary().ToString());
		var store = StoreUi();
		Frame();
		var button = store.freegem_obj.GetComponent<Button>();
		Assert.Equal(open, button.interactable);
		store.Button(5);
		Assert.Equal(open, Store.pressedfreegem);
		Assert.False(button.interactable);
	}

	[Fact]
	public void RemoveAdsLocksOnceNoAdsIsSaved()
	{
		var store = StoreUi();
		Frame();
		var button = store.removead_obj.GetComponent<Button>();
		Assert.True(button.interactable);
		// The lock appears only after the next frame, so the store checks the saved no-ads value
		// every frame.
		PlayerPrefs.SetInt("isnoadsdata", 1);
		Frame();
		Assert.False(button.interactable);
	}

	// Job 13: opening the shop and its tabs

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ShopClickOpensShopUnlessAlreadyOpen(bool open)
	{
		// Every target of Engine.Click in these tests carries a Collider. If shop panel 2 is
		// already active, the click changes nothing. Otherwise it opens panels 0 and 1, hides the
		// camera and music, and sets enableshop.
		player.enableshop = false;
		var shop = new GameObject("shopbtn").AddComponent<shopevent>();
		shop.shop_obj = new[] { Off("shop0"), Off("shop1"), Off("shop2") };
		shop.shop_obj[2].SetActive(open);
		shop.maincam_obj = new GameObject("camera");
		shop.bgmusic = new GameObject("music");
		shop.gameObject.AddComponent<Collider>();
		Frame();
		Engine.Click(shop.gameObject);
		Assert.Equal(!open, shop.shop_obj[0].activeSelf);
		Assert.Equal(!open, shop.shop_obj[1].activeSelf);
		Assert.Equal(open, shop.maincam_obj.activeSelf);
		Assert.Equal(open, shop.bgmusic.activeSelf);
		Assert.Equal(!open, player.enableshop);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ShopOpensOnCoinTabOnlyAfterYesToBuyingGems(bool yes)
	{
		// The tab controller is parented under shop panel 0, so activating that panel activates it
		// too. After answering yes, the coin tab is shown and its button locked. Opening the shop
		// directly leaves the hero tab shown with its button locked.
		askbuygem.iscallshopyes = askbuygem.gotonexttab = false;
		var ask = new GameObject("ask").AddComponent<askbuygem>();
		ask.shop_obj = new[] { Off("shop0"), Off("shop1") };
		ask.maincam_obj = new GameObject("camera");
		ask.bgmusic = new GameObject("music");
		var tabs = new GameObject("tabs").AddComponent<shopcontroller>();
		tabs.transform.parent = ask.shop_obj[0].transform;
		tabs.scrollview = new[] { new GameObject("heroes"), new GameObject("coins") };
		tabs.btn = new[] { WithButton("herotab"), WithButton("cointab") };
		if (yes) ask.clickyesshop();
		else ask.shop_obj[0].SetActive(true);
		Frame();
		Assert.Equal(!yes, ask.maincam_obj.activeSelf);
		Assert.Equal(yes, tabs.scrollview[1].activeSelf);
		Assert.Equal(!yes, tabs.scrollview[0].activeSelf);
		Assert.Equal(!yes, tabs.btn[1].GetComponent<Button>().interactable);
		Assert.Equal(yes, tabs.btn[0].GetComponent<Button>().interactable);
	}

	[Fact]
	public void ChangeHerosOpensShopAndResumesTimeAfterSettings()
	{
		// presssetting sets time scale to 0, and changeheros puts it back to 1 while opening the
		// shop and hiding the camera.
		startmanager.changehero = startmanager.settingpressed = false;
		var start = new GameObject("start").AddComponent<startmanager>();
		start.shop_obj = new[] { Off("shop0"), Off("shop1") };
		start.maincam = new GameObject("camera");
		Frame();
		start.presssetting();
		Assert.Equal(0, Time.timeScale);
		start.changeheros();
		Assert.Equal(1, Time.timeScale);
		Assert.True(start.shop_obj[0].activeSelf && start.shop_obj[1].activeSelf);
		Assert.False(start.maincam.activeSelf);
		Assert.True(startmanager.changehero);
	}

	// Job 14: dialog buttons

	[Fact]
	public void DialogButtonsRaiseTheirOwnFlags()
	{
		// Each press is checked against the flags that come after it, showing that one button does
		// not raise the others' flags.
		YesBettClick.yesBettClickCheck = YesBettClick.noBettClickCheck = false;
		saveme_btn.savemepressed = saveme_btn.savemefreepressed = saveme_btn.isskipsaveme = false;
		var bet = new GameObject("bet").AddComponent<YesBettClick>();
		var save = new GameObject("saveme").AddComponent<saveme_btn>();
		bet.Clickyes();
		Assert.True(YesBettClick.yesBettClickCheck && !YesBettClick.noBettClickCheck);
		bet.Clickno();
		Assert.True(YesBettClick.noBettClickCheck);
		save.savemepress();
		Assert.True(saveme_btn.savemepressed && !saveme_btn.savemefreepressed);
		save.savemefreepress();
		Assert.True(saveme_btn.savemefreepressed && !saveme_btn.isskipsaveme);
		save.skipsaveme();
		Assert.True(saveme_btn.isskipsaveme);
	}

	[Fact]
	public void QuitYesQuitsTheApplication()
	{
		bool quit = false;
		Action onQuit = () => quit = true;
		// The handler is removed in finally, so it cannot outlive this test even if ClickExitYes
		// throws.
		Application.quitting += onQuit;
		try
		{
			new GameObject("yes").AddComponent<askquit>().ClickExitYes();
		}
		finally
		{
			Application.quitting -= onQuit;
		}
		Assert.True(quit);
	}

	[Fact]
	public void QuitNoShowsPauseAndHidesDialogRoot()
	{
		// ClickNo shows the pause canvas and deactivates the grandparent root, while the direct
		// parent panel stays active.
		var root = new GameObject("dialog");
		var panel = new GameObject("panel");
		panel.transform.parent = root.transform;
		var no = new GameObject("no").AddComponent<askquit>();
		no.transform.parent = panel.transform;
		no.pause_obj = new GameObject("pause");
		var canvas = no.pause_obj.AddComponent<Canvas>();
		canvas.enabled = false;
		no.ClickNo();
		Assert.True(canvas.enabled);
		Assert.False(root.activeSelf);
		Assert.True(panel.activeSelf);
	}

	[Fact]
	public void PauseClickSetsFlagAndResumeRestoresTime()
	{
		// The resume half starts from a paused time scale of 0 to show that Click restores it to 1
		// and hides the tutorials.
		pausebtn.presspause = false;
		Engine.Click(new GameObject("pause", typeof(Collider)).AddComponent<pausebtn>().gameObject);
		Assert.True(pausebtn.presspause);
		var resume = new GameObject("resume").AddComponent<resume>();
		resume.tutorials = new GameObject("tutorials");
		Time.timeScale = 0;
		resume.Click();
		Assert.False(resume.tutorials.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	// Job 15: HUD

	[Fact]
	public void HudShowsBalancesAndQualityLevel()
	{
		// The second frame shows the gold text picking up a changed balance (1234, then 99), so
		// the value is re-read every frame.
		PlayerPrefs.SetInt("keysu", 1234);
		PlayerPrefs.SetInt("keydiamond", 56);
		QualitySettings.SetQualityLevel(2);
		var gold = new GameObject("gold");
		gold.AddComponent<loadgold>();
		var goldText = gold.AddComponent<Text>();
		var gem = new GameObject("gem");
		gem.AddComponent<loaddiamond>();
		var gemText = gem.AddComponent<Text>();
		var quality = new GameObject("quality");
		quality.AddComponent<quarity>();
		var qualityText = quality.AddComponent<TextMesh>();
		Frame();
		Assert.Equal("1234", goldText.text);
		Assert.Equal("56", gemText.text);
		Assert.Equal("2", qualityText.text);
		PlayerPrefs.SetInt("keysu", 99);
		Frame();
		Assert.Equal("99", goldText.text);
	}

	[Theory]
	[InlineData(5, 0.4f)]
	[InlineData(6, 0.6f)]
	public void DeathsBarCountsEvenDeaths(int deaths, float size)
	{
		// Both cases fit size = (deaths rounded down to even) / 10: 5 gives 4, which is 0.4, and 6
		// gives 0.6.
		PlayerPrefs.SetInt("countdie", deaths);
		var bar = new GameObject("heartbar");
		bar.AddComponent<heartbar>();
		var scroll = bar.AddComponent<Scrollbar>();
		Frame();
		// Floats are compared to 4 decimal places.
		Assert.Equal(size, scroll.size, 4);
	}

	[Theory]
	[InlineData(9, true)]
	[InlineData(10, false)]
	public void BetButtonIsLockedUnderTenCoins(int coins, bool locked)
	{
		// With 9 coins the bet button turns Grey, its collider is disabled and the click never
		// arrives. With 10 it stays White and the click is counted once.
		PlayerPrefs.SetInt("keysu", coins);
		var bet = new GameObject("cacuoc");
		var sprite = bet.AddComponent<SpriteRenderer>();
		var collider = bet.AddComponent<Collider>();
		bet.AddComponent<returneff>();
		var clicks = bet.AddComponent<clickcount>();
		Run(0.5f);
		Engine.Click(bet);
		Assert.Equal(locked ? Grey : White, sprite.color);
		Assert.Equal(!locked, collider.enabled);
		Assert.Equal(locked ? 0 : 1, clicks.count);
	}

	/// <summary>
	/// Counts OnMouseDown calls to prove whether a click reached the object.
	/// </summary>
	class clickcount : MonoBehaviour
	{
		public int count;
		void OnMouseDown() { count++; }
	}

	[Fact]
	public void PressedTintClearsAfterAThirdOfASecond()
	{
		// A Grey tint survives about 0.2 s of frames and is back to White by about 0.4 s.
		var button = new GameObject("play");
		var sprite = button.AddComponent<SpriteRenderer>();
		button.AddComponent<returneff>();
		Frame();
		sprite.color = Grey;
		Run(0.2f);
		Assert.Equal(Grey, sprite.color);
		Run(0.2f);
		Assert.Equal(White, sprite.color);
	}

	// Job 18: ads

	[Fact]
	public void AdsCallTheActivityAndDummyClientIsAlwaysLoaded()
	{
		// Console output is captured to check the message logged by VungleShow, and the original
		// writer is restored even on failure.
		var console = Console.Out;
		var log = new StringWriter();
		bool available;
		Console.SetOut(log);
		try
		{
			VunglePlugin.VungleShow();
			available = VunglePlugin.isAdAvailable();
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("currentActivity.ADShow()", log.ToString());
		Assert.False(available);
		Assert.True(new GoogleMobileAds.Common.DummyClient(null).IsLoaded());
	}

	// Job 19: power icon

	[Fact]
	public void PowerIconPicksTextureById()
	{
		// Ids 0, 1 and 2 map to bird, shuriken and squirrel. An id outside that range, such as 5,
		// also gives squirrel. Assert.Same checks that the very same Texture object was set.
		var icon = new GameObject("power").AddComponent<powerDisplayer>();
		icon.bird = new Texture();
		icon.shuriken = new Texture();
		icon.squirrel = new Texture();
		icon.thisMat = new Material();
		icon.setTextureBasedOnID(0);
		Assert.Same(icon.bird, icon.thisMat.mainTexture);
		icon.setTextureBasedOnID(1);
		Assert.Same(icon.shuriken, icon.thisMat.mainTexture);
		icon.setTextureBasedOnID(2);
		Assert.Same(icon.squirrel, icon.thisMat.mainTexture);
		icon.setTextureBasedOnID(5);
		Assert.Same(icon.squirrel, icon.thisMat.mainTexture);
	}

	// Job 10: sounds

	[Fact]
	public void ButtonSoundPlaysOnlyWhenSoundIsOn()
	{
		// The button sound stays silent when isturnOnSound is unset or 0, and plays only when it
		// is 1.
		var sound = new GameObject("sound").AddComponent<SoundController>();
		var audio = sound.audioButton = sound.gameObject.AddComponent<AudioSource>();
		Frame();
		SoundController.createSoundButton();
		Assert.False(audio.isPlaying);
		PlayerPrefs.SetInt("isturnOnSound", 0);
		SoundController.createSoundButton();
		Assert.False(audio.isPlaying);
		PlayerPrefs.SetInt("isturnOnSound", 1);
		SoundController.createSoundButton();
		Assert.True(audio.isPlaying);
	}
}
