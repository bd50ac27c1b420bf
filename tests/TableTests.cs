/*
 * Checks table unlocking, the workstation dialog and its upgrade buttons, the warning arrows and
 * product choice. Tests spend gold or diamonds through TableController and the unlock buttons.
 * They then compare the controller's fields, the scene's labels and objects, and the saved JSON
 * read back by Saved. OpenFourTables pays exactly for tables 1 to 4, so the gold left afterwards
 * is the amount given.
 */
using UnityEngine;
using Xunit;

// Table unlocks, the workstation dialog and its upgrades, the arrows, product change and product unlock.
public class TableTests
{
	static Data Saved()
	{
		// Returns the save as last written to PlayerPrefs, so save-related asserts see only what
		// has been saved.
		return JsonUtility.FromJson<Data>(PlayerPrefs.GetString(SaveData.dataSave.keyJson));
	}

	static bool Shows(GameObject parent, int child)
	{
		// True only if the given child is the one active child. If the index is at or past
		// childCount, it is true when no child is active.
		for (int i = 0; i < parent.transform.childCount; i++)
			if (parent.transform.GetChild(i).gameObject.activeSelf != (i == child))
				return false;
		return true;
	}

	// Tables 1..4 opened with gold, as a player who has earned 1.575e9.
	static TableController OpenFourTables(double goldLeft)
	{
		TableController tables = GameScene.Find<TableController>();
		// 750 + 7e5 + 3.43e7 + 1.54e9 is 1575000750, the four opening prices, so goldLeft is what
		// remains.
		tables.totalGold = 750 + 7e5 + 3.43e7 + 1.54e9 + goldLeft;
		for (int n = 1; n <= 4; n++)
			tables.ButtonOpenTable(n);
		GameScene.Wait(1);
		return tables;
	}

	[Fact]
	public void GoldOpensTableOneAndShowsTheNextSlot()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		tables.totalGold = 1000;
		tables.ButtonOpenTable(1);
		GameScene.Wait(1);

