/*
 * Holds the core game state: the diamond total, the idle cash earned per minute, the boost
 * multipliers, and the main menu buttons and dialogs, all reached through a lazily found static
 * singleton. Awake loads the shared JSON save and the tutorial step. Start then computes idle cash
 * after 0.6 seconds, offers offline gold and sets the boost tier from the "timeBoost" timer.
 * Timers are end times kept by DateTimeUtils under string keys. "timeOffline" is pushed 12 hours
 * ahead on pause, focus loss and quit, so the part of those 12 hours used up by the time the
 * player returns is the time away. Update redraws the diamonds and the guest-fever countdown every
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public Button btnSetting, btnShop, btnBoost, btnMap, btnPlusShop;
    public Transform pointInssText, pointInssBus;
    public List<GameObject> char1;
    /// <summary>
    /// Tables counted by IdleCash. Position i also indexes TableController.originalProduces, so the
    /// order of this list matters.
    /// </summary>
    public List<GameObject> tablesUnlock;
    public List<GameObject> tables;
    /// <summary>
    /// Filled by TypesTable from active tables. Several typeProduct values share one list, for
    /// example 0 and 1 both go to tablesType1.
    /// </summary>
    public List<GameObject> tablesType1;
    public List<GameObject> tablesType2;
    public List<GameObject> tablesType3;
    public List<GameObject> tablesType4;
    public List<GameObject> tablesType5;
    public List<GameObject> tablesType6;
    public List<GameObject> tablesType7;
    public List<GameObject> tablesType8;
    public List<GameObject> tablesType9;
    public List<GameObject> tablesType10;
    public List<GameObject> tablesType11;
    public List<GameObject> tablesType12;
    public List<GameObject> tablesType13;
    public List<GameObject> tablesType14;
    public List<GameObject> tablesType15;
    public List<GameObject> tablesType16;
    public List<GameObject> tablesType17;
    public List<GameObject> tablesType18;
    public bool isOpenTable;
    public GameObject dialogSetting;
    public GameObject dialogBoost;
    public IAPpanel iapPanel;
    /// <summary>
    /// Gold earned per minute, shown with "/min". It is set by IdleCash and drives both offline
    /// gold and the shop's gold packs.
    /// </summary>
    public double idleCash;
    public Text txtIdleCash;
    public double totalDiamond = 0;
    public Text txtDiamond;
    /// <summary>
    /// Boost multipliers chosen by CheckOneBoost. Awake sets speed and income back to 1 first.
    /// </summary>
    public double speedBoost = 1;
    public int incomeBoost = 1;
    public int wolkingBoost = 0;
    public GameObject arrowWarningAll;
    public Slider timeOffline;
    public Text txtTimeOff, txtGoldOff;
    public GameObject dialogGoldOffline;
    [HideInInspector]
    public float totalTimeOff;
    [HideInInspector]
    public double goldOff;
    public Transform targetGold;
    [HideInInspector]
    public float timeActiveGuest;
    public Text txtTimeActiveGuests;
    public Button btnActiveGuests;
    //rate
    public bool activeRate, checkRate;
    public GameObject ratePanel;
    Data myData = new Data();
    private static GameController _ctrl;
    /// <summary>
    /// Lazy singleton: the first read finds the component with FindObjectOfType and caches it.
    /// </summary>
    public static GameController gameCtrl
    {
        get
        {
            if (_ctrl == null)
            {
                _ctrl = FindObjectOfType<GameController>();
            }
            return _ctrl;
        }
    }

    void Awake()
    {
        speedBoost = 1;
        incomeBoost = 1;

        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            // Saved values replace the inspector defaults only when a save exists.
            totalDiamond = myData.totalDiamond;
            Tutorial1.tutorial.tuto = myData.tuTorial;
            idleCash = myData.idleCash;
            checkRate = myData.checkRate;
            activeRate = myData.activeRate;
        }
        // The first table is added on every load, so IdleCash always has at least one table to
        // rate.
        tablesUnlock.Add(tables[0]);
        if (Tutorial1.tutorial.tuto >= 14)
        {
            btnPlusShop.gameObject.SetActive(true);
        }
        // A tutorial step of 1 or less starts the player at 200 diamonds, even if a saved total
        // was just loaded.
        if (Tutorial1.tutorial.tuto <= 1)
        {
            totalDiamond = 200;
        }

        // If no fever time is left and the button is usable, the label reads FEVER.
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests") <= 0 && btnActiveGuests.interactable == true)
        {
            txtTimeActiveGuests.text = "FEVER";
        }
        //Bat buff cho nguoi ngoi
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests") > 0)
        {
            btnActiveGuests.interactable = false;
            DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests");
            DateTimeUtils.GetInstance().GetStringDateTime(DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests"));
            txtTimeActiveGuests.text = DateTimeUtils.GetInstance().GetStringDateTime(DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests"));
        }

    }
    void Start()
    {
        // The idle cash coroutine is started before GoldOffTime, but its value only changes 0.6
        // seconds later. Until then the offline gold uses the idleCash loaded in Awake.
        StartCoroutine(DellayIdleCash());
        GoldOffTime();
        CheckOneBoost();
    }
    /// <summary>
    /// Picks a tier from the remaining "timeBoost" time. Up to 7200 doubles income. Above 7200 and
    /// up to 14400 also doubles speed. Above 14400 and up to 21600 also sets wolkingBoost to 1.
    /// Example: 10,000 left gives income 2, speed 2 and walking 0. Zero or above 21600 matches no
    /// tier, and the fields keep their current values.
    /// </summary>
    public void CheckOneBoost()
    {
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 0)
        {
            DateTimeUtils.GetInstance().GetDurationMinute("timeBoost");
            DateTimeUtils.GetInstance().GetStringDateTime(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost"));
        }
        //boost 1
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 0 && DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 7200)
        {
            incomeBoost = 2;
            speedBoost = 1;
            wolkingBoost = 0;
        }
        //boost 2
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 7200 && DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 14400)
        {
            incomeBoost = 2;
            speedBoost = 2;
            wolkingBoost = 0;
        }
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 14400 && DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 21600)
        {
            incomeBoost = 2;
            speedBoost = 2;
            wolkingBoost = 1;
        }
    }
    /// <summary>
    /// Takes r, the remaining "timeOffline" time, and computes time away as 43,200 − r. It pays
    /// only if that is more than 60. Example: r = 39,600 means 3,600 seconds away; with idleCash at
    /// 50, goldOff = 3,600 / 60 × 50 = 3,000. An expired timer pays the full 12 hours, as long as
    /// the tutorial step is at least 1. Both branches freeze camera dragging until the dialog
    /// closes.
    /// </summary>
    public void GoldOffTime()
    {
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeOffline") > 0 && (12 * 60 * 60) - DateTimeUtils.GetInstance().GetDurationMinute("timeOffline") > 60)
        {
            DragCameraControll.camera.dragSpeed = 0f;
            totalTimeOff = (12 * 60 * 60) - DateTimeUtils.GetInstance().GetDurationMinute("timeOffline");
            // Dividing seconds by 60 gives minutes, which matches the per-minute idleCash.
            goldOff = totalTimeOff / 60 * idleCash;
            timeOffline.value = totalTimeOff;
            // Sets the timer again right away, so calling this twice does not pay the same absence
            // twice.
            DateTimeUtils.GetInstance().PutDateTime(System.DateTime.Now.AddSeconds((12 * 60 * 60)), "timeOffline");
            txtTimeOff.text = "" + DateTimeUtils.GetInstance().GetStringDateTime(totalTimeOff);
            txtGoldOff.text = "" + Utilities.ConvertCash(goldOff);
            dialogGoldOffline.SetActive(true);
        }
        else if (Tutorial1.tutorial.tuto >= 1 && DateTimeUtils.GetInstance().GetDurationMinute("timeOffline") <= 0)
        {
            DragCameraControll.camera.dragSpeed = 0f;
            totalTimeOff = (12 * 60 * 60);
            goldOff = totalTimeOff / 60 * idleCash;
            timeOffline.value = totalTimeOff;
            DateTimeUtils.GetInstance().PutDateTime(System.DateTime.Now.AddSeconds((12 * 60 * 60)), "timeOffline");
            txtTimeOff.text = "" + DateTimeUtils.GetInstance().GetStringDateTime(totalTimeOff);
            txtGoldOff.text = "" + Utilities.ConvertCash(goldOff);
            dialogGoldOffline.SetActive(true);
        }

    }
    void Update()
    {
        // Redrawn every frame, so any change to totalDiamond shows up at once.
        txtDiamond.text = "" + Utilities.ConvertCash(totalDiamond);
        TimeActiveGuests();
    }

    public void RatePanel()
    {
        StartCoroutine(DellayRateLink());
    }
    /// <summary>
    /// Shows the rate panel one second later, but only if both flags are false and at least one
    /// warehouse import is unlocked. Otherwise the coroutine ends at once.
    /// </summary>
    IEnumerator DellayRateLink()
    {
        if (checkRate == false)
        {
            if (WareHouseController.wareHouse.totalImportsUnlock >= 1)
            {
                if (activeRate == false)
                {
                    yield return new WaitForSeconds(1);
                    ratePanel.SetActive(true);
                    DragCameraControll.camera.dragSpeed = 0f;
                }

            }
        }
    }
    /// <summary>
    /// Runs every frame. It shows the countdown while fever is active. When fever ends it shows
    /// FEVER again and turns the button back on, and the interactable check makes that happen only
    /// once.
    /// </summary>
    public void TimeActiveGuests()
    {
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests") > 0)
        {
            txtTimeActiveGuests.text = DateTimeUtils.GetInstance().GetStringDateTime(DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests"));
        }
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeActiveGuests") <= 0 && btnActiveGuests.interactable == false)
        {
            txtTimeActiveGuests.text = "FEVER";
            btnActiveGuests.interactable = true;
        }
    }
    //Btn
    public void BtnActiveGuests()
    {
        // Starts a 600-second guest fever: it resets the map's guest count, sets the timer,
        // disables the button until TimeActiveGuests turns it back on, and spawns the bus.
        MarketSpine.marketSp.countGuest = 0; //reset so khach tren map
        DateTimeUtils.GetInstance().PutDateTime(System.DateTime.Now.AddSeconds((10 * 60)), "timeActiveGuests");
        btnActiveGuests.interactable = false;
        InssBus();
        if (TableController.table.glowButton.activeSelf == true)
        {
            TableController.table.glowButton.SetActive(false);
        }

    }
    public void InssBus()
    {
        GameObject eff = ObjectPooler.sharedInstance.GetPooledObject("Bus");
        // The bus appears 10 units to the right of pointInssBus, at z 0.
        eff.transform.position = new Vector3(pointInssBus.position.x + 10, pointInssBus.position.y, 0);
        eff.SetActive(true);
    }

    /// <summary>
    /// Close button of the offline dialog. It pays goldOff once, plays the coin effect and restores
    /// a drag speed of 3.
    /// </summary>
    public void OffDialogGoldOff()
    { //Btn Tap Close
        DragCameraControll.camera.dragSpeed = 3f;
        GameObject eff = ObjectPooler.sharedInstance.GetPooledObject("ParticleCoin");
        eff.transform.position = new Vector3(0, -0.5f, 0);
        eff.SetActive(true);
        TableController.table.totalGold += goldOff;
        SoundManager.sound.PlaySoundUnlockTable();
        dialogGoldOffline.SetActive(false);
    }
    /// <summary>
    /// If an ad is ready, plays a rewarded video that calls BtnRewardx2GoldOff and shows an empty
    /// pooled label. Otherwise a "TxtNotAd" notice appears. The dialog stays open either way, so
    /// the single payout is still available.
    /// </summary>
    public void CheckLoadX2Gold()
    {
        if (AdManager.IsReady())
        {
            AdManager.ShowRewardVideo(BtnRewardx2GoldOff, null, "GoldOff");
            //eff label watch ads
            GameObject labWatch = ObjectPooler.sharedInstance.GetPooledObject("LabWatchAds");
            labWatch.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "";
            labWatch.transform.position = new Vector3(0, 0, 0);
            labWatch.SetActive(true);
        }
        else
        {
            GameObject txtNotAd = ObjectPooler.sharedInstance.GetPooledObject("TxtNotAd");
            txtNotAd.transform.position = new Vector3(pointInssText.position.x, pointInssText.position.y, 0);
            txtNotAd.SetActive(true);
        }
    }
    /// <summary>
    /// Ad reward that pays goldOff twice and closes the dialog itself, so OffDialogGoldOff is not
    /// reached for the same offer. Example: goldOff 3,000 pays 6,000.
    /// </summary>
    public void BtnRewardx2GoldOff()//x2 coin
    {
        SoundManager.sound.PlaySoundRewarded();
        DragCameraControll.camera.dragSpeed = 3f;
        GameObject eff = ObjectPooler.sharedInstance.GetPooledObject("ParticleCoin");
        eff.transform.position = new Vector3(0, -0.5f, 0);
        eff.SetActive(true);
        TableController.table.totalGold += goldOff * 2;
        SoundManager.sound.PlaySoundUnlockTable();

        int ads = TrackingForm.instance.AdsX2GoldOffCount;
        TrackingForm.instance.AdsX2GoldOffCount = ads + 1;
        TrackingForm.instance.TrackAds("AdsGoldOff", ads + 1);
        dialogGoldOffline.SetActive(false);
    }
    public void OnApplicationQuit()
    {
        // On quit, the offline timer is set to 12 hours from now and the game is saved.
        DateTimeUtils.GetInstance().PutDateTime(System.DateTime.Now.AddSeconds(12 * 60 * 60), "timeOffline");
        SaveData.dataSave.Save();
    }
    public void OnApplicationPause(bool pause)
    {
        // On pause, besides setting the timer and saving, two notifications are scheduled: one
        // when the 12 offline hours run out, and one when the free-diamond timer ends. The second
        // delay is the remaining "timeWatchVideo" time cast to int.
        if (pause == true)//touch ra khoi game
        {
            DateTimeUtils.GetInstance().PutDateTime(System.DateTime.Now.AddSeconds(12 * 60 * 60), "timeOffline");
            SaveData.dataSave.Save();
            Mynotification.GetInstance().SendNoti("Offline Storage is full:", "Come back and claim your cash", 12 * 60 * 60, Assets.SimpleAndroidNotifications.Enums.NotificationIcon.Coin);
            Mynotification.GetInstance().SendNoti("Pay check!:", "Free Diamond is now avaiable to claim!", (int)DateTimeUtils.GetInstance().GetDurationMinute("timeWatchVideo"), Assets.SimpleAndroidNotifications.Enums.NotificationIcon.Diamond);
        }
    }
    void OnApplicationFocus(bool hasFocus)
    {
        // Losing focus sets the offline timer and saves. Getting focus back runs GoldOffTime, so
        // the time away is offered.
        if (!hasFocus)
        {
            DateTimeUtils.GetInstance().PutDateTime(System.DateTime.Now.AddSeconds(12 * 60 * 60), "timeOffline");
            SaveData.dataSave.Save();
        }
        else
        {
            GoldOffTime();
        }
    }

    /// <summary>
    /// Clears every group list first, then puts each active table into a list by typeProduct, so
    /// calling this again never adds duplicates. Example: typeProduct 5 goes to tablesType4. Values
    /// outside 0 to 23 are skipped.
    /// </summary>
    public void TypesTable()
    {
        tablesType1.Clear();
        tablesType2.Clear();
        tablesType3.Clear();
        tablesType4.Clear();
        tablesType5.Clear();
        tablesType6.Clear();
        tablesType7.Clear();
        tablesType8.Clear();
        tablesType9.Clear();
        tablesType10.Clear();
        tablesType11.Clear();
        tablesType12.Clear();
        tablesType13.Clear();
        tablesType14.Clear();
        tablesType15.Clear();
        tablesType16.Clear();
        tablesType17.Clear();
        tablesType18.Clear();
        for (int i = 0; i < tables.Count; i++)
        {
            if (tables[i].gameObject.activeSelf == true)
            {
                switch (tables[i].GetComponent<PointTable>().typeProduct)
                {
                    case 0:
                        tablesType1.Add(tables[i]);
                        break;
                    case 1:
                        tablesType1.Add(tables[i]);
                        break;
                    case 2:
                        tablesType2.Add(tables[i]);
                        break;
                    case 3:
                        tablesType3.Add(tables[i]);
                        break;
                    case 4:
                        tablesType4.Add(tables[i]);
                        break;
                    case 5:
                        tablesType4.Add(tables[i]);
                        break;
                    case 6:
                        tablesType5.Add(tables[i]);
                        break;
                    case 7:
                        tablesType6.Add(tables[i]);
                        break;
                    case 8:
                        tablesType7.Add(tables[i]);
                        break;
                    case 9:
                        tablesType7.Add(tables[i]);
                        break;
                    case 10:
                        tablesType8.Add(tables[i]);
                        break;
                    case 11:
                        tablesType9.Add(tables[i]);
                        break;
                    case 12:
                        tablesType10.Add(tables[i]);
                        break;
                    case 13:
                        tablesType10.Add(tables[i]);
                        break;
                    case 14:
                        tablesType11.Add(tables[i]);
                        break;
                    case 15:
                        tablesType12.Add(tables[i]);
                        break;
                    case 16:
                        tablesType13.Add(tables[i]);
                        break;
                    case 17:
                        tablesType13.Add(tables[i]);
                        break;
                    case 18:
                        tablesType14.Add(tables[i]);
                        break;
                    case 19:
                        tablesType15.Add(tables[i]);
                        break;
                    case 20:
                        tablesType16.Add(tables[i]);
                        break;
                    case 21:
                        tablesType16.Add(tables[i]);
                        break;
                    case 22:
                        tablesType17.Add(tables[i]);
                        break;
                    case 23:
                        tablesType18.Add(tables[i]);
                        break;
                }
            }
        }
    }
    IEnumerator DellayIdleCash()
    {
        // Waits 0.6 seconds, then computes idle cash once.
        yield return new WaitForSeconds(0.6f);
        IdleCash();
    }
    /// <summary>
    /// If any of groups 1, 4, 7, 10, 13 or 16 has a table, the rate is the lowest of three values:
    /// warehouse transport, the summed table rate and market transport. idleCash is 20% of that.
    /// Otherwise it is 0.
    /// </summary>
    public void IdleCash()
    {
        if (tablesType1.Count >= 1 || tablesType4.Count >= 1 || tablesType7.Count >= 1 || tablesType10.Count >= 1 || tablesType13.Count >= 1 || tablesType16.Count >= 1)
        {
            double lowestRate = WareHouseController.wareHouse.totalResourceTransport;
            double tablesRate = 0;
            for (int i = 0; i < tablesUnlock.Count; i++)
            {
                // A table counts only when it is not checking out product and neither warning is
                // showing. It adds originalProduces[i] × its sell price raised by the upgrade
                // percent, rounded to 2 decimals. Example: produces 2, sell 10, upgrade 50 gives
                // 10 + 10 × 50 / 100 = 15, so it adds 30.
                if (tablesUnlock[i].GetComponent<PointTable>().isCheckOutProduct == false && tablesUnlock[i].GetComponent<PointTable>().warningLeft.activeSelf == false && tablesUnlock[i].GetComponent<PointTable>().warningRight.activeSelf == false)
                {
                    tablesRate += TableController.table.originalProduces[i] * System.Math.Round(TableController.table.sellForProduct[tablesUnlock[i].GetComponent<PointTable>().typeProduct] + TableController.table.sellForProduct[tablesUnlock[i].GetComponent<PointTable>().typeProduct]
                    * PointTable.table.valueProductUpgrades[tablesUnlock[i].GetComponent<PointTable>().typeProduct] / 100, 2);
                }
            }
            if (tablesRate < lowestRate)
            {
                lowestRate = tablesRate;
            }
            if (MarketController.market.totalResourceTransport < lowestRate)
            {
                lowestRate = MarketController.market.totalResourceTransport;
            }
            // Example: warehouse 100, tables 30 and market 40 give a lowest value of 30, so
            // idleCash = 6.
            idleCash = lowestRate * 0.2f;
        }
        else
        {
            idleCash = 0;
        }
        txtIdleCash.text = Utilities.ConvertCash(idleCash) + "/min";
    }
    /// <summary>
    /// Opening settings stops camera dragging and disables the four menu buttons while the dialog
    /// is open.
    /// </summary>
    public void OnDialogSetting() //opendialog hand
    {//Sound click
        DragCameraControll.camera.dragSpeed = 0f;
        SoundManager.sound.PlayClickButton();
        //Deacctive MenuButtom
        btnSetting.interactable = false;
        btnShop.interactable = false;
        btnBoost.interactable = false;
        btnMap.interactable = false;
        //Active
        dialogSetting.SetActive(true);
    }
    public void OffDialogSetting()
    {//Sound click
        // Closing restores a drag speed of 3 and turns settings, shop and boost back on.
        DragCameraControll.camera.dragSpeed = 3f;
        SoundManager.sound.PlayClickButton();
        //Active 
        btnSetting.interactable = true;
        btnShop.interactable = true;
        btnBoost.interactable = true;
        btnMap.interactable = false;
        //Deacctive
        dialogSetting.SetActive(false);
    }
    public void OndialogBoost()
    {//Sound click
        DragCameraControll.camera.dragSpeed = 0f;
        SoundManager.sound.PlayClickButton();
        // Opening the boost dialog at tutorial step 9 moves it to 10, tracks it and saves.
        if (Tutorial1.tutorial.tuto == 9)
        {
            Tutorial1.tutorial.tuto = 10;
            TrackingForm.instance.CompleteTutorial("FTUE", "Tutorial7");
            Tutorial1.tutorial.SaveAllTutorial();
        }
        //Deacctive MenuButtom
        btnSetting.interactable = false;
        btnShop.interactable = false;
        btnBoost.interactable = false;
        btnMap.interactable = false;
        //Active
        dialogBoost.SetActive(true);
    }
    public void OffdialogBoost()
    {//Sound click
        DragCameraControll.camera.dragSpeed = 3f;
        SoundManager.sound.PlayClickButton();
        // Closing the boost dialog at step 10 moves the tutorial on to 11.
        if (Tutorial1.tutorial.tuto == 10)
        {
            Tutorial1.tutorial.tuto = 11;
            Tutorial1.tutorial.SaveAllTutorial();
        }
        //Active 
        btnSetting.interactable = true;
        btnShop.interactable = true;
        btnBoost.interactable = true;
        btnMap.interactable = false;
        //Deacctive
        dialogBoost.SetActive(false);
    }
    public void BtnCloseRate()
    {
        //ban da rate 
        checkRate = true;
        DragCameraControll.camera.dragSpeed = 3f;
        ratePanel.SetActive(false);
    }
    public void BtnRateLater()
    {
        //boi vi no se hien thi khi du lvl
        activeRate = true;
        DragCameraControll.camera.dragSpeed = 3f;
        ratePanel.SetActive(false);
    }
    public void ButtonRateLink()
    {
        //ban da rate
        activeRate = true;
        // Opens the store page through Application.OpenURL, then closes the panel and restores
        // dragging.
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
        ratePanel.SetActive(false);
        DragCameraControll.camera.dragSpeed = 3f;
    }
}
