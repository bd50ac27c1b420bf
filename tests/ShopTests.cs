/*
 * Checks the shop and timed rewards: the ad boost, free diamonds, gold bought with diamonds, store
 * purchases and offline earnings. Timers are set by writing a moment into DateTimeUtils under a
 * key, so a test can end or shorten them without waiting. The game reads a timer as the seconds
 * left until its moment. ComeBackAfter relies on this, and on pausing setting the offline timer
 * twelve hours ahead.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The shop, the boost, the free diamonds, gold for diamonds, diamond purchases and the offline earnings.
public class ShopTests
{
	static void SetTimer(string key, double seconds)
	{
		// Stores now plus seconds under the key. A negative value makes the timer already over.
		DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(seconds), key);
	}

	static bool Shown(string tag)
	{
		return ObjectPooler.sharedInstance.pooledObjects.Any(o => o.tag == tag && o.activeSelf);
	}

	// Leaves the game (quit saves everything), comes back `away` seconds later: the GamePlay scene again, prefs kept.
	static GameController ComeBackAfter(double away)
	{
		EngineHost.Quit();
		// The offline timer is set to run out in 12 h minus away, so the game reads away seconds
		// as elapsed: 600 s leaves 42600 s to run.
		SetTimer("timeOffline", 12 * 60 * 60 - away);
		EngineHost.LoadScene(Scenes.GamePlay);
		GameScene.Wait(1);
		return GameScene.Find<GameController>();
	}

	[Fact]
	public void BoostByAdDoublesIncomeThenWalkingThenWorkingUpToSixHoursAndEnds()
	{
		GameScene.Load();
		GameController game = GameScene.Find<GameController>();
		game.OndialogBoost();
		BoostContrl boost = GameScene.Find<BoostContrl>();

		boost.CheckLoadBoost();
		GameScene.Wait(0.1f);
		// The tuples hold the income, speed and walking boosts. The first ad doubles income and
		// starts a two-hour timer.
		Assert.Equal((2, 1.0, 0), (game.incomeBoost, game.speedBoost, game.wolkingBoost));
		Assert.StartsWith("01:59:5", boost.txtTimeBoost.text);
		boost.CheckLoadBoost();
		GameScene.Wait(0.1f);
		// The second ad doubles speed.
		Assert.Equal((2, 2.0, 0), (game.incomeBoost, game.speedBoost, game.wolkingBoost));
		boost.CheckLoadBoost();
		boost.CheckLoadBoost();
		GameScene.Wait(0.1f);
		// The third and fourth ads turn on walking and bring the timer to six hours, which is
		// 21600 s on the slider.
		Assert.Equal((2, 2.0, 1), (game.incomeBoost, game.speedBoost, game.wolkingBoost));
		Assert.StartsWith("05:59:5", boost.txtTimeBoost.text);
		Assert.InRange(boost.slBoost.value, 21590, 21600);
		// Each of the four calls counts as one watched ad.
		Assert.Equal(4, TrackingForm.instance.AdsBoostCount);

		// Out while all three run (the dialog closed meanwhile): every boost ends and its button is back.
		SetTimer("timeBoost", -1);
		GameScene.Wait(0.1f);
		Assert.Equal((1, 1.0, 0), (game.incomeBoost, game.speedBoost, game.wolkingBoost));
		Assert.True(boost.walkingSpeedOn.activeSelf && boost.wolkingSpeedOn.activeSelf);
		Assert.False(boost.walkingSpeedOff.activeSelf || boost.wolkingSpeedOff.activeSelf);
		Assert.Equal("Inactive", boost.txtTimeBoost.text);
		game.OffdialogBoost();
		Assert.False(game.dialogBoost.activeSelf);
		GameScene.NoErrors();
	}

	[Fact]
	public void FreeDiamondsFiveFreeThenThreeAdsThenLockedUntilTheTimerEnds()
	{
		GameScene.Load();
		GameScene.Find<TableController>().OnDialogShop();
		GameScene.Wait(0.1f);
		IAPpanel iap = GameScene.Find<IAPpanel>();
		GameController game = GameScene.Find<GameController>();

		iap.BtnFreeDiamond();
		// Diamonds start at 200. The free claim adds 5 and starts a four-hour timer, after which
		// the button asks for an ad.
		Assert.Equal(205, game.totalDiamond);
		Assert.Equal("WATCH AD", iap.txtBtnAdShop.text);
		Assert.InRange(DateTimeUtils.GetInstance().GetDurationMinute("timeWatchVideo"), 4 * 3600 - 5, 4 * 3600);
		for (int i = 0; i < 3; i++)
			iap.BtnFreeDiamond();
		GameScene.Wait(0.1f);
		// Three ads add 5 each, taking 205 to 220. With four claims used, the button is disabled.
		Assert.Equal(220, game.totalDiamond);
		Assert.Equal(4, iap.countWatchVideo);
		Assert.Equal("MORE FREE", iap.txtBtnAdShop.text);
		Assert.False(iap.btnWatchVideo.interactable);

		// The 5th claim stays refused after a restart while the timer runs.
		GameScene.Restart();
		GameScene.Find<TableController>().OnDialogShop();
		GameScene.Wait(0.1f);
		iap = GameScene.Find<IAPpanel>();
		// The claim count survives a restart.
		Assert.Equal(4, iap.countWatchVideo);
		Assert.False(iap.btnWatchVideo.interactable);

		SetTimer("timeWatchVideo", -1);
		GameScene.Wait(0.1f);
		// Once the timer is over, the count resets to 0 and the free claim is offered again.
		Assert.Equal(0, iap.countWatchVideo);
		Assert.Equal("FREE", iap.txtBtnAdShop.text);
		Assert.True(iap.btnWatchVideo.interactable);
		GameScene.NoErrors();
	}

	[Fact]
	public void GoldForDiamondsSpendsThemForGoldOfTheIdleCash()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		GameController game = GameScene.Find<GameController>();
		tables.OnDialogShop();
		GameScene.Wait(0.1f);
		IAPpanel iap = GameScene.Find<IAPpanel>();
		double gold = tables.totalGold;

		GameScene.Find<BouderIAP>().BtnBuy(0);
		// Option 0 costs 150 of the 200 diamonds, leaving 50, and gives 450 times the idle cash in
		// gold.
		Assert.Equal("Do you want to use 150?", iap.txtTileBuy.text);
		Assert.True(iap.confirmPanel.activeSelf);
		iap.BtnConFirm();
		Assert.False(iap.confirmPanel.activeSelf);
		Assert.Equal(50, game.totalDiamond);
		Assert.True(game.idleCash > 0);
		Assert.Equal(gold + 450 * game.idleCash, tables.totalGold, 6);
		GameScene.NoErrors();
	}

	[Fact]
	public void TooFewDiamondsOrBackOnlyCloseTheConfirmation()
	{
		GameScene.Load();
		TableController tables = GameScene.Find<TableController>();
		tables.OnDialogShop();
		GameScene.Wait(0.1f);
		IAPpanel iap = GameScene.Find<IAPpanel>();
		double gold = tables.totalGold;

		GameScene.Find<BouderIAP>().BtnBuy(2);
		// Option 2 costs more than the 200 diamonds held, so confirming it does nothing. Back
		// closes option 1 without a purchase.
		iap.BtnConFirm();
		GameScene.Find<BouderIAP>().BtnBuy(1);
		iap.BtnBackComFirm();
		Assert.False(iap.confirmPanel.activeSelf);
		Assert.Equal(200, GameScene.Find<GameController>().totalDiamond);
		Assert.Equal(gold, tables.totalGold);
	}

	[Fact]
	public void BuyDiamondsCreditsOnlyWhatTheStorePaidFor()
	{
		GameScene.Load();
		GameScene.Find<TableController>().OnDialogShop();
		IAPpanel iap = GameScene.Find<IAPpanel>();
		GameController game = GameScene.Find<GameController>();

		iap.BuyDiamond(0);
		// Before the store accepts payments, a purchase adds nothing.
		Assert.Equal(200, game.totalDiamond);
		Purchaser.instance.AcceptPayments();
		iap.BuyDiamond(1);
		iap.BuyDiamond(5);
		// After that, option 1 gives 650 diamonds and option 5 gives 20000.
		Assert.Equal(200 + 650 + 20000, game.totalDiamond);
		GameScene.NoErrors();
	}

	[Fact]
	public void ShopDialogLocksTheMenuAndTheCamera()
	{
		GameScene.Load();
		GameController game = GameScene.Find<GameController>();
		TableController tables = GameScene.Find<TableController>();
		tables.OnDialogShop();
		Assert.True(tables.dialogShop.activeSelf);
		Assert.False(game.btnShop.interactable || game.btnBoost.interactable || game.btnSetting.interactable);
		// Opening the shop disables the menu buttons and sets the camera drag speed to 0. Closing
		// it restores 3.
		Assert.Equal(0, DragCameraControll.camera.dragSpeed);

		tables.OffDialogShop();
		Assert.False(tables.dialogShop.activeSelf);
		Assert.True(game.btnShop.interactable && game.btnBoost.interactable && game.btnSetting.interactable);
		Assert.Equal(3, DragCameraControll.camera.dragSpeed);
		GameScene.NoErrors();
	}

	[Fact]
	public void OfflineEarningsShowTheTimeAwayAndItsGoldAndPausingSchedulesNotifications()
	{
		GameScene.Load();
		GameController game = ComeBackAfter(600);
		TableController tables = GameScene.Find<TableController>();
		Assert.True(game.dialogGoldOffline.activeSelf);
		Assert.InRange(game.totalTimeOff, 599, 603);
		Assert.Equal(game.totalTimeOff, game.timeOffline.value);
		Assert.True(game.idleCash > 0);
		// Offline gold is the minutes away times idle cash: 600 s is 10 min, so 10 × idleCash.
		Assert.Equal(game.totalTimeOff / 60 * game.idleCash, game.goldOff, 6);
		Assert.Equal(Utilities.ConvertCash(game.goldOff), game.txtGoldOff.text);
		Assert.Equal("00:10:0", game.txtTimeOff.text.Substring(0, 7));
		// The focus message that follows the start (as in Unity) finds the absence already paid.
		EngineHost.Focus(true);
		Assert.InRange(game.totalTimeOff, 599, 603);
		double gold = tables.totalGold;

		game.OffDialogGoldOff();
		Assert.False(game.dialogGoldOffline.activeSelf);
		// Closing the dialog pays goldOff once and frees the camera.
		Assert.Equal(gold + game.goldOff, tables.totalGold, 6);
		Assert.Equal(3, DragCameraControll.camera.dragSpeed);

		SetTimer("timeWatchVideo", 1000);
		EngineHost.Pause(true);
		// Pausing sets the offline timer twelve hours ahead, 43200 s.
		Assert.InRange(DateTimeUtils.GetInstance().GetDurationMinute("timeOffline"), 43190, 43200);
		Assert.Equal(2, Mynotification.GetInstance().scheduled.Count);
		Assert.StartsWith("Offline Storage is full:", Mynotification.GetInstance().scheduled[0]);
		// The second notification is split on '|': the message sits at index 1 and its delay at
		// index 2, taken from the 1000 s watch-video timer.
		string[] diamonds = Mynotification.GetInstance().scheduled[1].Split('|');
		Assert.Equal("Free Diamond is now avaiable to claim!", diamonds[1]);
		Assert.InRange(int.Parse(diamonds[2]), 995, 1000);
		GameScene.NoErrors();
	}

	[Fact]
	public void OfflineEarningsNeedAMinuteAwayStopAtTwelveHoursAndDoubleByAd()
	{
		GameScene.Load();
		// 30 s away is under a minute, so no dialog opens.
		Assert.False(ComeBackAfter(30).dialogGoldOffline.activeSelf);
		GameScene.PassFirstSteps();
		GameController game = ComeBackAfter(13 * 60 * 60);
		// 13 h away is capped at 12 h, which is 43200 s.
		Assert.Equal(12 * 60 * 60, game.totalTimeOff);
		Assert.True(game.dialogGoldOffline.activeSelf);

		TableController tables = GameScene.Find<TableController>();
		double gold = tables.totalGold;
		AdManager.videoLoaded = false;
		// With no video loaded, the doubled reward only shows the not-ready label.
		game.CheckLoadX2Gold();
		Assert.True(Shown("TxtNotAd"));
		Assert.Equal(gold, tables.totalGold);
		AdManager.videoLoaded = true;
		game.CheckLoadX2Gold();
		// With a video loaded, it pays twice goldOff and closes the dialog.
		Assert.Equal(gold + 2 * game.goldOff, tables.totalGold, 6);
		Assert.False(game.dialogGoldOffline.activeSelf);
		GameScene.NoErrors();
	}

	[Fact]
	public void WithNoAdReadyBoostAndFreeDiamondsShowTheLabelAndChangeNothing()
	{
		GameScene.Load();
		GameController game = GameScene.Find<GameController>();
		TableController tables = GameScene.Find<TableController>();
		AdManager.videoLoaded = false;
		game.OndialogBoost();
		GameScene.Find<BoostContrl>().CheckLoadBoost();
		Assert.True(Shown("TxtNotAd"));
		Assert.Equal((1, 1.0, 0), (game.incomeBoost, game.speedBoost, game.wolkingBoost));
		// The boost timer was never started.
		Assert.True(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 0);
		game.OffdialogBoost();

		tables.OnDialogShop();
		IAPpanel iap = GameScene.Find<IAPpanel>();
		iap.BtnFreeDiamond();
		iap.BtnFreeDiamond();
		// The first claim needs no ad and pays 5. The second needs one, so the count stays 1.
		Assert.Equal(205, game.totalDiamond);
		Assert.Equal(1, iap.countWatchVideo);
		GameScene.NoErrors();
	}
}
