/*
 * Drives the world map store through taps, key presses and elapsed time, and checks game state,
 * currency balances and loaded scene names afterwards. Most tests first call Worldmap, which
 * creates GameControl, initializes the store with its assets, sets coin and lettuce balances, and
 * only then builds the world map. The optional setup action runs inside that same scene build, so
 * it can use the store field. Tests that reset the host keep DataPath, so a following GameControl
 * reads back what the test saved.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

// Starting a level, the hero line-up, the objects, buying and the shortfall popup, the store
// tutorial, lettuce packs, No Ads, video ads.
public class StoreTests : GameTest
{
	/// <summary>
	/// Set by Worldmap while the scene is built; it is null before Worldmap runs.
	/// </summary>
	ActiveStore store;

	/// <summary>
	/// Balances are given before the world map is built, so price labels and colours read them on
	/// their first update. The final Host.Step lets those first updates run before the test taps
	/// anything.
	/// </summary>
	void Worldmap(int coins, int lettuces, System.Action extra = null)
	{
		Host.Scene(() => new GameObject("GameControl").AddComponent<GameControl>());
		SoomlaStore.Initialize(new GuarimbaStoreAssets());
		StoreInventory.GiveItem("currency_coin", coins);
		StoreInventory.GiveItem("currency_lettuce", lettuces);
		Host.Scene(() => { store = Scenes.Worldmap(); if (extra != null) extra(); });
		Host.Step();
	}

	static int Balance(string id) { return StoreInventory.GetItemBalance(id); }
	/// <summary>
	/// The buy spot sits 1.2 units above a slot's centre, so a tap there buys the slot instead of
	/// selecting it.
	/// </summary>
	static Vector3 BuySlot(int i) { return Scenes.SlotPosition(i) + new Vector3(0, 1.2f, 0); }

	[Fact]
	public void PlayWithAnEmptyFirstSlotOpensTheStoreElseTheLoadingScreen()
	{
		Worldmap(0, 0);
		Vector3 play = Scenes.PlayPosition + new Vector3(0, -2, 0);
		Host.Tap(play);
		// An empty level name means no scene was loaded. The first slot becomes owned and index 0
		// is selected instead, so the store stays open.
		Assert.Equal("", Application.loadedLevelName);
		Assert.True(GameObject.Find("Guarimbero1").GetComponent<Animator>().GetBool("owned"));
		Assert.Equal(0, store.guarimberosArray.index);

		Host.Tap(Scenes.CardPosition(1));
		Assert.Equal("punnorocas", Control.guarimberos[0].getName());
		Control.setCurrentLevel(12);
		Host.Tap(play);
		Assert.Equal("loading", Application.loadedLevelName);

		// Reset clears the host, but DataPath is restored so the saved line-up and level survive
		// into the loading scenes.
		string path = Host.DataPath;
		Host.Reset(); Host.DataPath = path;
		// The loading scene loads nothing before 4.5 seconds and has loaded by 5.5 seconds. Level
		// 12 maps to clean_da_city, 18 to level_3waves, and -1 falls back to worldmap.
		foreach (int level in new[] { 12, 18, -1 })
		{
			Host.Scene(() => { new GameObject("GameControl").AddComponent<GameControl>(); Scenes.Loading(); });
			Control.setCurrentLevel(level);
			Host.Run(4.5f);
			Assert.Equal("", Application.loadedLevelName);
			Host.Run(1);
			Assert.Equal(level == 12 ? "clean_da_city" : level == 18 ? "level_3waves" : "worldmap", Application.loadedLevelName);
			Host.Reset(); Host.DataPath = path;
		}

		// A tapped quote card lays each new quote out from the scene's place and font size.
		Quotes card = null;
		Host.Scene(() =>
		{
			new GameObject("GameControl").AddComponent<GameControl>();
			Scenes.MainCamera();
			card = Prefabs.Wire(new GameObject("QuoteCard").AddComponent<Quotes>().gameObject).GetComponent<Quotes>();
			// These are the scene's place and font size that each new quote is laid out from.
			card.mesh1.transform.position = new Vector3(0, 1.2f, 0);
			card.mesh1.fontSize = 30;
			card.quotes_english = new TextAsset("Short|Author");
		});
		Host.Step();
		// The short quote is moved down to y 0.36 once the first step has run.
		Assert.Equal(0.36f, card.mesh1.transform.position.y, 3);
		card.quotes_english = new TextAsset(string.Join(" ", System.Linq.Enumerable.Repeat("word", 50)));
		Host.Tap(card.transform.position);
		// A 50-word quote keeps the scene's y of 1.2 but drops to font size 20. Size 30 returns
		// with the next short quote.
		Assert.Equal(1.2f, card.mesh1.transform.position.y, 3);
		Assert.Equal(20, card.mesh1.fontSize);
		card.quotes_english = new TextAsset("Short|Author");
		Host.Tap(card.transform.position);
		Assert.Equal(30, card.mesh1.fontSize);
	}

	[Fact]
	public void TheLineUpTakesHeroesFromTheCardsAndPacksWhenOneIsRemoved()
	{
		Worldmap(5000, 0, () =>
		{
			// The remove button sits at z -1, in front of the slot, so the tap at z 0 reaches it
			// rather than the slot below.
			RemoveGuarimberoArrayData remove = Scenes.Button("X1", Scenes.SlotPosition(0) + new Vector3(0.6f, -0.6f, -1), 0.4f, 0.4f).AddComponent<RemoveGuarimberoArrayData>();
			remove.index = GameObject.Find("Guarimbero1").GetComponent<SelectIndex>();
			remove.store = store;
			remove.array = store.guarimberosArray;
			// Hero 2 is owned both in the line-up and in the store, so card 2 can be taken without
			// buying it.
			Control.guarimberos[2].setOwned(true);
			Control.guarimberoStore[2].setOwned(true);
		});
		// With 5000 coins held, the 7500 price of the fourth slot shows in red.
		Assert.Equal("7500", GameObject.Find("Guarimbero4").GetComponent<SelectIndex>().priceText.text);
		Assert.Equal(Color.red, GameObject.Find("Guarimbero4").GetComponent<SelectIndex>().priceText.color);
		Host.Tap(Scenes.SlotPosition(0));
		// Each card tap fills the selected slot and moves the selection on, giving store indices
		// 0, 1 and 2. The coin balance stays at 5000 because no card was bought.
		for (int card = 0; card < 3; card++) Host.Tap(Scenes.CardPosition(card));
		Assert.Equal(new[] { 0, 1, 2 }, new[] { Control.guarimberos[0].getStoreIndex(), Control.guarimberos[1].getStoreIndex(), Control.guarimberos[2].getStoreIndex() });
		Assert.Equal(5000, Balance("currency_coin"));
		// Removing slot 0 moves the later heroes forward and leaves slot 2 idle. The selection and
		// the frame then move to that free slot 2.
		Host.Tap(Scenes.SlotPosition(0) + new Vector3(0.6f, -0.6f, 0));
		Assert.Equal("punnorocas", Control.guarimberos[0].getName());
		Assert.Equal("resortero", Control.guarimberos[1].getName());
		Assert.False(Control.guarimberos[2].IsWorking());
		Assert.Equal(2, store.guarimberosArray.index);
		Assert.Equal(Scenes.SlotPosition(2).x, store.frame.transform.position.x);

		// With index 2 still selected, tapping card 1 gives the line-up 2, 1, -1 and the selection
		// stays on 2.
		Host.Tap(Scenes.CardPosition(1));
		Assert.Equal(new[] { 2, 1, -1 }, new[] { Control.guarimberos[0].getStoreIndex(), Control.guarimberos[1].getStoreIndex(), Control.guarimberos[2].getStoreIndex() });
		Assert.Equal(2, store.guarimberosArray.index);
		// The first slot is filled now, so play opens the loading scene.
		Host.Tap(Scenes.PlayPosition + new Vector3(0, -2, 0));
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void AnObjectIsEquippedInOneSlotOnlyAndAnEmptyStockReplaysTheBuyAnimation()
	{
		ObjectStoreData[] cards = new ObjectStoreData[3];
		Worldmap(0, 0, () =>
		{
			for (int i = 0; i < 3; i++)
			{
				GameObject card = Scenes.Button("ObjectCard" + i, new Vector3(-6 + 2 * i, -3, 0), 1.5f, 1.5f);
				card.AddComponent<Animator>();
				cards[i] = card.AddComponent<ObjectStoreData>();
				cards[i].store_index = i == 2 ? 2 : i;
				cards[i].array_selected = store.objectsArray;
				cards[i].priceHolder = new GameObject("p");
				Prefabs.Wire(card);
			}
		});
		Assert.Equal("36", cards[2].priceText.text);
		// Three units of object 0 are owned and it starts in slot 0. Slot 1 is selected before the
		// tap.
		for (int i = 0; i < 3; i++) Control.objectsOwned[0].addOneQuantity();
		Control.objectsGuarimba[0].setIndexObjectEquipped(0);
		store.objectsArray.index = 1;
		Host.Tap(cards[0].transform.position);
		// Equipping object 0 in slot 1 clears it from slot 0, so an object is equipped in one slot
		// at a time.
		Assert.Equal(0, Control.objectsGuarimba[1].getIndexObjectEquipped());
		Assert.Equal(-1, Control.objectsGuarimba[0].getIndexObjectEquipped());
		// The quantity label is refreshed only on the following step.
		Host.Step();
		Assert.Equal("3", cards[0].quantityText.text);

		// The animator is disabled first so the assertion can show the tap turned it on again.
		// Object 1 has no stock, so its equipment does not change.
		cards[1].GetComponent<Animator>().enabled = false;
		Host.Tap(cards[1].transform.position);
		Assert.True(cards[1].GetComponent<Animator>().enabled);
		Assert.Equal(0, Control.objectsGuarimba[1].getIndexObjectEquipped());
	}

	[Fact]
	public void ACoinShortfallIsPaidInLettucesWhenTheyCoverIt()
	{
		Worldmap(400, 60, () =>
		{
			GameObject slot = Scenes.Button("Object3", new Vector3(0, 4, 0), 1, 0.5f);
			slot.AddComponent<Animator>();
			SelectObjectArrayIndex select = slot.AddComponent<SelectObjectArrayIndex>();
			select.index = 2;
			select.priceHolder = new GameObject("p");
			Prefabs.Wire(slot);
			BuyObjectArray buy = Scenes.Button("BuyObjectSlot3", new Vector3(3, 4, 0), 1, 0.5f).AddComponent<BuyObjectArray>();
			buy.data = select;
			buy.coinsNeeded = Scenes.CoinsNeededPopup();
		});
		// With 400 coins and 60 lettuces, the slot cannot be paid in coins, so the shortfall popup
		// opens.
		Host.Tap(new Vector3(3, 4, 0));
		CoinsNeeded popup = GameObject.Find("CoinsNeeded(Clone)").GetComponent<CoinsNeeded>();
		Host.Step();
		Assert.Equal("You need 1100 coins", popup.coinsText.text);
		Assert.Equal("54", popup.lettucesText.text);
		// Confirming pays the 54 lettuces shown (60 - 54 = 6 left) and takes all 400 coins. Those
		// 400 coins are counted as coins used.
		Host.Tap(GameObject.Find("Confirm"));
		Assert.True(Control.objectsGuarimba[2].isOwned());
		Assert.Equal(6, Balance("currency_lettuce"));
		Assert.Equal(0, Balance("currency_coin"));
		Assert.Equal(400, Control.achievements.getCoinsUsed());

		// Short of lettuces too: the popup closes and the lettuce shop opens.
		StoreInventory.GiveItem("currency_coin", 500);
		Host.Tap(Scenes.CardPosition(2));
		Host.Step();
		// The text shows the full price. 500 coins are held here, and the later buy at 2500
		// empties the balance.
		Assert.Equal("You need 2500 coins", GameObject.Find("CoinsNeeded(Clone)").GetComponent<CoinsNeeded>().coinsText.text);
		// 6 lettuces cannot cover the shortfall, so the lettuce shop opens and the slot stays
		// unowned.
		Host.Tap(GameObject.Find("Confirm"));
		Assert.NotNull(GameObject.Find("LettuceShop(Clone)"));
		Assert.False(Control.guarimberoStore[2].isOwned());

		// Enough coins: the slot is bought at once.
		StoreInventory.GiveItem("currency_coin", 2000);
		Host.Tap(BuySlot(2));
		Assert.True(Control.guarimberos[2].isOwned());
		Assert.Equal(0, Balance("currency_coin"));

		// Both purchases were saved.
		string path = Host.DataPath;
		Host.Reset(); Host.DataPath = path;
		Host.Scene(() => new GameObject("GameControl").AddComponent<GameControl>());
		Assert.True(Control.objectsGuarimba[2].isOwned());
		Assert.True(Control.guarimberos[2].isOwned());
		// 400 from the object plus 2500 from the slot gives 2900 coins used.
		Assert.Equal(2900, Control.achievements.getCoinsUsed());
	}

	[Fact]
	public void TheStoreTutorialWalksThroughTheStoreAndEscapeClosesIt()
	{
		StoreTutorial tutorial = null;
		Worldmap(0, 0, () =>
		{
			foreach (string menu in new[] { "LevelSelectedMenu", "StoreMenu" })
			{
				// Each menu gets a ShowHideMenu whose backdrop is a large button with its own
				// sprite.
				GameObject go = GameObject.Find(menu) ?? new GameObject(menu);
				go.AddComponent<ShowHideMenu>().blackground = Scenes.Button("Backdrop" + menu, Vector3.one * 50);
				go.GetComponent<ShowHideMenu>().blackground.AddComponent<SpriteRenderer>();
			}
			GameObject star = Scenes.Button("TutorialStar", new Vector3(0, 0, -9), 18, 10);
			star.AddComponent<Animator>();
			star.AddComponent<AudioSource>();
			tutorial = star.AddComponent<StoreTutorial>();
			tutorial.tutorial = star;
			// star_pos and cloud_pos share one array of three positions.
			tutorial.star_pos = tutorial.cloud_pos = new Vector3[3];
			Prefabs.Wire(star);
			tutorial.focuser_gameobject = tutorial.star = tutorial.cloud = star.transform;
		});
		Assert.Equal("This menu shows", tutorial.mesh1.text);
		// Two taps anywhere advance two pages, to the page split over the three text meshes.
		Host.Tap(Vector3.zero);
		Host.Tap(Vector3.zero);
		Assert.Equal("You can also carry up to 7 different types of objects.", tutorial.mesh1.text + " " + tutorial.mesh2.text + " " + tutorial.mesh3.text);
		Input.PressKey(KeyCode.Escape);
		// Two steps let the key be handled and the destroyed tutorial be gone. Unity's overloaded
		// == then reports it as null.
		Host.Step(); Host.Step();
		Assert.True(tutorial == null);
		Assert.False(GameObject.Find("StoreMenu").GetComponent<ShowHideMenu>().show);
	}

	[Fact]
	public void ALettucePackAndNoAdsArePaidOnlyByTheMarketAndNoAdsRemovesTheAds()
	{
		GameObject banner = null;
		Worldmap(0, 0, () =>
		{
			BuyLettucesPack pack = Scenes.Button("Pack250", new Vector3(0, 3.5f, -1)).AddComponent<BuyLettucesPack>();
			pack.pack = BuyLettucesPack.LettucesPack.LETTUCES_250;
			Scenes.Button("NoAdsButton", new Vector3(3, 3.5f, -1)).AddComponent<PayForNoAds>();
		});
		// Before the market answers "paid", neither tap changes a balance. Had the first tap paid,
		// the later lettuce balance would be 500, not 250.
		Host.Tap(new Vector3(0, 3.5f, 0));
		Host.Tap(new Vector3(3, 3.5f, 0));
		Assert.Equal(0, Balance("no_ads"));
		SoomlaStore.MarketAnswersPaid(true);
		Host.Tap(new Vector3(0, 3.5f, 0));
		Assert.Equal(250, Balance("currency_lettuce"));
		Assert.Equal(0, Balance("no_ads"));
		Host.Tap(new Vector3(3, 3.5f, 0));
		Assert.Equal(1, Balance("no_ads"));

		AdsManager ads = null;
		Host.Scene(() => { banner = new GameObject("Banner"); banner.AddComponent<NoAds>(); ads = new GameObject("Ads").AddComponent<AdsManager>(); });
		Host.Run(5);
		// With no_ads owned, the banner and the ads manager both destroy themselves within 5
		// seconds, and no video is shown.
		Assert.True(banner == null);
		Assert.True(ads == null);
		Assert.Equal(0, UnityEngine.Advertisements.Advertisement.videosShown);
	}

	[Fact]
	public void AVideoComesOnTheThirdTickAfterALoadAndThenWaitsItsCooldown()
	{
		Host.Scene(() => new GameObject("GameControl").AddComponent<GameControl>());
		SoomlaStore.Initialize(new GuarimbaStoreAssets());
		AdsManager ads = null;
		Host.Scene(() => { ads = new GameObject("Ads").AddComponent<AdsManager>(); ads.show_video_on_load = true; });
		// No video has shown after 2.5 seconds, and exactly one has shown after 3.5 seconds.
		Host.Run(2.5f);
		Assert.Equal(0, UnityEngine.Advertisements.Advertisement.videosShown);
		Host.Run(1);
		Assert.Equal(1, UnityEngine.Advertisements.Advertisement.videosShown);
		// Showing the video resets the cooldown to the full interval. During the next 30 seconds
		// no second video follows.
		Assert.Equal(Control.adsInterval, Control.adsCd, 0);
		Host.Run(30);
		Assert.Equal(1, UnityEngine.Advertisements.Advertisement.videosShown);
	}
}
