/*
 * Integration tests that drive the game scene through GameScene helpers and assert on public
 * fields of the table, warehouse, upgrade and game controllers. Each test loads a scene, sets gold
 * or diamonds directly, calls dialog and button methods as a player's taps would, then advances
 * time with Wait and checks the results. Some tests restart or reload the scene and look the
 * controllers up again to check what the save keeps. SellOnce steps the engine one frame at a time
 * to measure what a single sale pays. Every test ends with GameScene.NoErrors.
 */
using System;
using UnityEngine;
using Xunit;

public class UpgradeTests
{
	// Product 0 through its timer, product 1 through the diamond skip; both bonuses come back on the next start.
	[Fact]
	public void ProductUpgradeEndsByTimerOrSkipAndSellsForMore()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		PointTable table0 = game.tables[0].GetComponent<PointTable>();
		// 3000 gold covers the 211 first upgrade, so the next assertion can check the exact
		// deduction.
		tables.totalGold = 3000;
		tables.OnDialogUpgradeProduct();
		UpgradesInfor upgrades = GameScene.Find<UpgradesInfor>();
		upgrades.ButtonUpgrade(0);
		Assert.Equal(3000 - 211, tables.totalGold);
		// One upgrade at a time: product 1 waits for product 0's timer, even after a restart.
		upgrades.ButtonUpgrade(1);
		Assert.Equal((3000 - 211, 0), (tables.totalGold, upgrades.count[1]));
		// After Restart, every reference is looked up again before it is used.
		GameScene.Restart();
		tables = GameScene.Find<TableController>();
		game = GameScene.Find<GameController>();
		table0 = game.tables[0].GetComponent<PointTable>();
		tables.OnDialogUpgradeProduct();
		upgrades = GameScene.Find<UpgradesInfor>();
		GameScene.Wait(1);
		Assert.Equal(1, upgrades.count[0]);
		Assert.True(upgrades.imgTimeUpgrade.activeSelf);
		Assert.Equal(0, table0.valueProductUpgrades[0]);