		// Table 1 costs 750, so 1000 leaves 250.
		Assert.Equal(250, tables.totalGold);
		Assert.Equal(2, tables.numberTable);
		Assert.Equal(new[] { game.tables[0], game.tables[1] }, game.tablesUnlock);
		Assert.False(tables.totalTable[1].transform.GetChild(0).gameObject.activeSelf);
		Assert.True(tables.totalTable[1].transform.GetChild(1).gameObject.activeInHierarchy);
		Assert.True(tables.totalTable[2].activeSelf);
		Assert.True(tables.ladder[0].activeSelf);
		Assert.Equal(new[] { 3000.0, 6000.0, 150.0 }, new[] { tables.originalNeeds[1], tables.originalProduces[1], tables.tableConvert[1] });
		Assert.Equal(2, Saved().tableActive.Count);
		// The saved needs list grows with each opened table: 300 for table 0 and 3000 for table 1.
		Assert.Equal(new System.Collections.Generic.List<double> { 300, 3000 }, Saved().originalNeeds);
		GameScene.NoErrors();
	}

	[Fact]
	public void DiamondsOpenTableTwoWithoutGold()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		tables.totalGold = 750;
		tables.ButtonOpenTable(1);
		GameScene.Wait(1);
		TableDiamond3 diamond = GameScene.Find<TableDiamond3>();
		// The diamond price of table 2 is 700000 gold divided by idle cash, then by 3.
		double price = 700000 / game.idleCash / 3;

		Assert.Equal(Utilities.ConvertCash(price), diamond.txtDiamondUnlock.text);
		Assert.True(diamond.unlockDiamond.gameObject.activeSelf);
		// The button is shown but disabled while diamonds fall short, and 3000 diamonds enable it
		// within 0.1 s.
		Assert.False(diamond.unlockDiamond.interactable);
		game.totalDiamond = 3000;
		GameScene.Wait(0.1f);
		Assert.True(diamond.unlockDiamond.interactable);
		diamond.BtnUnlockTable();

		Assert.Equal(3000 - price, game.totalDiamond, 6);
		// The gold, already 0 after table 1, is untouched, and the gold-unlock flag is cleared.
		Assert.Equal(0, tables.totalGold);
		Assert.Equal(3, tables.numberTable);
		Assert.Equal(game.tables[2], game.tablesUnlock[2]);
		Assert.False(tables.checkCurrencyUnlock);
		GameScene.NoErrors();
	}

	[Fact]
	public void ProductionDialogShowsTheKitchenAndLocksTheMenu()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		tables.OnDialogProduction(0);
		GameScene.Wait(0.1f);

		Assert.True(tables.dialogProduction.activeSelf);
		Assert.Equal("Kitchen Level 1", tables.txtLevelWorkStation.text);
		Assert.Equal(" 40", tables.txtGoldUpgrade.text);
		// The level 1 kitchen needs 300 and produces 600 per minute, and each upgrade adds 7%: 21
		// and 42.
		Assert.Equal(new[] { "300/min", "+21/min", "600/min", "+42/min", "5/s" }, new[] { tables.txtTotalNeeds.text,
			tables.txtNeedsPlus.text, tables.txtTotalProduces.text, tables.txtProducesPlus.text, tables.txtTotalPower.text });
		Assert.False(game.btnSetting.interactable || game.btnShop.interactable || game.btnBoost.interactable || game.btnMap.interactable);
		Assert.Equal(0, DragCameraControll.camera.dragSpeed);

		tables.OffDialogProduction();
		Assert.False(tables.dialogProduction.activeSelf);
		Assert.True(game.btnSetting.interactable && game.btnShop.interactable && game.btnBoost.interactable);
		Assert.Equal(3, DragCameraControll.camera.dragSpeed);
		// Closing the dialog saves the next x1 price, 40, and the x10 price.
		Assert.Equal(new[] { 40, 895.7241381455713 }, new[] { Saved().goldWarning[0], Saved().goldWarningX10[0] });

		// The kitchen at level 2 opened right after table 1 at level 1: its own sliders at once.
		tables.totalGold = 790;
		tables.ButtonOpenTable(1);
		tables.OnDialogProduction(0);
		tables.UpgradeX1();
		tables.BtnLevelUp();
		tables.OnDialogProduction(1);
		tables.OnDialogProduction(0);
		// Table 0 at level 2 shows its own slider values even after table 1's dialog was opened in
		// between.
		Assert.Equal((1, 2), (tables.slTotalUpgrades.value, tables.slCrrUpgrades.value));
		GameScene.NoErrors();
	}

	[Fact]
	public void UpgradesBuyOneTenFiftyAndMaxLevels()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		tables.totalGold = 1e9;
		tables.OnDialogProduction(0);
		tables.UpgradeX1();
		tables.BtnLevelUp();
		// One level costs 40 and multiplies needs by 1.07f. The factor is widened to double
		// because the compare is exact.
		Assert.Equal(1e9 - 40, tables.totalGold);
		Assert.Equal(2, tables.levelTable[0]);
		Assert.Equal(300 * (double)1.07f, tables.originalNeeds[0]);

		tables.UpgradeX10();
		double x10 = tables.showGold;
		Assert.Equal(" " + Utilities.ConvertCash(x10), tables.txtGoldUpgrade.text);
		tables.BtnLevelUp();
		Assert.Equal(12, tables.levelTable[0]);
		// Ten more levels reach level 12 and multiply needs by 1.07f ten times, and by a further
		// 2.
		Assert.Equal(300 * (double)1.07f * System.Math.Pow(1.07f, 10) * 2, tables.originalNeeds[0], 6);

		tables.UpgradeX50();
		double gold = tables.totalGold, x50 = tables.showGold;
		tables.BtnLevelUp();
		Assert.Equal(62, tables.levelTable[0]);
		// Fifty levels cost exactly the shown price.
		Assert.Equal(gold - x50, tables.totalGold);

		tables.UpgradeMax();
		GameScene.Wait(0.02f);
		gold = tables.totalGold;
		double max = tables.showGold;
		// The max button's label reads "Level Up N". N levels are bought for showGold, leaving
		// less than one more x1 level costs.
		int levels = int.Parse(tables.txtMaxLevelUpgrade.text.Substring("Level Up ".Length));
		tables.BtnLevelUp();
		Assert.Equal(62 + levels, tables.levelTable[0]);
		Assert.Equal(gold - max, tables.totalGold);
		Assert.True(levels > 1 && tables.totalGold < tables.arrGoldX1[0]);
		Assert.Equal(62 + levels, Saved().levelTable[0]);

		// After a restart the +produces preview is worked out from the saved production.
		GameScene.Restart();
		GameScene.Wait(1);
		tables = GameScene.Find<TableController>();
		// After a restart, the preview is worked out again as 7% of the saved production.
		Assert.Equal(tables.originalProduces[0] * 1.07f - tables.originalProduces[0], tables.plusUpgradeProduces[0]);
		GameScene.NoErrors();
	}

	[Fact]
	public void ArrowsFollowTheUpgradePrices()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		TableController tables = GameScene.Find<TableController>();
		tables.totalGold = 100;
		GameScene.Wait(0.1f);
		// 100 gold covers the 40 x1 price, so those arrows show, but not the x10 one.
		Assert.True(tables.arrowWarning[0].activeSelf && tables.arrowWarningX1[0].activeSelf);
		Assert.False(tables.arrowWarningX10[0].activeSelf);

		tables.totalGold = 1000;
		GameScene.Wait(0.1f);
		// 1000 gold covers x10 but not x50.
		Assert.True(tables.arrowWarningX10[0].activeSelf);
		Assert.False(tables.arrowWarningX50[0].activeSelf);

		tables.totalGold = 10;
		GameScene.Wait(0.02f);
		// 10 gold covers nothing, so every arrow hides.
		Assert.False(tables.arrowWarning[0].activeSelf || tables.arrowWarningX1[0].activeSelf || tables.arrowWarningX10[0].activeSelf);
		GameScene.NoErrors();
	}

	[Fact]
	public void ChangingTableFourProductReroutesTheTablesBeforeIt()
	{
		GameScene.Load();
		TableController tables = OpenFourTables(50000);
		GameController game = GameScene.Find<GameController>();
		tables.OndialogChangeProductBubble(4);
		GameScene.Wait(0.1f);
		tables.ChangeProduct(2);
		// Product 0 on Table5 leaves Table4 not sending its output on.
		tables.ButtonChoiceProduct(0);
		Assert.Equal(0, Table5.table5.typeProduct);
		Assert.False(Table4.table4.isCheckOutProduct);

		tables.ButtonChoiceProduct(2);
		Assert.Equal(2, Table5.table5.typeProduct);
		// Product 2 is set, saved in both lists and shown in the input image. Only table 4 is
		// listed as a type-2 table, and Table1 and Table4 now send their output on.
		Assert.Equal(2, tables.setProduct[4]);
		Assert.Equal(2, Saved().typeProduct[4]);
		Assert.Equal(2, Saved().setProduct[4]);
		Assert.True(Shows(tables.showProductInput[4], 2));
		Assert.Equal(new[] { game.tables[4] }, game.tablesType2);
		Assert.True(Table1.table1.isCheckOutProduct && Table4.table4.isCheckOutProduct);
		Assert.True(Shows(tables.allProduct, 2) && Shows(tables.imgTypeProduct, 2) && Shows(tables.allNeeds, 2));
		Assert.True(tables.btnChoice[2].transform.GetChild(0).gameObject.activeSelf);
		// Product 20 needs what product 0 needs, as 21 and the other one-input products do.
		tables.SaveSetProduct(4, 20);
		tables.ShowImgChoiceProduct();
		Assert.True(Shows(tables.allProduct, 20) && Shows(tables.allNeeds, 0));

		tables.OffDialogChangeProduct();
		Assert.False(tables.dialogChangeProduct.activeSelf);
		GameScene.NoErrors();
	}

	// A bought product is charged once: not again after a restart.
	[Fact]
	public void NewProductIsChargedAndPutOnTheSelectedTable()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		tables.totalGold = 12000;
		tables.OnDialogChangeProduct();
		GameScene.Wait(0.1f);
		ChoiceProductionInfor choice = GameScene.Find<ChoiceProductionInfor>();
		tables.ChangeProduct(1);

		// Product 1 costs 6000 of the 12000. It becomes the second active product and goes on
		// table 0.
		Assert.Equal(6000, tables.totalGold);
		Assert.Equal(2, TableController.totalProductActive);
		Assert.True(tables.upGradeProduct[1].activeSelf && choice.upGradeProduct[1].activeSelf);
		Assert.False(tables.unLockProduct[1].activeSelf || choice.unLockProduct[1].activeSelf || choice.imgBuyProduct[2].activeSelf);
		Assert.Equal(1, Table1.table1.typeProduct);
		Assert.Equal(1, Saved().setProduct[0]);

		tables.OffDialogChangeProduct();
		GameScene.Restart();
		GameScene.Wait(0.1f);
		tables = GameScene.Find<TableController>();
		tables.OnDialogChangeProduct();
		GameScene.Wait(0.1f);
		tables.ChangeProduct(1);
		Assert.Equal(6000, tables.totalGold);
		GameScene.NoErrors();
	}

	[Fact]
	public void TooLittleGoldChangesNothing()
	{
		GameScene.Load();
		TableController tables = OpenFourTables(1e7);
		tables.OnDialogProduction(4);
		tables.UpgradeMax();
		// With 1e7 gold, the max upgrade button for table 4 is disabled.
		Assert.False(tables.btnUpgrades.interactable);
		tables.BtnLevelUp();
		tables.ButtonOpenTable(5);
		tables.ChangeProduct(5);

		// The level up, table 5 and product 5 are all refused: level stays 1, there are five
		// tables and one product, and the 1e7 gold is kept.
		Assert.Equal(1, tables.levelTable[4]);
		Assert.Equal(5, tables.numberTable);
		Assert.Equal(1, TableController.totalProductActive);
		Assert.Equal(1e7, tables.totalGold);
		GameScene.NoErrors();
	}
}
