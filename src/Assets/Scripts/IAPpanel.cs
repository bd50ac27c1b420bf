/*
 * Runs the shop panel, which does three things: it trades diamonds for gold packs priced from the
 * current idle cash rate, it hands out free diamonds on a timed cycle, and it passes real-money
 * diamond packs to Purchaser and credits diamonds per pack in FinishBuyIap. The free-diamond state
 * is countWatchVideo plus a "timeWatchVideo" end time kept by DateTimeUtils. OnEnable and
 * SaveCountWatchVideo read and write the count through the shared JSON save in PlayerPrefs.
 * BtnFreeDiamond and WatchVideoFreeDiamond move the count forward, and Update sets it back to 0
 * once the timer has run out. Diamonds and gold belong to the GameController and TableController
 * singletons, and this panel only changes their totals.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPpanel : MonoBehaviour {
    public GameObject btnBuy;
    public GameObject confirmPanel;
    public GameObject tuto12;
    public Text txtTileBuy;
    /// <summary>
    /// Picks the gold pack that BtnConFirm charges for: 0, 1 or 2. Any other value makes BtnConFirm
    /// do nothing.
    /// </summary>
    public int typesBuy;
    [HideInInspector]
    public double goldBuy1, goldBuy2, goldBuy3;
    public Text txtGold1, txtGold2, txtGold3;
    public Button btnWatchVideo;
    /// <summary>
    /// Claims made in the current free-diamond cycle. At 0 the next claim is free with no ad, 1 to
    /// 3 allow ad claims, and 4 disables the button until the timer expires.
    /// </summary>
    public int countWatchVideo;
    public GameObject oclock;//dong bao thoi gian
    public Text txtTimeOclock, txtBtnAdShop, txtTitleAd;
    /// <summary>
    /// Local copy of the shared save. It is reloaded before each write, so only the fields this
    /// class sets change in the stored JSON.
    /// </summary>
    Data myData = new Data();
    private static IAPpanel _iap;
    /// <summary>
    /// Lazy singleton: the first read finds the component in the scene with FindObjectOfType and
    /// caches it. It stays null if no IAPpanel exists.
    /// </summary>
    public static IAPpanel iapPanel
    {
        get
        {
            if (_iap == null)
            {
                _iap = FindObjectOfType<IAPpanel>();
            }
            return _iap;
        }
    }
    void OnEnable()
    {
        // Example: with idleCash at 100, the packs give 45,000, 240,000 and 500,000 gold.
        goldBuy1 = (450 * GameController.gameCtrl.idleCash);
        goldBuy2 = (2400 * GameController.gameCtrl.idleCash);
        goldBuy3 = (5000 * GameController.gameCtrl.idleCash);
        txtGold1.text = "+" + Utilities.ConvertCash(goldBuy1);
        txtGold2.text = "+" + Utilities.ConvertCash(goldBuy2);
        txtGold3.text = "+" + Utilities.ConvertCash(goldBuy3);

        //Load data
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            // The count is only loaded when a save exists. Otherwise countWatchVideo keeps its
            // current value.
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            countWatchVideo = myData.countWatchVideo;
        }
        //Kiem tra co free khong
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeWatchVideo") > 0)
        {
            oclock.SetActive(true);
            txtTitleAd.text = "Want more? Watch an short Video to get FREE DIAMOND";
            // Four claims (the free one plus three ads) lock the button until Update sees the
            // timer end.
            if (countWatchVideo == 4)//Khi xem xong 4 video
            {
                txtBtnAdShop.text = "MORE FREE";
                txtTitleAd.text = "Come back in every 4 Hours to get FREE DIAMOND";
                btnWatchVideo.interactable = false;
            }
            else
            {
                txtBtnAdShop.text = "WATCH AD";
            }
        }
        // A count of 0 or less means the next claim needs no ad, so this overrides the labels set
        // in the timer branch above.
        if (countWatchVideo <= 0)
        {
            txtTitleAd.text = "Come back in every 4 Hours to get FREE DIAMOND";
            txtBtnAdShop.text = "FREE";
        }
    }

    void Start()
    {
    }
    
    /// <summary>
    /// Rereads the stored JSON, replaces only countWatchVideo and writes the whole object back
    /// under the same key. When there is no save yet, the other fields are whatever myData already
    /// holds.
    /// </summary>
    public void SaveCountWatchVideo()
    {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        myData.countWatchVideo = countWatchVideo;
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }

    void Update()
    {
        //Khi con thoi gian
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeWatchVideo") > 0)
        {
            // The clock text is refreshed every frame from the remaining "timeWatchVideo" time.
            txtTimeOclock.text = DateTimeUtils.GetInstance().GetStringDateTime(DateTimeUtils.GetInstance().GetDurationMinute("timeWatchVideo"));
            if (oclock.activeSelf == false)
            {
                oclock.SetActive(true);
            }
        }
        //Khi het thoi gian + Free
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeWatchVideo") <= 0)
        {
            // When the timer has expired, any started cycle (count 1 to 4, or a disabled button)
            // is reset to 0 and saved. A count of 0 with the button enabled skips this block, so
            // it does not save every frame.
            if (btnWatchVideo.interactable == false || countWatchVideo == 1 ||
                countWatchVideo == 2 || countWatchVideo == 3 || countWatchVideo == 4)
            {
                countWatchVideo = 0;
                oclock.SetActive(false);
                txtBtnAdShop.text = "FREE";
                txtTitleAd.text = "Come back in every 4 Hours to get FREE DIAMOND";
                btnWatchVideo.interactable = true;
                SaveCountWatchVideo();
            }
        }
        // Turns the button back on for counts 1 to 3, so ad claims left in the cycle stay
        // available.
        if (countWatchVideo == 1 || countWatchVideo == 2 || countWatchVideo == 3)
        {
            if (btnWatchVideo.interactable == false)
            {
                btnWatchVideo.interactable = true;
            }
        }
        // Called every frame, but it only acts once, because it moves the tutorial step on from
        // 12.
        TutorialFreeDiamond();
    }
    /// <summary>
    /// At tutorial step 12, moves the step to 13, saves it and shows the tuto12 hint.
    /// BtnFreeDiamond later finishes step 13 and hides the hint.
    /// </summary>
    public void TutorialFreeDiamond()
    {
        if (Tutorial1.tutorial.tuto == 12)
        {
            if (tuto12.activeSelf == false)
            {
                Tutorial1.tutorial.tuto = 13;
                Tutorial1.tutorial.SaveAllTutorial();
                tuto12.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Charges 150, 750 or 1500 diamonds for goldBuy1, goldBuy2 or goldBuy3, as picked by typesBuy.
    /// If the balance is too low nothing is charged and the panel only closes. Example: with 200
    /// diamonds and typesBuy 1, 750 is not met, so only the panel closes.
    /// </summary>
    public void BtnConFirm()
    {
        switch (typesBuy)
        {
            case 0:
                if (GameController.gameCtrl.totalDiamond >= 150)
                {//Sound
                    SoundManager.sound.PlaySoundBuyCoin();
                    GameController.gameCtrl.totalDiamond -= 150;
                    TableController.table.totalGold += goldBuy1;
                    // Raises this pack's purchase counter and reports the new count to tracking.
                    int gp1 = TrackingForm.instance.GoldPakage1;
                    TrackingForm.instance.GoldPakage1 = gp1 + 1;
                    TrackingForm.instance.IapPurchase("gold_pakage1", gp1 + 1);
                    confirmPanel.SetActive(false);
                }
                else
                {
                    confirmPanel.SetActive(false);
                }
                break;
            case 1:
                if (GameController.gameCtrl.totalDiamond >= 750)
                {//Sound
                    SoundManager.sound.PlaySoundBuyCoin();
                    GameController.gameCtrl.totalDiamond -= 750;
                    TableController.table.totalGold += goldBuy2;
                    int gp2 = TrackingForm.instance.GoldPakage2;
                    TrackingForm.instance.GoldPakage2 = gp2 + 1;
                    TrackingForm.instance.IapPurchase("gold_pakage2", gp2 + 1);
                    confirmPanel.SetActive(false);
                }
                else
                {
                    confirmPanel.SetActive(false);
                }
                break;
            case 2:
                if (GameController.gameCtrl.totalDiamond >= 1500)
                {//Sound
                    SoundManager.sound.PlaySoundBuyCoin();
                    GameController.gameCtrl.totalDiamond -= 1500;
                    TableController.table.totalGold += goldBuy3;
                    int gp3 = TrackingForm.instance.GoldPakage3;
                    TrackingForm.instance.GoldPakage3 = gp3 + 1;
                    TrackingForm.instance.IapPurchase("gold_pakage3", gp3 + 1);
                    confirmPanel.SetActive(false);
                }
                else
                {
                    confirmPanel.SetActive(false);
                }
                break;
        }
    }
    public void BtnBackComFirm()
    {
        confirmPanel.SetActive(false);
    }

    /// <summary>
    /// The first claim of a cycle (count 0) grants 5 diamonds at once with no ad, starts the timer
    /// and moves the count to 1. Later claims show a rewarded ad, and its callback
    /// WatchVideoFreeDiamond grants the diamonds.
    /// </summary>
    public void BtnFreeDiamond()
    {
        //Nếu FREE (trường hợp mặc định )
        if (countWatchVideo <= 0)
        {
            txtBtnAdShop.text = "WATCH AD";
            txtTitleAd.text = "Want more? Watch an short Video to get FREE DIAMOND";
            // 4 × 60 × 60 = 14,400 seconds, the length of one free-diamond cycle.
            DateTimeUtils.GetInstance().PutDateTime(System.DateTime.Now.AddSeconds((4 * 60 * 60)), "timeWatchVideo");
            countWatchVideo += 1;
            SaveCountWatchVideo();
            GameController.gameCtrl.totalDiamond += 5;
            // At tutorial step 13 this claim finishes the step: it moves to 14, shows the shop
            // plus button and hides the tuto12 hint.
            if (Tutorial1.tutorial.tuto == 13)
            {
                Tutorial1.tutorial.tuto = 14;
                TrackingForm.instance.CompleteTutorial("CompleteTutorial", "Tutorial8");
                GameController.gameCtrl.btnPlusShop.gameObject.SetActive(true);
                Tutorial1.tutorial.SaveAllTutorial();
                tuto12.SetActive(false);
            }
            InssLabWatchAds("+5 Diamonds");
        }
        //Những trường hợp còn lại (...)
        else if (countWatchVideo > 0)
        {
            if (AdManager.IsReady())
            {//Sound
                SoundManager.sound.PlayClickButton();
                // WatchVideoFreeDiamond runs as the reward callback, tagged with the "shop"
                // placement.
                AdManager.ShowRewardVideo(WatchVideoFreeDiamond,null, "shop");
            }
            else
            {
                // With no ad ready, a pooled notice appears at GameController's text point and the
                // count stays the same.
                GameObject txtNotAd = ObjectPooler.sharedInstance.GetPooledObject("TxtNotAd");
                txtNotAd.transform.position = new Vector3(GameController.gameCtrl.pointInssText.position.x, GameController.gameCtrl.pointInssText.position.y, 0);
                txtNotAd.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Writes the label into the Text on the first child's first child of a pooled "LabWatchAds"
    /// object, puts it at the origin and activates it.
    /// </summary>
    public void InssLabWatchAds(string lab)
    {
        GameObject labWatch = ObjectPooler.sharedInstance.GetPooledObject("LabWatchAds");
        labWatch.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = lab;
        labWatch.transform.position = new Vector3(0, 0, 0);
        labWatch.SetActive(true);
    }
    /// <summary>
    /// Reward for one watched ad: adds one claim, saves it and grants 5 diamonds. The fourth claim
    /// disables the button until the timer runs out.
    /// </summary>
    public void WatchVideoFreeDiamond() //btn them diamond
    {//Sound
        SoundManager.sound.PlaySoundRewarded();
        countWatchVideo += 1;
        SaveCountWatchVideo();
        if (countWatchVideo == 4)//Khi xem xong 4 video
        {
            txtBtnAdShop.text = "MORE FREE";
            txtTitleAd.text = "Come back in every 4 Hours to get FREE DIAMOND";            
            btnWatchVideo.interactable = false;
        }
        GameController.gameCtrl.totalDiamond += 5;
        int wfd = TrackingForm.instance.AdsFreeDiamond;
        InssLabWatchAds("+5 Diamonds");
        TrackingForm.instance.AdsFreeDiamond = wfd + 1;
        TrackingForm.instance.TrackAds("AdsShop", wfd + 1);
    }
    ////IAP
    public void BuyDiamond(int index)
    {
        // Sends button indexes 0 to 5 to Purchaser's matching pack method. Other indexes do
        // nothing. No diamonds are added here.
        switch (index)
        {
            case 0:
                //goi ham inapp
                Purchaser.instance.BuyDiamond_pack1();
                break;
            case 1:
                //goi ham inapp
                Purchaser.instance.BuyDiamond_pack2();
                break;
            case 2:
                //goi ham inapp
                Purchaser.instance.BuyDiamond_pack3();
                break;
            case 3:
                //goi ham inapp
                Purchaser.instance.BuyDiamond_pack4();             
                break;
            case 4:
                //goi ham inapp
                Purchaser.instance.BuyDiamond_pack5();
                break;
            case 5:
                //goi ham inapp
                Purchaser.instance.BuyDiamond_pack6();
                break;
        }
    }
    public void FinishBuyIap(int pack)
    {
        // Adds 200, 650, 1700, 3000, 7500 or 20000 diamonds for packs 0 to 5. Any other value adds
        // nothing and plays no sound.
        switch (pack)
        {
            case 0:
				GameController.gameCtrl.totalDiamond += 200;
                SoundManager.sound.PlaySoundPurchase();
                break;
            case 1:
				GameController.gameCtrl.totalDiamond += 650;
                SoundManager.sound.PlaySoundPurchase();
                break;
            case 2:
				GameController.gameCtrl.totalDiamond += 1700;
                SoundManager.sound.PlaySoundPurchase();
                break;
            case 3:
				GameController.gameCtrl.totalDiamond += 3000;
                SoundManager.sound.PlaySoundPurchase();
                break;
            case 4:
				GameController.gameCtrl.totalDiamond += 7500;
                SoundManager.sound.PlaySoundPurchase();
                break;
            case 5:
				GameController.gameCtrl.totalDiamond += 20000;
                SoundManager.sound.PlaySoundPurchase();
                break;
        }
    }
}
