// The scenes Unity would load, built in code from blank placeholder objects: what the scene files would hold.
// Fields are set before Awake, in the order Unity's scene would wake them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The names under which Register files each builder; Program loads Loading first.
	/// </summary>
	public const string Loading = "Loading";
	public const string Menu = "Menu";
	public const string GamePlay = "GamePlay";
	/// <summary>
	/// The vertical gap between table slots. Slot i sits at y = -TableSpacing*(i+1), so slot 0 is
	/// at -3 and slot 25 at -78.
	/// </summary>
	public const float TableSpacing = 3;

	/// <summary>
	/// The 24 product names. Each becomes a pooled prefab that carries a Stone, with its tag and
	/// name both set to the product name.
	/// </summary>
	public static readonly string[] Products = { "Loaf", "Baguette", "Croissant", "Doughnut", "Biscuit", "Biscotti", "Brownie", "Macaroon",
		"Muffin", "Scone", "Waffle", "Pancake", "Mousse", "Custard", "Pudding", "CreamPuff", "Cheesecake", "FruitTart", "ApplePie", "Pasty",
		"Souffle", "Chiffon", "Fraisier", "Gateau" };
	/// <summary>
	/// The 13 resource pool tags. Each prefab gets a ProductController, a trigger circle, a body
	/// and a DestroyObject with timeOff 3.
	/// </summary>
	static readonly string[] Resources = { "FlourResource", "LoafResource", "BaguetteResource", "BiscuitResource", "BiscottiResource",
		"MuffinResource", "SconeResource", "MousseResource", "CustardResource", "CheeseCakeResource", "FruitTartResource", "SouffleResource",
		"ChiffonResource" };

	public static void Register()
	{
		EngineHost.RegisterScene(Loading, BuildLoading);
		EngineHost.RegisterScene(Menu, BuildMenu);
		EngineHost.RegisterScene(GamePlay, BuildGamePlay);
	}

	static void BuildLoading()
	{
		LoadingSecene loading = Add<LoadingSecene>("LoadingSecene", null);
		loading.slLoading = Add<Slider>("slLoading", null);
		// The loading slider's maximum is 3.5.
		loading.slLoading.maxValue = 3.5f;
	}

	static void BuildMenu()
	{
		MenuController menu = Add<MenuController>("MenuController", null);
		menu.loadPanel = Obj("loadPanel", null, false);
	}

	/// <summary>
	/// Builds the game scene in dependency order: cameras and controllers, then world objects and
	/// table slots, then characters, pool and dialogs, and the two controller fillers last.
	/// FillTableController reads the chooser dialog that BuildDialogs creates. Each Fill call only
	/// covers fields still empty after the explicit assignments made before it.
	/// </summary>
	static void BuildGamePlay()
	{
		Camera camera = Add<Camera>("Main Camera", null);
		// Camera.main finds a camera by the MainCamera tag. Its z of -10 keeps it in front of the
		// 2D content at z 0.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);

		GameObject controllers = Obj("Controllers", null);
		BackGroundController background = Add<BackGroundController>("BackGroundController", controllers.transform);
		TableController tables = Add<TableController>("TableController", controllers.transform);
		Utilities utilities = Add<Utilities>("Utilities", controllers.transform);
		// Set writes a field by name, public or not, so non-public serialized fields are filled
		// the same way.
		Set(utilities, "cashFormat", new[] { "K", "M", "B", "T", "aa", "ab", "ac", "ad", "ae", "af", "ag", "ah", "ai", "aj", "ak", "al" });
		SoundManager sound = Add<SoundManager>("SoundManager", controllers.transform);
		Add<SaveData>("SaveData", controllers.transform);
		Add<Tutorial1>("Tutorial1", controllers.transform);
		ObjectPooler pooler = Add<ObjectPooler>("ObjectPooler", controllers.transform);
		GameController game = Add<GameController>("GameController", controllers.transform);
		WareHouseController wareHouse = Add<WareHouseController>("WareHouseController", controllers.transform);
		MarketController marketCtrl = Add<MarketController>("MarketController", controllers.transform);

		DragCameraControll drag = camera.gameObject.AddComponent<DragCameraControll>();
		drag.dragSpeed = 3;
		Set(drag, "smoothTime", 10f);
		Set(drag, "cameraFixed", 2.8125f);
		Set(drag, "pressedTime", 0.1f);
		// The drag range is -75 to 0, and -TableSpacing*25 is the y of slot 24, the last slot with
		// a table.
		Set(drag, "minPosition", -TableSpacing * 25);
		Set(drag, "maxPosition", 0f);
		Camera bodyCamera = Add<Camera>("DragCamera", null);
		bodyCamera.transform.position = new Vector3(0, 0, -10);
		// Body adds a Rigidbody2D with gravity off, so this camera object stays where it is
		// placed.
		Body(bodyCamera.gameObject);
		bodyCamera.gameObject.AddComponent<DragCamera>().speedMoveCamera = 5;

		// The warehouse and the market at the top, the tables stacked below them.
		GameObject storage = Obj("Storage", null);
		storage.tag = "Storage";
		storage.transform.position = new Vector3(-2, 2, 0);
		Box(storage, 2, 1.5f, true);
		// WareHouseSpine's allAnim is the SkeletonAnimation on the same object. The next line
		// loops Idle_01 on track 0.
		storage.AddComponent<WareHouseSpine>().allAnim = storage.AddComponent<SkeletonAnimation>();
		storage.GetComponent<SkeletonAnimation>().state.SetAnimation(0, "Idle_01", true);

		GameObject market = Obj("BoxMarket", null);
		market.tag = "BoxMarket";
		market.transform.position = new Vector3(2, 2, 0);
		Box(market, 2, 1.5f, true);
		market.AddComponent<MarketSpine>().allAnim = market.AddComponent<SkeletonAnimation>();
		marketCtrl.totalCapacity = 1e15;
		marketCtrl.totalWalkSpeed = 1;
		marketCtrl.totalResourceTransport = 1e15;

		GameObject basket = Obj("Basket", market.transform);
		// This is a local offset under the market at (2,2), so the basket sits at world (0.5,
		// 2.6).
		basket.transform.localPosition = new Vector3(-1.5f, 0.6f, 0);
		Box(basket, 0.5f, 0.5f, true);
		basket.AddComponent<BasketAnimator>().allAnim = basket.AddComponent<Animator>();

		GameObject goldIcon = Obj("ImgGoldTitle", null);
		goldIcon.tag = "ImgGoldTitle";
		goldIcon.transform.position = new Vector3(-2, 4, 0);
		Box(goldIcon, 0.5f, 0.5f, true);
		// targetGold is the gold icon's transform at (-2,4).
		game.targetGold = goldIcon.transform;

		background.ch1TranPaths = new List<Transform>();
		background.ch2TranPaths = new List<Transform>();
		background.unlockPlaform = new List<GameObject>();

		// The 26 table slots: child 0 the locked look, child 1 the unlocked table.
		tables.totalTable = new List<GameObject>();
		tables.ladder = new List<GameObject>();
		game.tables = new List<GameObject>();
		// tableTypes[i] is the class named Table(i+1), so index 3 is Table4.
		Type[] tableTypes = new Type[25];
		for (int i = 0; i < 25; i++)
			tableTypes[i] = typeof(PointTable).Assembly.GetType("Table" + (i + 1));
		// Slots 0 and 1 start active and the rest inactive. The Locked child is inactive only in
		// slot 0, so slot 0 shows its table and slot 1 its locked look. Slot 25 gets only Locked
		// and an inactive Unlocked placeholder, with no platform, diamond, table or ladder, so the
		// table lists hold 25 entries.
		for (int i = 0; i < 26; i++)
		{
			float y = -TableSpacing * (i + 1);
			GameObject slot = Obj("Slot" + i, null, i <= 1);
			slot.transform.position = new Vector3(0, y, 0);
			tables.totalTable.Add(slot);
			GameObject locked = Obj("Locked", slot.transform, i != 0);
			if (i == 25)
			{
				Obj("Unlocked", slot.transform, false);
				continue;
			}
			// Each platform is a solid 6 by 0.2 box one unit below its slot. Its UnlockPlaform
			// child lands at index i of background.unlockPlaform.
			GameObject platform = Obj("Plaform" + i, null);
			platform.tag = "Plaform";
			platform.transform.position = new Vector3(0, y - 1, 0);
			Box(platform, 6, 0.2f, false);
			GameObject cover = Obj("UnlockPlaform" + i, platform.transform);
			background.unlockPlaform.Add(cover);
			AddTableDiamond(i, locked);
			// game.tables[i] is slot i's Unlocked object, child 1 of the slot. FillTableController
			// later finds the same object through GetChild(1).
			game.tables.Add(BuildTable(i, tableTypes[i], slot.transform));
			// Slot 0 gets no ladder, so ladder[k] belongs to slot k+1 and the list holds 24
			// entries.
			if (i > 0)
				tables.ladder.Add(Obj("Ladder" + i, slot.transform, false));
		}

		BuildCharacters(game, wareHouse);
		BuildPool(pooler);
		BuildDialogs(game, tables);

		FillTableController(tables);
		FillGameController(game);
		// Every upLevel field of the warehouse is set to 2.
		wareHouse.upLevel9 = wareHouse.upLevel24 = wareHouse.upLevel49 = wareHouse.upLevel75 = wareHouse.upLevel99 = 2;
		wareHouse.upLevel140 = wareHouse.upLevel180 = wareHouse.upLevel220 = wareHouse.upLevel280 = wareHouse.upLevel400 = 2;
		wareHouse.upLevel500 = wareHouse.upLevel550 = wareHouse.upLevel800 = wareHouse.upLevel799 = 2;
		wareHouse.pointInssCharacter = Obj("PointInssCharacter", null);
		wareHouse.pointInssCharacter.transform.position = new Vector3(-2, 2, 0);
		// Fill runs after the explicit fields are set. Hide and Children then act on placeholders
		// that Fill made, such as btnUpgrades, so these steps must stay in this order.
		Fill(wareHouse, controllers.transform);
		Hide(wareHouse, "dialogWareHouse", "dialogImports", "objArrow", "arrowWarningX1", "arrowWarningx10", "arrowWarningx50", "btnWareHouseTuto");
		Children(wareHouse.btnUpgrades.gameObject, 4);
		// The remaining controllers and the two spine components get their placeholders under
		// Controllers.
		foreach (Component c in new Component[] { background, utilities, sound, marketCtrl, drag, market.GetComponent<MarketSpine>(), storage.GetComponent<WareHouseSpine>() })
			Fill(c, controllers.transform);
	}

	/// <summary>
	/// Builds slot i's table as child 1 of the slot, active only for slot 0. It gets the TableN
	/// component, four character points, a material trigger and a Char3, and the table object is
	/// returned.
	/// </summary>
	static GameObject BuildTable(int i, Type type, Transform slot)
	{
		GameObject table = Obj("Unlocked", slot, i == 0);
		table.tag = "TableImage";
		Box(table, 6, 1, true);
		// The cast holds because each TableN derives from PointTable, as Table4 does.
		PointTable point = (PointTable)table.AddComponent(type);
		// The Char1 points sit left of centre at x -2 and -1, and the Char2 points sit right at 2
		// and 1. Stone heads for whichever point of a pair is nearer the table.
		point.evenPointChar1 = Point("EvenPointChar1", table.transform, -2);
		point.oddPointChar1 = Point("OddPointChar1", table.transform, -1);
		point.evenPointChar2 = Point("EvenPointChar2", table.transform, 2);
		point.oddPointChar2 = Point("OddPointChar2", table.transform, 1);
		point.valueProductUpgrades = Values(24, 0.0);
		point.bubbleProduct = Obj("BubbleProduct", table.transform);
		// Creates 25 bubble children, named BubbleProduct0 to BubbleProduct24.
		Children(point.bubbleProduct, 25);
		Fill(point, table.transform);
		Hide(point, "warningLeft", "warningRight");

		GameObject material = Obj("MaterialProduction", table.transform);
		material.tag = "MaterialProduction";
		material.transform.localPosition = new Vector3(2.5f, -0.5f, 0);
		Box(material, 0.5f, 0.5f, true);

		// Char3's circle collider starts disabled. The timeLoadChar3 slider exists only after
		// Fill, so its maxValue is set afterwards.
		Char3 baker = Add<Char3>("Char3", table.transform);
		baker.box = baker.gameObject.AddComponent<CircleCollider2D>();
		baker.box.radius = 0.3f;
		baker.box.enabled = false;
		Body(baker.gameObject);
		Fill(baker, baker.transform);
		baker.timeLoadChar3.maxValue = 2;
		Hide(baker, "tut2");
		baker.btnTutorial2.gameObject.SetActive(false);
		return table;
	}

	static void AddTableDiamond(int i, GameObject locked)
	{
		// The class name is TableDiamond(i+1), except that slot 4 uses TableDimaond5. When no such
		// class exists, the locked look stays a bare object.
		string name = i == 4 ? "TableDimaond5" : "TableDiamond" + (i + 1);
		Type type = typeof(PointTable).Assembly.GetType(name);
		if (type == null)
			return;
		Component diamond = locked.AddComponent(type);
		Fill(diamond, locked.transform);
		// unlockDiamond is read as a public instance field holding the Button that Fill made, and
		// that button starts hidden. tutoImg7 is hidden only on classes that declare it.
		FieldInfo button = type.GetField("unlockDiamond");
		((Button)button.GetValue(diamond)).gameObject.SetActive(false);
		if (type.GetField("tutoImg7") != null)
			Hide(diamond, "tutoImg7");
	}

	/// <summary>
	/// Places Char1 at the warehouse spot (-2,2) and Char2 at the market spot (2,2). Each begin
	/// point is first set at a local x and then moved to the same world position as its character.
	/// </summary>
	static void BuildCharacters(GameController game, WareHouseController wareHouse)
	{
		Char1 char1 = BuildChar1(null);
		char1.transform.position = new Vector3(-2, 2, 0);
		char1.beginPoint = Point("Char1BeginPoint", null, -2);
		char1.beginPoint.position = new Vector3(-2, 2, 0);

		Char2 char2 = Add<Char2>("Char2", null);
		char2.tag = "Char2";
		char2.transform.position = new Vector3(2, 2, 0);
		char2.allAnim = char2.gameObject.AddComponent<SkeletonAnimation>();
		Circle(char2.gameObject, 0.2f, false);
		Body(char2.gameObject);
		char2.beginPoint = Point("Char2BeginPoint", null, 2);
		char2.beginPoint.position = new Vector3(2, 2, 0);
		char2.capacityChar2 = 1e15;
		char2.tranPaths = new List<Transform>();
		Fill(char2, char2.transform);
		char2.timeLoadChar2.maxValue = 2;
		Hide(char2, "tut2");
		char2.btnTutorial2.gameObject.SetActive(false);

		// game.char1 starts empty. PointInssBus is placed at (0,2), between the warehouse and the
		// market.
		game.char1 = new List<GameObject>();
		game.pointInssText = Point("PointInssText", null, 0);
		game.pointInssBus = Point("PointInssBus", null, 0);
		game.pointInssBus.position = new Vector3(0, 2, 0);
	}

	/// <summary>
	/// Shared by the scene's Char1 and the pooled Char1 template, so both get the same animation,
	/// collider, body and slider setup.
	/// </summary>
	static Char1 BuildChar1(Transform parent)
	{
		Char1 char1 = Add<Char1>("Char1", parent);
		char1.tag = "Char1";
		char1.allAnim = char1.gameObject.AddComponent<SkeletonAnimation>();
		Circle(char1.gameObject, 0.2f, false);
		Body(char1.gameObject);
		char1.tranPaths = new List<Transform>();
		Fill(char1, char1.transform);
		char1.timeLoadChar1.maxValue = 2;
		return char1;
	}

	/// <summary>
	/// Templates live under the inactive Prefabs root. Pool entries follow build order: Char1,
	/// Stone, the 24 products, the 13 resources, two output materials, AllPie, three labels, three
	/// effects, Bus and AllGuests.
	/// </summary>
	static void BuildPool(ObjectPooler pooler)
	{
		pooler.itemsToPool = new List<ObjectPooler.ObjectPoolItem>();
		GameObject prefabs = Obj("Prefabs", null, false);

		Char1 char1 = BuildChar1(prefabs.transform);
		// The template's begin point is its own child at local 0, so it travels with each copy.
		char1.beginPoint = Point("Char1BeginPoint", char1.transform, 0);
		Pool(pooler, char1.gameObject);

		GameObject stone = Prefab(pooler, prefabs, "Stone");
		stone.AddComponent<Stone>();
		Circle(stone, 0.1f, true);
		foreach (string product in Products)
			Prefab(pooler, prefabs, product).AddComponent<Stone>();
		foreach (string resource in Resources)
		{
			GameObject r = Prefab(pooler, prefabs, resource);
			r.AddComponent<ProductController>();
			Circle(r, 0.1f, true);
			Body(r);
			r.AddComponent<DestroyObject>().timeOff = 3;
		}
		GameObject output = Prefab(pooler, prefabs, "OutputMaterial");
		output.AddComponent<OutPutMaterial>();
		// OutputMaterial gets 24 children and OutputMaterial2 gets 12, each named after the object
		// plus an index.
		Children(output, 24);
		Circle(output, 0.1f, true);
		GameObject output2 = Prefab(pooler, prefabs, "OutputMaterial2");
		output2.AddComponent<OutPutMaterial>();
		Children(output2, 12);
		Circle(output2, 0.1f, true);

		GameObject pie = Prefab(pooler, prefabs, "AllPie");
		pie.layer = 8;
		pie.AddComponent<AllPie>();
		Circle(pie, 0.1f, true);
		Body(pie);
		pie.AddComponent<DestroyObject>().timeOff = 2;
		foreach (string label in new[] { "TxtCoinPlusMarket", "LabWatchAds", "TxtNotAd" })
		{
			GameObject text = Prefab(pooler, prefabs, label);
			// Each label template holds its Text on a child named Label.
			Add<Text>("Text", Obj("Label", text.transform).transform);
			text.AddComponent<DestroyObject>().timeOff = 1;
		}
		foreach (string effect in new[] { "ParticleCoin", "Effects", "ClickEff" })
			Prefab(pooler, prefabs, effect).AddComponent<DestroyObject>().timeOff = 1;

		GameObject bus = Prefab(pooler, prefabs, "Bus");
		BusControll busControll = bus.AddComponent<BusControll>();
		busControll.alAnim = bus.AddComponent<SkeletonAnimation>();
		Box(bus, 1, 0.5f, false);
		Body(bus);
		Fill(busControll, bus.transform);

		GameObject guest = Prefab(pooler, prefabs, "AllGuests");
		AllGuests guests = guest.AddComponent<AllGuests>();
		CoinGuest coin = Add<CoinGuest>("CoinGuest", guest.transform);
		// The coin starts inactive; AllGuests switches it on when the guest reaches its table.
		coin.gameObject.SetActive(false);
		coin.ri2d = coin.gameObject.AddComponent<Rigidbody2D>();
		Circle(coin.gameObject, 0.2f, false);
		Fill(coin, coin.transform);
		guests.coinGuest = coin;
	}

	/// <summary>
	/// The prefab's name and tag are both the given string, and the prefab is registered in the
	/// pool.
	/// </summary>
	static GameObject Prefab(ObjectPooler pooler, GameObject prefabs, string tag)
	{
		GameObject prefab = Obj(tag, prefabs.transform);
		prefab.tag = tag;
		Pool(pooler, prefab);
		return prefab;
	}

	static void Pool(ObjectPooler pooler, GameObject prefab)
	{
		ObjectPooler.ObjectPoolItem item = new ObjectPooler.ObjectPoolItem();
		item.objectToPool = prefab;
		// Every pool entry has shouldExpand set to true.
		item.shouldExpand = true;
		pooler.itemsToPool.Add(item);
	}

	/// <summary>
	/// Builds the shop, boost, product-chooser and upgrade dialogs under Canvas, each starting
	/// inactive. They are then handed to GameController and TableController.
	/// </summary>
	static void BuildDialogs(GameController game, TableController tables)
	{
		GameObject ui = Obj("Canvas", null);
		tables.dialogShop = Obj("DialogShop", ui.transform, false);
		IAPpanel iap = tables.dialogShop.AddComponent<IAPpanel>();
		tables.dialogShop.AddComponent<BouderIAP>();
		Fill(iap, tables.dialogShop.transform);
		Hide(iap, "confirmPanel", "tuto12", "oclock");
		iap.btnWatchVideo.interactable = false;
		game.iapPanel = iap;

		game.dialogBoost = Obj("DialogBoost", ui.transform, false);
		BoostContrl boost = game.dialogBoost.AddComponent<BoostContrl>();
		Fill(boost, game.dialogBoost.transform);
		// 21600 seconds is 6 hours.
		boost.slBoost.maxValue = 21600;

		tables.dialogChangeProduct = Obj("DialogChangeProduct", ui.transform, false);
		ChoiceProductionInfor choice = tables.dialogChangeProduct.AddComponent<ChoiceProductionInfor>();
		// The product lists have 24 entries, the area lists 6 and btnUnlockProduct 23. The
		// upGradeProduct entries start inactive with one child each.
		choice.imgBuyProduct = Many<GameObject>(24, "ImgBuyProduct", choice.transform);
		choice.unlockAreaProduct = Many<GameObject>(6, "UnlockAreaProduct", choice.transform);
		choice.unLockProduct = Many<GameObject>(24, "UnLockProduct", choice.transform);
		choice.upGradeProduct = Many<GameObject>(24, "UpGradeProduct", choice.transform, 1, false);
		choice.btnUnlockProduct = Many<Button>(23, "BtnUnlockProduct", choice.transform);
		choice.txtSellfor = Many<Text>(24, "TxtSellfor", choice.transform);

		tables.dialogUpgradesProduct = Obj("DialogUpgradesProduct", ui.transform, false);
		UpgradesInfor upgrades = tables.dialogUpgradesProduct.AddComponent<UpgradesInfor>();
		upgrades.imgProducUnlock = Many<GameObject>(24, "ImgProducUnlock", upgrades.transform);
		upgrades.imgAreaProductUpgrades = Many<GameObject>(6, "ImgAreaProductUpgrades", upgrades.transform);
		upgrades.timeUpgrades = Values(24, 1800);
		// The gold costs come from a new Data's defaults, not from saved data.
		upgrades.goldUpgradesProduct = new Data().goldUpgradesProduct;
		upgrades.txtGoldUpgrades = Many<Text>(24, "TxtGoldUpgrades", upgrades.transform);
		upgrades.txtTimeUpgrades = Many<Text>(24, "TxtTimeUpgrades", upgrades.transform);
		upgrades.btnShowMax = Many<Button>(24, "BtnShowMax", upgrades.transform, 4);
		upgrades.txtGoldStart = Many<Text>(24, "TxtGoldStart", upgrades.transform);
		upgrades.txtGoldEnd = Many<Text>(24, "TxtGoldEnd", upgrades.transform);
		upgrades.goldStart = Values(24, 0);
		upgrades.goldEnd = Values(24, 30);
		upgrades.count = Values(24, 0);
		Fill(upgrades, upgrades.transform);
		Hide(upgrades, "imgTimeUpgrade", "pnConfirmSkip");
	}

	/// <summary>
	/// Sizes each per-table list to 25, one entry per slot that has a table.
	/// </summary>
	static void FillTableController(TableController t)
	{
		Transform ui = Obj("TableUI", null).transform;
		// These 11 lists are set by name through Set, each holding 25 zeros.
		foreach (string name in new[] { "tableProduct", "tableProduct2", "tableGold", "tableConvert", "crrGoldUpgrades", "originalNeeds",
			"plusUpgrateNeeds", "originalProduces", "plusUpgradeProduces", "originalPower", "plusUpgradePower" })
			Set(t, name, Values(25, 0.0));
		t.setProduct = Values(25, 0);
		t.levelTable = Values(25, 1);
		t.txtTableProduct = new List<Text>();
		t.txtTableProduct2 = new List<Text>();
		t.txtTableGoldRight = new List<Text>();
		t.txtTableGoldLeft = new List<Text>();
		t.txtShowLevel = new List<Text>();
		t.showProductInput = new List<GameObject>();
		for (int i = 0; i < 25; i++)
		{
			// Child 1 of a slot is its Unlocked table and child 0 is Locked, so these texts sit on
			// the table and hide with it.
			Transform table = t.totalTable[i].transform.GetChild(1);
			t.txtTableProduct.Add(Add<Text>("TxtTableProduct", table));
			t.txtTableProduct2.Add(Add<Text>("TxtTableProduct2", table));
			t.txtTableProduct2[i].gameObject.SetActive(false);
			t.txtTableGoldRight.Add(Add<Text>("TxtTableGoldRight", table));
			t.txtTableGoldLeft.Add(Add<Text>("TxtTableGoldLeft", table));
			t.txtShowLevel.Add(Add<Text>("TxtShowLevel", table));
			GameObject input = Obj("ShowProductInput", table);
			Children(input, 24);
			t.showProductInput.Add(input);
		}
		t.arrowWarning = Many<GameObject>(25, "ArrowWarning", ui, 0, false);
		t.arrowWarningX1 = Many<GameObject>(25, "ArrowWarningX1", ui, 0, false);
		t.arrowWarningX10 = Many<GameObject>(25, "ArrowWarningX10", ui, 0, false);
		t.arrowWarningX50 = Many<GameObject>(25, "ArrowWarningX50", ui, 0, false);
		// btnChoice has 24 entries with two children each.
		t.btnChoice = Many<GameObject>(24, "BtnChoice", ui, 2);
		// The chooser's entries: one set of objects, held by both lists.
		ChoiceProductionInfor choice = t.dialogChangeProduct.GetComponent<ChoiceProductionInfor>();
		t.unLockProduct = new List<GameObject>(choice.unLockProduct);
		t.upGradeProduct = new List<GameObject>(choice.upGradeProduct);
		// Entry 0 shows its upgrade object and hides its locked object. The other entries keep the
		// upgrade object hidden and the locked object shown.
		t.upGradeProduct[0].SetActive(true);
		t.unLockProduct[0].SetActive(false);
		t.allProduct = Obj("AllProduct", ui);
		t.imgTypeProduct = Obj("ImgTypeProduct", ui);
		t.allNeeds = Obj("AllNeeds", ui);
		Children(t.allProduct, 24);
		Children(t.imgTypeProduct, 24);
		Children(t.allNeeds, 24);
		t.dialogProduction = Obj("DialogProduction", ui, false);
		t.dialogSetting = Obj("DialogSetting", ui, false);
		t.btnUpgrades = Add<Button>("BtnUpgrades", ui);
		Children(t.btnUpgrades.gameObject, 4);
		// Fill comes last, so it only covers fields left empty above. Hide then acts on the
		// placeholders it made.
		Fill(t, ui);
		Hide(t, "glowButton", "tutoImg8", "tutoImg9", "effUnlock", "tutuImg5");
	}

	static void FillGameController(GameController g)
	{
		Transform ui = Obj("GameUI", null).transform;
		// GetFields() with no flags lists public fields only. Each public field starting with
		// tablesType, and tablesUnlock, gets a fresh list before Fill.
		foreach (FieldInfo f in typeof(GameController).GetFields())
			if (f.Name.StartsWith("tablesType") || f.Name == "tablesUnlock")
				f.SetValue(g, new List<GameObject>());
		g.dialogSetting = Obj("DialogSetting", ui, false);
		g.dialogGoldOffline = Obj("DialogGoldOffline", ui, false);
		g.ratePanel = Obj("RatePanel", ui, false);
		Fill(g, ui);
		g.btnPlusShop.gameObject.SetActive(false);
		// 12*60*60 is 43200 seconds.
		g.timeOffline.maxValue = 12 * 60 * 60;
	}

	// Placeholder objects for the serialized fields a scene would have wired and that are still empty.
	static void Fill(Component owner, Transform holder)
	{
		// Walks the class chain from the concrete type up to, but not into, MonoBehaviour,
		// Behaviour or Component. DeclaredOnly reads each level's own fields, so private fields
		// declared in base classes are found too.
		for (Type t = owner.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Skips fields that are neither public nor [SerializeField], readonly fields, and
				// fields already set; a destroyed Unity object counts as unset.
				if (!(f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) || f.IsInitOnly || f.GetValue(owner) != null && !(f.GetValue(owner) is UnityEngine.Object o && o == null))
					continue;
				Type type = f.FieldType;
				// A SpineAnimation string gets its own field name. List fields get an empty list
				// even when HideInInspector; other HideInInspector fields are left alone.
				// GameObject and Transform fields get a placeholder named after the field under
				// holder. The listed component types are added to a new placeholder, AudioClip
				// gets a named clip, and any other type stays null.
				if (type == typeof(string) && f.GetCustomAttribute<SpineAnimation>() != null)
					f.SetValue(owner, f.Name);
				else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
					f.SetValue(owner, Activator.CreateInstance(type));
				else if (f.GetCustomAttribute<HideInInspector>() != null)
					continue;
				else if (type == typeof(GameObject))
					f.SetValue(owner, Obj(f.Name, holder));
				else if (type == typeof(Transform))
					f.SetValue(owner, Obj(f.Name, holder).transform);
				else if (type == typeof(Text) || type == typeof(Button) || type == typeof(Slider) || type == typeof(AudioSource) || type == typeof(SkeletonAnimation))
					f.SetValue(owner, Obj(f.Name, holder).AddComponent(type));
				else if (type == typeof(AudioClip))
					f.SetValue(owner, new AudioClip { name = f.Name });
			}
	}

	static void Hide(Component owner, params string[] fields)
	{
		foreach (string name in fields)
		{
			// The field may hold a GameObject or a Component; either way its GameObject is
			// deactivated. The field must exist and be set, which Fill provides.
			object value = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
			(value as GameObject ?? ((Component)value).gameObject).SetActive(false);
		}
	}

	static void Set(object owner, string field, object value)
	{
		owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(owner, value);
	}

	public static GameObject Obj(string name, Transform parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	static Transform Point(string name, Transform parent, float x)
	{
		Transform point = Obj(name, parent).transform;
		point.localPosition = new Vector3(x, 0, 0);
		return point;
	}

	static void Children(GameObject parent, int count)
	{
		// Children are named with the parent's name plus an index, so BubbleProduct0's first child
		// is BubbleProduct00.
		for (int i = 0; i < count; i++)
			Obj(parent.name + i, parent.transform);
	}

	/// <summary>
	/// Each entry is a new object named name+i under parent, with its own children. For GameObject
	/// the object itself is listed; otherwise a component of type T is added.
	/// Many&lt;Button&gt;(24, "BtnShowMax", p, 4) gives BtnShowMax0 to BtnShowMax23, each with 4
	/// children.
	/// </summary>
	static List<T> Many<T>(int count, string name, Transform parent, int children = 0, bool active = true) where T : UnityEngine.Object
	{
		List<T> list = new List<T>();
		for (int i = 0; i < count; i++)
		{
			GameObject go = Obj(name + i, parent, active);
			Children(go, children);
			list.Add(typeof(T) == typeof(GameObject) ? (T)(UnityEngine.Object)go : (T)(UnityEngine.Object)go.AddComponent(typeof(T)));
		}
		return list;
	}

	/// <summary>
	/// Every entry is the same value, so for a reference type all entries share one instance.
	/// </summary>
	static List<T> Values<T>(int count, T value)
	{
		List<T> list = new List<T>();
		for (int i = 0; i < count; i++)
			list.Add(value);
		return list;
	}

	static void Box(GameObject go, float width, float height, bool trigger)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		// A trigger collider reports overlaps without blocking, while a solid one blocks other
		// bodies.
		box.isTrigger = trigger;
	}

	static void Circle(GameObject go, float radius, bool trigger)
	{
		CircleCollider2D circle = go.AddComponent<CircleCollider2D>();
		circle.radius = radius;
		circle.isTrigger = trigger;
	}

	static void Body(GameObject go)
	{
		// Gravity is off, so the body does not fall.
		go.AddComponent<Rigidbody2D>().gravityScale = 0;
	}
}
