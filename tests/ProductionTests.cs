using Xunit;

public class ProductionTests
{
	[Fact]
	public void FlourReachesTableZeroAndGoldComesBackFromTheMarket()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		GameScene.Wait(60);

		TableController tables = GameScene.Find<TableController>();
		Assert.Equal(4, Tutorial1.tutorial.tuto);
		Assert.True(tables.totalGold > 0);
		Assert.Equal(Utilities.ConvertCash(tables.totalGold), tables.txtTotalGold.text);
		GameScene.NoErrors();
	}
}
