/*
 * Checks the production chain through the table controller: the gold it yields, which tables route
 * output on and warn, and the idle cash. Each test loads the game scene and acts through the same
 * calls the buttons make. It advances time with GameScene.Wait and ends with GameScene.NoErrors.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProductionTests
{
	// The player picks a product for a table in the workstation dialog: open it, then (a frame later) the chooser.
	static void SetProduct(TableController tables, int table, int product)
	{
		tables.OnDialogProduction(table);
		tables.OnDialogChangeProduct();
		GameScene.Wait(0.1f);
		tables.ChangeProduct(product);
		tables.OffDialogChangeProduct();
	}

	static PointTable Table(int i)
	{
		// The PointTable of the i-th game table holds the routing flag and the warning objects
		// checked below.
		return GameController.gameCtrl.tables[i].GetComponent<PointTable>();
	}

	[Fact]
	public void FlourReachesTableZeroAndGoldComesBackFromTheMarket()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		TableController tables = GameScene.Find<TableController>();
		Assert.Equal(4, Tutorial1.tutorial.tuto);
		// After the first steps the warehouse capacity is split exactly between productStore and
		// capa.
		Assert.Equal(WareHouseController._wh.totalCapacity, Char1._ch1.productStore + Char1._ch1.capa);
		Assert.True(tables.tableProduct[0] + tables.tableGold[0] > 0);

		// The first 30 s shows that gold has come in, and the second that it keeps rising.
		GameScene.Wait(30);
		double gold = tables.totalGold;
		Assert.True(gold > 0);
		GameScene.Wait(30);
		Assert.True(tables.totalGold > gold);
		GameObject coins = ObjectPooler.sharedInstance.pooledObjects.First(o => o.tag == "TxtCoinPlusMarket");
		Text label = coins.transform.GetChild(0).GetChild(0).GetComponent<Text>();
		Assert.StartsWith("+", label.text);
		GameScene.NoErrors();
	}

	// Biscuit (A) feeds Brownie (C) and Macaroon (D), Biscotti (B) feeds Macaroon: the D table, served after the C table,
	// gets both inputs and bakes.
	[Fact]
	public void MacaroonTableGetsBiscuitAndBiscottiAndBakes()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		// This much gold means no table opening or product purchase below is refused.
		tables.totalGold = 1e14;
		for (int n = 1; n <= 3; n++)
			tables.ButtonOpenTable(n);
		GameScene.Wait(1);
		for (int n = 0; n < 4; n++)
			SetProduct(tables, n, 4 + n);
		Assert.Equal(new[] { 4, 5, 6, 7 }, tables.setProduct.Take(4));
		Assert.True(Table(0).isCheckOutProduct && Table(1).isCheckOutProduct);

		// Waits in 1 s steps, at most 60 of them, and stops once table 3 has sold anything.
		for (int s = 0; s < 60 && tables.tableGold[3] == 0; s++)
			GameScene.Wait(1);
		Assert.True(tables.tableGold[3] >= tables.sellForProduct[7]);
		GameScene.NoErrors();
	}

	[Fact]
	public void RoutingFeedsLaterTablesAndWarnsOfMissingInputs()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		tables.totalGold = 1e9;
		tables.ButtonOpenTable(1);
		tables.ButtonOpenTable(2);
		GameScene.Wait(1);

		SetProduct(tables, 1, 3);
		Assert.False(Table(0).isCheckOutProduct);
		Assert.False(Table(1).warningLeft.activeSelf);
		Assert.True(Table(1).warningRight.activeSelf);

		// Table 0 now sends its output on, so its gold shows in the left label and the right one
		// reads "0".
		SetProduct(tables, 2, 2);
		Assert.True(Table(0).isCheckOutProduct);
		Assert.False(Table(2).warningLeft.activeSelf);
		GameScene.Wait(10);
		Assert.True(tables.tableGold[0] > 0);
		Assert.Equal(Utilities.ConvertCash(tables.tableGold[0]), tables.txtTableGoldLeft[0].text);
		Assert.Equal("0", tables.txtTableGoldRight[0].text);

		// Putting table 0 on product 1 stops the routing, so tables 1 and 2 now warn of a missing
		// left input.
		SetProduct(tables, 0, 1);
		Assert.False(Table(0).isCheckOutProduct);
		Assert.True(Table(2).warningLeft.activeSelf);
		Assert.True(Table(1).warningLeft.activeSelf);
		Assert.False(Table(1).warningRight.activeSelf);
		GameScene.NoErrors();
	}

	[Fact]
	public void IdleCashIsTheSmallestRateTimesAFifth()
	{
		GameScene.Load();
		GameController game = GameScene.Find<GameController>();
		TableController tables = GameScene.Find<TableController>();
		double warehouse = WareHouseController._wh.totalResourceTransport;
		Assert.True(warehouse < tables.originalProduces[0] * tables.sellForProduct[0]);
		// Idle cash is the warehouse rate times 0.2f. The compare is exact, so the expected value
		// uses the same float factor.
		Assert.Equal(warehouse * 0.2f, game.idleCash);
		Assert.Equal(Utilities.ConvertCash(game.idleCash) + "/min", game.txtIdleCash.text);

		tables.totalGold = 1e6;
		SetProduct(tables, 0, 2);
		Assert.Equal(0, game.idleCash);
		Assert.Equal("0/min", game.txtIdleCash.text);
		GameScene.NoErrors();
	}
}
