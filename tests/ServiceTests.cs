/*
 * Checks the services around the game: labels refreshed from the controllers, number and time
 * formatting, and the camera's drag, bounds and jumps. It also covers the loading and menu scenes,
 * the object pool and pooled effects. The helpers simulate input through EngineHost and query
 * ObjectPooler's list. Every pooled object lives in that list whether active or not, so tests can
 * count and reuse them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// HUD and labels, number formatting, camera, loading and menu, object pool, effects.
public class ServiceTests
{
	// Held past pressedTime, then dragged from one height of the screen to another and let go.
	static void Drag(float fromY, float toY)
	{
		// The 0.2 s wait between press and drag makes this a held drag, and the 1 s afterwards
		// lets the camera settle before release.
		EngineHost.Mouse("down", 540, fromY);
		GameScene.Wait(0.2f);
		EngineHost.Mouse("drag", 540, toY);
		GameScene.Wait(1);
		EngineHost.Mouse("up", 540, toY);
		GameScene.Wait(0.1f);
	}

	static List<GameObject> Pooled(string tag)
	{
		return ObjectPooler.sharedInstance.pooledObjects.Where(p => p.tag == tag).ToList();
	}

	static List<T> Active<T>() where T : Component
	{
		return ObjectPooler.sharedInstance.pooledObjects.Where(p => p.activeSelf && p.GetComponent<T>() != null).Select(p => p.GetComponent<T>()).ToList();
	}

	[Fact]
	public void HudAndTableLabelsShowTheCurrentValuesEachFrame()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		GameScene.Wait(7);
		Assert.True(tables.tableGold[0] > 0 && tables.tableProduct[0] > 0);
		// By default table 0's gold shows in the right label and the left one reads "0".
		Assert.Equal(Utilities.ConvertCash(tables.tableGold[0]), tables.txtTableGoldRight[0].text);
		Assert.Equal("0", tables.txtTableGoldLeft[0].text);
		Assert.Equal(Utilities.ConvertCash(tables.tableProduct[0]), tables.txtTableProduct[0].text);

		tables.totalGold = 100000;
		game.totalDiamond = 1234;
		tables.ButtonOpenTable(1);
		GameScene.Wait(10);
		Assert.Equal(Utilities.ConvertCash(tables.tableGold[1]), tables.txtTableGoldRight[1].text);
		Assert.Equal(Utilities.ConvertCash(tables.totalGold), tables.txtTotalGold.text);
		Assert.Equal("1.23K", game.txtDiamond.text);
		GameScene.NoErrors();
	}

	[Fact]
	public void NumbersAreFormattedWithTheScenesSuffixes()
	{
		GameScene.Load();
		// 4.15e45 reads 4.15ak and 2e52 reads 20000al, so al stands for 1e48 here and the figure
		// in front of it is not held under 1000.
		string[] cash = { "2", "1.23K", "123K", "4.15ak", "20000al" };
		double[] values = { 2.5, 1234, 123456, 4.15e45, 2e52 };
		Assert.Equal(cash, values.Select(Utilities.ConvertCash).ToArray());
		Assert.Equal("0.46", Utilities.ConvertCashChooseProduct(0.456));
		Assert.Equal("1.23K", Utilities.ConvertCashChooseProduct(1234));
		// Zero parts are left out, and from an hour on seconds are dropped: 3661 s reads 1h1m.
		Assert.Equal(new[] { "59s", "1m", "1m1s", "1h", "1h1m" },
			new[] { 59, 60, 61, 3600, 3661 }.Select(Utilities.ConvertTime).ToArray());
	}

	[Fact]
	public void TheCameraDragsWithinItsBoundsJumpsAndShowsTheClick()
	{
		GameScene.Load();
		DragCameraControll drag = GameScene.Find<DragCameraControll>();
		Transform bodyCamera = GameScene.Find<DragCamera>().transform;

		// Held past pressedTime and dragged up: the camera goes down the tables; the Rigidbody2D camera too.
		Drag(960, 1400);
		// Moving the pointer 440 pixels up puts the camera between -2.5 and -2.
		Assert.InRange(drag.transform.position.y, -2.5f, -2f);
		Assert.InRange(bodyCamera.position.y, -11.3f, -0.5f);

		// Dragged down far: stops at the top bound.
		Drag(1800, 0);
		Assert.Equal(0, drag.transform.position.y, 2);

		// A dialog stops the drag.
		GameScene.Find<TableController>().OnDialogChangeProduct();
		Drag(960, 1400);
		Assert.Equal(0, drag.transform.position.y, 2);

		drag.BtnMoveCam(1);
		GameScene.Wait(1);
		// Button 1 jumps one table spacing down, and button 0 jumps back to the start position
		// with z -10.
		Assert.Equal(-Scenes.TableSpacing, drag.transform.position.y, 2);
		drag.BtnMoveCam(0);
		GameScene.Wait(1);
		Assert.Equal(new Vector3(0, 0, -10), drag.transform.position);
		Assert.False(drag.isCheckBtn);

		EngineHost.Mouse("down", 270, 480);
		drag.SpawnClick();
		GameObject click = Pooled("ClickEff").Single();
		Assert.True(click.activeSelf);
		// The click effect appears at the world point under screen (270, 480), with z 0.
		Assert.Equal(new Vector3(-1.40625f, -2.5f, 0), click.transform.position);
		GameScene.NoErrors();
	}

	[Fact]
	public void TheLoadingSceneAndTheMenuOpenGamePlay()
	{
		EngineHost.Reset();
		Scenes.Register();
		EngineHost.LoadScene(Scenes.Loading);
		GameScene.Wait(1);
		// After 1 s the loading slider is about full, yet the scene changes only between 3.4 s and
		// 3.6 s.
		Assert.InRange(GameScene.Find<LoadingSecene>().slLoading.value, 0.95f, 1.05f);
		GameScene.Wait(2.4f);
		Assert.Equal(Scenes.Loading, EngineHost.sceneName);
		GameScene.Wait(0.2f);
		Assert.Equal(Scenes.GamePlay, EngineHost.sceneName);

		EngineHost.LoadScene(Scenes.Menu);
		MenuController menu = GameScene.Find<MenuController>();
		menu.LoadSecene();
		Assert.True(menu.loadPanel.activeSelf);
		GameScene.Wait(0.02f);
		Assert.Equal(Scenes.GamePlay, EngineHost.sceneName);
		GameScene.NoErrors();
	}

	[Fact]
	public void ThePoolReusesGrowsAndParents()
	{
		GameScene.Load();
		DragCameraControll drag = GameScene.Find<DragCameraControll>();
		drag.SpawnClick();
		drag.SpawnClick();
		List<GameObject> clicks = Pooled("ClickEff");
		// Two spawns with no free object make two objects, and both sit under the pooler's
		// transform.
		Assert.Equal(2, clicks.Count);
		Assert.All(clicks, c => Assert.True(c.activeSelf));
		Assert.All(clicks, c => Assert.Same(ObjectPooler.sharedInstance.transform, c.transform.parent));

		GameScene.Wait(1.1f);
		Assert.All(clicks, c => Assert.False(c.activeSelf));
		drag.SpawnClick();
		// After 1.1 s both have hidden, so a third spawn reuses one and the list is unchanged.
		Assert.Equal(clicks, Pooled("ClickEff"));

		Transform table = GameScene.Find<Table1>().transform;
		// A parent passed to GetPooledObject replaces the pooler as parent, and an unknown tag
		// gives null.
		Assert.Same(table, ObjectPooler.sharedInstance.GetPooledObject("Stone", table).transform.parent);
		Assert.Null(ObjectPooler.sharedInstance.GetPooledObject("NoSuchTag"));

		// An item that does not grow has its amount made at the start, and only that.
		EngineHost.LoadScene(Scenes.GamePlay);
		// These settings change before the first wait, so the new scene builds this pool with one
		// object and no growth.
		ObjectPooler.ObjectPoolItem item = ObjectPooler.sharedInstance.itemsToPool.Find(i => i.objectToPool.tag == "TxtNotAd");
		item.shouldExpand = false;
		item.amountToPool = 1;
		GameScene.Wait(0.1f);
		ObjectPooler.sharedInstance.GetPooledObject("TxtNotAd").SetActive(true);
		// While that one object is active, the next request gets null instead of a new object.
		Assert.Null(ObjectPooler.sharedInstance.GetPooledObject("TxtNotAd"));
		Assert.Single(Pooled("TxtNotAd"));
		GameScene.NoErrors();
	}

	[Fact]
	public void EffectsDriftFollowTheirOwnerAndHide()
	{
		GameScene.Load();
		GameScene.PassFirstSteps();
		GameScene.Wait(3);
		// The carrier's goods ride above it, and hide when it climbs back into them.
		List<OutPutMaterial> outputs = Active<OutPutMaterial>();
		Assert.NotEmpty(outputs);
		foreach (OutPutMaterial o in outputs)
		{
			Assert.Equal("Char2", o.outPutMaterial.tag);
			// Each output sits within 0.5 of its owner's position plus (0.1, 0.5, 0).
			Assert.True(Vector3.Distance(o.outPutMaterial.transform.position + new Vector3(0.1f, 0.5f, 0), o.transform.position) < 0.5f);
		}

		GameScene.Wait(4);
		Assert.All(outputs, o => Assert.False(o.gameObject.activeSelf));
		Assert.Equal("BoxRightAnim", GameScene.Find<BasketAnimator>().allAnim.currentState);
		Transform pie = Active<AllPie>().First().transform, flour = Active<ProductController>().First().transform;
		Vector3 pie0 = pie.position, flour0 = flour.position;
		GameScene.Wait(0.1f);
		// In 0.1 s the pie moves left and up, and the flour moves right and down.
		Assert.True(pie.position.x < pie0.x && pie.position.y > pie0.y);
		Assert.True(flour.position.x > flour0.x && flour.position.y < flour0.y);

		GameScene.Wait(1.5f);
		GameObject coinText = Pooled("TxtCoinPlusMarket").Single();
		Assert.True(coinText.activeSelf);
		GameScene.Wait(1);
		Assert.False(coinText.activeSelf);
		GameScene.NoErrors();
	}
}