		// Moves the saved "timeupgrades" time one second into the past; the test expects the next
		// frames to finish the running upgrade.
		DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(-1), "timeupgrades");
		GameScene.Wait(0.1f);
		Assert.False(upgrades.imgTimeUpgrade.activeSelf);
		Assert.Equal(new[] { 30, 80, 3600 }, new[] { upgrades.goldStart[0], upgrades.goldEnd[0], upgrades.timeUpgrades[0] });
		// The next price, 2110, is ten times the 211 just paid.
		Assert.Equal(2110, upgrades.goldUpgradesProduct[0]);
		Assert.Equal(30, table0.valueProductUpgrades[0]);
		Assert.Equal(30, game.tables[1].GetComponent<PointTable>().valueProductUpgrades[0]);
		// Expected gold per product unit is 2 × 1.3, checked to six decimals.
		Assert.Equal(2 * 1.3, SellOnce(tables, table0), 6);

		upgrades.ButtonUpgrade(1);
		// Confirms and then skips with diamonds; 200 − 30 means the skip costs the 30 later read
		// from diamondSkip.
		upgrades.BtnConfirmSkipDiamond();
		upgrades.BtnSkipUpgradesProduct();
		GameScene.Wait(0.1f);
		Assert.Equal(200 - 30, game.totalDiamond);
		Assert.Equal(new[] { 30, 80, 3600 }, new[] { upgrades.goldStart[1], upgrades.goldEnd[1], upgrades.timeUpgrades[1] });
		Assert.Equal(23400, upgrades.goldUpgradesProduct[1]);

		// Reloading GamePlay and finding everything again checks that both finished upgrades were
		// saved.
		EngineHost.LoadScene(Scenes.GamePlay);
		GameScene.Wait(1);
		GameScene.Find<TableController>().OnDialogUpgradeProduct();
		upgrades = GameScene.Find<UpgradesInfor>();
		Assert.Equal(new[] { 30, 30 }, upgrades.goldStart.GetRange(0, 2));
		Assert.Equal(new[] { 80, 80 }, upgrades.goldEnd.GetRange(0, 2));
		// 2110.0 makes the expected array double, matching goldUpgradesProduct.
		Assert.Equal(new[] { 2110.0, 23400 }, upgrades.goldUpgradesProduct.GetRange(0, 2));
		Assert.Equal(30, GameScene.Find<GameController>().tables[0].GetComponent<PointTable>().valueProductUpgrades[0]);
		GameScene.NoErrors();
	}

	// The gold one unit of table's product brings when the table next sells (frame by frame).
	static double SellOnce(TableController tables, PointTable table)
	{
		// Each frame records the product and gold before stepping. A frame where product fell and
		// gold rose counts as a sale, and the method returns the gold gained per unit used:
		// product down 10 and gold up 26 gives 2.6. After 500 frames with no sale it returns 0.
		for (int frame = 0; frame < 500; frame++)
		{
			double product = tables.tableProduct[table.indexTable], gold = tables.tableGold[table.indexTable];
			EngineHost.Step();
			if (tables.tableProduct[table.indexTable] < product && tables.tableGold[table.indexTable] > gold)
				return (tables.tableGold[table.indexTable] - gold) / (product - tables.tableProduct[table.indexTable]);
		}
		return 0;
	}

	// Ten warehouse levels at once: stats and a second transporter that walks.
	[Fact]
	public void WarehouseX10AddsTransporterThatWalks()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		WareHouseController house = GameScene.Find<WareHouseController>();
		tables.totalGold = 1000;
		house.DialogWareHouse();
		house.UpgradeX10();
		GameScene.Wait(0.1f);
		// showPlusGold holds the price of ten levels at once, which is paid when BtnUpgradesLevel
		// is called.
		double price = house.showPlusGold, gold = tables.totalGold;
		Assert.Equal(446.2217, price, 3);
		house.BtnUpgradesLevel();
		Assert.Equal(gold - price, tables.totalGold, 6);
		Assert.Equal(11, house.levelHouse);
		Assert.Equal(2, house.totalTranspoters);
		Assert.Equal(399.023, house.totalCapacity, 3);
		Assert.Equal(199.5115, house.totalLoadingSpeed, 3);
		Assert.Equal(1.05, house.totalWalkSpeed, 6);
		// Throughput is capacity / (two load times + 2 / walk speed) × 60 × 2. Here 2 × 399.023 /
		// 199.5115 = 4 and 2 / 1.05 ≈ 1.905, so 399.023 / 5.905 × 120 ≈ 8109.
		Assert.Equal(house.totalCapacity / (2 * house.totalCapacity / house.totalLoadingSpeed + 2 / house.totalWalkSpeed) * 60 * 2,
			house.totalResourceTransport, 6);
		Assert.Single(game.char1);
		Char1 walker = game.char1[0].GetComponent<Char1>();
		// lowest starts at 0 and keeps the smallest y seen over 100 waits of 0.1 s.
		float lowest = 0;
		for (int i = 0; i < 100; i++)
		{
			GameScene.Wait(0.1f);
			lowest = Math.Min(lowest, walker.transform.position.y);
		}
		Assert.True(lowest < game.tables[0].transform.position.y + 1);
		house.OffDialogWareHouse();
		GameScene.NoErrors();
	}

	// The imports dialog holds the camera drag while open; with 3 products active, an unlocked import lifts the cover
	// over the next products in the chooser and lets the rate panel open; the save keeps it.
	[Fact]
	public void ImportsDialogUnlocksAnImport()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		WareHouseController house = GameScene.Find<WareHouseController>();
		// 56000 gold is meant to pay for both product changes and the import unlock.
		tables.totalGold = 56000;
		tables.OnDialogChangeProduct();
		GameScene.Wait(0.1f);
		// Together with product 0, these calls make three active products.
		tables.ChangeProduct(1);
		tables.ChangeProduct(2);
		tables.OffDialogChangeProduct();
		house.OnDialogImports();
		Assert.True(house.dialogImports.activeSelf);
		// Dragging is held at 0 while the dialog is open and goes back to 3 when it closes.
		Assert.Equal(0, DragCameraControll.camera.dragSpeed);
		house.BtnUnlockImports();
		house.OffDialogImports();
		Assert.False(house.dialogImports.activeSelf);
		Assert.Equal(3, DragCameraControll.camera.dragSpeed);

		tables.OnDialogChangeProduct();
		// An inactive cover means products past the first are open in the chooser.
		Assert.False(GameScene.Find<ChoiceProductionInfor>().unlockAreaProduct[1].activeSelf);
		tables.OffDialogChangeProduct();
		GameScene.Wait(1.1f);
		Assert.True(GameScene.Find<GameController>().ratePanel.activeSelf);
		GameScene.Restart();
		// A count of 1 after Restart shows that the unlock was saved.
		Assert.Equal(1, GameScene.Find<WareHouseController>().totalImportsUnlock);
		GameScene.NoErrors();
	}

	// Too few diamonds leave a running product upgrade as it is; too little gold buys no warehouse level.
	[Fact]
	public void TooLittleCurrencyChangesNothing()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		// 211 gold buys the first upgrade exactly, and 29 diamonds is one short of the 30 the skip
		// costs.
		tables.totalGold = 211;
		tables.OnDialogUpgradeProduct();
		UpgradesInfor upgrades = GameScene.Find<UpgradesInfor>();
		upgrades.ButtonUpgrade(0);
		game.totalDiamond = 29;
		GameScene.Wait(0.1f);
		Assert.False(upgrades.btnConfirm.interactable);
		upgrades.BtnSkipUpgradesProduct();
		GameScene.Wait(0.1f);
		Assert.Equal(29, game.totalDiamond);
		Assert.Equal(30, upgrades.diamondSkip);
		Assert.True(upgrades.imgTimeUpgrade.activeSelf);
		// goldStart[0] still 0 and the price still 211 show that the upgrade was not applied.
		Assert.Equal(0, upgrades.goldStart[0]);
		Assert.Equal(211, upgrades.goldUpgradesProduct[0]);

		WareHouseController house = GameScene.Find<WareHouseController>();
		house.DialogWareHouse();
		// With 29 gold, the level stays at 1 and capacity stays at 40.
		tables.totalGold = 29;
		house.BtnUpgradesLevel();
		Assert.Equal(29, tables.totalGold);
		Assert.Equal(1, house.levelHouse);
		Assert.Equal(40, house.totalCapacity);
		GameScene.NoErrors();
	}
}
