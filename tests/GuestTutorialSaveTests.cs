using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GuestTutorialSaveTests
{
	// A new player past the first steps who has earned the gold of table 1 and opened it.
	static TableController TwoTables()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		TableController tables = GameScene.Find<TableController>();
		// 1000 gold is enough to open table 1 at this point.
		tables.totalGold = 1000;
		tables.ButtonOpenTable(1);
		return tables;
	}

	static AllGuests[] Guests()
	{
		// Only active guests count. A pooled guest that has gone back stays in the list but is
		// inactive.
		return ObjectPooler.sharedInstance.pooledObjects.Where(o => o.activeInHierarchy && o.GetComponent<AllGuests>() != null)
			.Select(o => o.GetComponent<AllGuests>()).ToArray();
	}

	// The bus stops at the warehouse, leaves one guest on each open table and drives off; the button waits 10 min.
	[Fact]
	public void FeverBusLeavesOneGuestPerOpenTable()
	{
		TableController tables = TwoTables();
		GameController game = GameScene.Find<GameController>();
		// With two tables open, the fever button shows and reads FEVER while no timer runs.
		Assert.True(tables.btnActiveGuest.gameObject.activeSelf);
		Assert.Equal("FEVER", game.txtTimeActiveGuests.text);
		game.BtnActiveGuests();
		// Pressing it disables the button and hides its glow until the 10 min cooldown ends.
		Assert.False(game.btnActiveGuests.interactable);
		Assert.False(tables.glowButton.activeSelf);
		GameScene.Wait(2);
		Assert.True(GameScene.Find<BusControll>().checkMove);
		// The 600 s countdown, 2 s in, has 598 s left, which reads 00:09:58.
		Assert.StartsWith("00:09:5", game.txtTimeActiveGuests.text);
		GameScene.Wait(10);
		// Twelve seconds in, the bus has gone and the market has counted its 2 guests.
		Assert.Null(GameScene.Find<BusControll>());
		Assert.Equal(2, MarketSpine.marketSp.countGuest);
		// There is one guest per open table, each at its table's height.
		Assert.Equal(new[] { game.tables[0].transform.position.y, game.tables[1].transform.position.y },
			Guests().Select(g => g.transform.position.y));

		// A timer set 1 s in the past ends the cooldown on the next frame.
		DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(-1), "timeActiveGuests");
		GameScene.Wait(0.1f);
		Assert.Equal("FEVER", game.txtTimeActiveGuests.text);
		Assert.True(game.btnActiveGuests.interactable);
		game.BtnActiveGuests();
		// A second fever sets the market's guest count back to 0.
		Assert.Equal(0, MarketSpine.marketSp.countGuest);
		GameScene.NoErrors();
	}

	// The fever button hides while fewer than 2 tables are open, and shows again after a restart with two.
	[Fact]
	public void FeverButtonNeedsTwoTablesAndShowsAfterARestart()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		// Only table 0 is open at the start, so there is no fever button.
		Assert.False(tables.btnActiveGuest.gameObject.activeSelf);
		tables.totalGold = 1000;
		tables.ButtonOpenTable(1);
		// After the restart, the second table comes back from the save and the button shows with
		// it.
		GameScene.Restart();
		GameScene.Wait(0.1f);
		Assert.True(GameScene.Find<TableController>().btnActiveGuest.gameObject.activeSelf);
		GameScene.NoErrors();
	}

	// The first guest's coin flies on its own after 2-4 s with its label, the second is clicked as it lands;
	// each adds idleCash once, when it reaches the gold icon.
	[Fact]
	public void GuestCoinsPayIdleCashOnceAtTheGoldIcon()
	{
		TableController tables = TwoTables();
		GameController game = GameScene.Find<GameController>();
		game.BtnActiveGuests();
		// 7.5 s give the bus time to drop both guests and the first coin time to appear.
		GameScene.Wait(7.5f);
		CoinGuest first = Guests()[0].coinGuest, second = null;
		Assert.True(first.gameObject.activeSelf);
		// A change in a coin's shown or clicked state marks a frame where it may pay.
		Func<CoinGuest, string> state = c => c == null ? "" : c.gameObject.activeSelf + "/" + c.chkClickCoin;
		double paid = 0;
		// The loop runs at most 500 frames and stops once the second coin has been clicked and
		// both coins are hidden.
		for (int frame = 0; frame < 500 && (second == null || first.gameObject.activeSelf || second.gameObject.activeSelf); frame++)
		{
			// The second coin is clicked in the first frame its guest's checkMove is true.
			if (second == null && Guests().Length == 2 && Guests()[1].checkMove)
			{
				second = Guests()[1].coinGuest;
				second.BtnClickCoin();
			}
			string before = state(first) + state(second);
			double gold = tables.totalGold;
			EngineHost.Step();
			// Gold is counted only on frames where a coin changes state, so table income from
			// other frames is left out.
			if (state(first) + state(second) != before)
				paid += tables.totalGold - gold;
		}
		Assert.False(first.gameObject.activeSelf || second.gameObject.activeSelf);
		// Two coins pay idleCash each, once, not once per frame.
		Assert.Equal(2 * game.idleCash, paid);
		Assert.Equal("+" + Utilities.ConvertCash(game.idleCash), first.txtCoin.text);
		// A clicked coin flies without its label.
		Assert.False(second.txtCoin.gameObject.activeSelf);
		Assert.Contains(ObjectPooler.sharedInstance.pooledObjects, o => o.tag == "Effects");
		GameScene.NoErrors();
	}

	// No panel without an unlocked import; with one it opens 1 s after the product dialog closes, once answered
	// it stays shut, and the answer is kept by the save.
	[Fact]
	public void RatePanelOpensUntilAnsweredAndTheAnswerIsKept()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		tables.OnDialogChangeProduct();
		tables.OffDialogChangeProduct();
		GameScene.Wait(1.5f);
		// No import is unlocked yet, so closing the dialog opens nothing.
		Assert.False(game.ratePanel.activeSelf);

		GameScene.Find<WareHouseController>().BtnUnlockImports();
		tables.OnDialogChangeProduct();
		tables.OffDialogChangeProduct();
		// At 0.9 s the panel is still shut; at 1.1 s the 1 s delay has passed and it is open.
		GameScene.Wait(0.9f);
		Assert.False(game.ratePanel.activeSelf);
		GameScene.Wait(0.2f);
		Assert.True(game.ratePanel.activeSelf);
		// The camera drag is 0 while the panel is open; 3 is the normal speed.
		Assert.Equal(0, DragCameraControll.camera.dragSpeed);
		game.ButtonRateLink();
		Assert.False(game.ratePanel.activeSelf);
		Assert.True(game.activeRate);
		Assert.Equal(3, DragCameraControll.camera.dragSpeed);
		// ButtonRateLink opens the store page exactly once.
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=YOUR_APP_ID" }, Application.openedURLs);
		tables.OnDialogChangeProduct();
		tables.OffDialogChangeProduct();
		GameScene.Wait(1.5f);
		// With activeRate set, closing the dialog again opens no panel.
		Assert.False(game.ratePanel.activeSelf);

		GameScene.Restart();
		GameScene.Wait(0.1f);
		// activeRate survives the restart, and the new GameController starts with checkRate false.
		Assert.True(GameScene.Find<GameController>().activeRate);
		Assert.False(GameScene.Find<GameController>().checkRate);
		GameScene.NoErrors();
	}

	// Both settings dialogs hold the camera drag while open; GameController's also locks the menu buttons.
	[Fact]
	public void SettingsDialogsLockMenuAndCameraDrag()
	{
		GameScene.Load();
		GameController game = GameScene.Find<GameController>();
		TableController tables = GameScene.Find<TableController>();
		game.OnDialogSetting();
		Assert.True(game.dialogSetting.activeSelf);
		Assert.False(game.btnSetting.interactable || game.btnShop.interactable || game.btnBoost.interactable || game.btnMap.interactable);
		// Drag speed is 0 while a dialog is open and goes back to 3 when it closes.
		Assert.Equal(0, DragCameraControll.camera.dragSpeed);
		game.OffDialogSetting();
		Assert.False(game.dialogSetting.activeSelf);
		Assert.True(game.btnSetting.interactable && game.btnShop.interactable && game.btnBoost.interactable);
		Assert.Equal(3, DragCameraControll.camera.dragSpeed);

		tables.OnDialogSetting();
		Assert.True(tables.dialogSetting.activeSelf);
		Assert.Equal(0, DragCameraControll.camera.dragSpeed);
		tables.OffDialogSetting();
		Assert.False(tables.dialogSetting.activeSelf);
		Assert.Equal(3, DragCameraControll.camera.dragSpeed);
		GameScene.NoErrors();
	}

	// Tutorial steps 0 to 14 from their own places, each saved (a restart without quitting resumes) and reported.
	[Fact]
	public void TutorialStepsZeroToFourteenAreSavedAndReported()
	{
		GameScene.Load();
		Tutorial1 tutorial = GameScene.Find<Tutorial1>();
		tutorial.BtnTutorial1();
		Assert.Equal(1, tutorial.tuto);
		GameScene.Wait(10);
		Assert.Equal(2, tutorial.tuto); // the transporter reached table 0
		tutorial.BtnTutorial2();
		GameScene.Wait(5);
		// Two presses of button 2, 5 s apart, take the tutorial from step 2 through 3 to 4.
		tutorial.BtnTutorial2();
		Assert.Equal(4, tutorial.tuto);
		TableController tables = GameScene.Find<TableController>();
		// 100 gold pays for the table 0 level-up of steps 5 and 6.
		tables.totalGold = 100;
		tables.OnDialogProduction(0);
		Assert.Equal(5, tutorial.tuto);
		tables.BtnLevelUp();
		Assert.Equal(6, tutorial.tuto);
		tables.OffDialogProduction();
		Assert.Equal(7, tutorial.tuto);
		tables.totalGold = 1000;
		tables.ButtonOpenTable(1);
		// The scene reloads without Quit, so step 8 must have been saved when it was reached.
		EngineHost.LoadScene(Scenes.GamePlay);
		GameScene.Wait(1);
		Assert.Equal(8, Tutorial1.tutorial.tuto);

		tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		tables.totalGold = 7000;
		tables.OnDialogChangeProduct();
		// The chooser needs a frame after it opens before ChangeProduct works.
		GameScene.Wait(0.1f);
		tables.ChangeProduct(1);
		Assert.Equal(9, Tutorial1.tutorial.tuto);
		tables.OffDialogChangeProduct();
		game.OndialogBoost();
		game.OffdialogBoost();
		// Opening and closing the boost dialog moves the tutorial two steps, from 9 to 11.
		Assert.Equal(11, Tutorial1.tutorial.tuto);
		tables.OnDialogShop();
		Assert.Equal(12, Tutorial1.tutorial.tuto);
		GameScene.Wait(0.1f);
		// Step 12 becomes 13 one frame after the shop opens, and tuto12 shows.
		Assert.Equal(13, Tutorial1.tutorial.tuto);
		Assert.True(game.iapPanel.tuto12.activeSelf);
		game.iapPanel.BtnFreeDiamond();
		Assert.Equal(14, Tutorial1.tutorial.tuto);
		// Fifteen steps send seven reports; the last one is a CompleteTutorial event.
		Assert.Equal(new[] { "FTUE:Tutorial1", "FTUE:Tutorial2", "FTUE:Tutorial3", "FTUE:Tutorial4", "FTUE:Tutorial6", "FTUE:Tutorial7",
			"CompleteTutorial:Tutorial8" }, TrackingForm.instance.events.Where(e => e.Contains("Tutorial")));

		EngineHost.LoadScene(Scenes.GamePlay);
		GameScene.Wait(0.1f);
		// The reload keeps step 14 and shows the shop's plus button.
		Assert.Equal(14, Tutorial1.tutorial.tuto);
		Assert.True(GameScene.Find<GameController>().btnPlusShop.gameObject.activeSelf);
		GameScene.NoErrors();
	}

	// Quit and start again: the progress comes back as it was.
	[Fact]
	public void QuitAndRestartBringsTheProgressBack()
	{
		TableController tables = TwoTables();
		GameController game = GameScene.Find<GameController>();
		WareHouseController house = GameScene.Find<WareHouseController>();
		// 20000 extra gold pays for every upgrade below.
		tables.totalGold += 20000;
		game.totalDiamond = 321;
		tables.OnDialogProduction(0);
		tables.BtnLevelUp();
		tables.OffDialogProduction();
		tables.OndialogChangeProductBubble(1);
		// The chooser opened from the bubble also needs a frame before ChangeProduct.
		GameScene.Wait(0.1f);
		tables.ChangeProduct(1);
		tables.OffDialogChangeProduct();
		house.DialogWareHouse();
		house.UpgradeX1();
		GameScene.Wait(0.1f);
		house.BtnUpgradesLevel();
		house.OffDialogWareHouse();
		tables.OnDialogUpgradeProduct();
		GameScene.Wait(0.1f);
		GameScene.Find<UpgradesInfor>().ButtonUpgrade(0);
		tables.OffDialogUpgradeProduct();
		tables.OnDialogShop();
		GameScene.Wait(0.1f);
		game.iapPanel.BtnFreeDiamond();
		tables.OffDialogShop();
		// Rating later sets activeRate, so no rate panel interrupts the wait.
		game.BtnRateLater();
		// 22 s of play leave product on table 0 before the snapshot is taken.
		GameScene.Wait(22);
		Assert.True(tables.levelTable[0] == 2 && game.tables[1].GetComponent<PointTable>().typeProduct == 1 && house.levelHouse == 2);
		Assert.True(tables.tableProduct[0] > 0 && game.activeRate && game.iapPanel.countWatchVideo == 1);
		string before = Progress();

		GameScene.Restart();
		// The comparison comes after only 0.56 s, so every value must already be restored by then.
		GameScene.Wait(0.56f);
		Assert.Equal(before, Progress());
		GameScene.Find<TableController>().OnDialogUpgradeProduct();
		// The upgrade count and the free-video count are read only after their dialogs open.
		Assert.Equal(1, GameScene.Find<UpgradesInfor>().count[0]);
		GameScene.Find<TableController>().OnDialogShop();
		Assert.Equal(1, GameScene.Find<IAPpanel>().countWatchVideo);
		GameScene.NoErrors();
	}

	/// <summary>
	/// All of the saved progress goes into one string, so a single Assert.Equal shows any
	/// difference.
	/// </summary>
	static string Progress()
	{
		TableController t = GameScene.Find<TableController>();
		GameController g = GameScene.Find<GameController>();
		WareHouseController w = GameScene.Find<WareHouseController>();
		PointTable[] p = g.tables.Take(2).Select(o => o.GetComponent<PointTable>()).ToArray();
		return string.Join(" ", t.totalGold, g.totalDiamond, g.idleCash, t.numberTable, Tutorial1.tutorial.tuto, g.activeRate,
			t.totalTable[1].transform.GetChild(1).gameObject.activeSelf, t.levelTable[0], t.levelTable[1], p[0].typeProduct, p[1].typeProduct,
			t.tableProduct[0], t.tableGold[0], t.originalNeeds[1], p[0].isCheckOutProduct, w.levelHouse, w.totalCapacity, w.totalWalkSpeed);
	}
}
