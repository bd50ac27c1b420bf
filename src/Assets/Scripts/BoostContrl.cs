/*
 * Runs a stacking rewarded-ad boost with one shared expiry stored under the "timeBoost" key. Each
 * watched ad raises the tier and extends that expiry. Every frame, Update reads the remaining time
 * and resets everything once it runs out. It then calls CheckWatch, which sets the tier, the
 * On/Off button objects and the multipliers on GameController from the remaining time alone, so
 * the tier survives reloads through the stored expiry.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using Managers;



public class BoostContrl : MonoBehaviour
{
    /// <summary>
    /// Tier counter read by WatchVideoBoost; CheckWatch overwrites it with 1 or 2 every frame while
    /// time remains.
    /// </summary>
    public int numbClick;

    /// <summary>
    /// Last total duration written; it is passed to AddSeconds, so it counts in seconds, and it is
    /// also shown on the slider.
    /// </summary>
    public float timeBoost;

    public Text txtTimeBoost;

    public Slider slBoost;

    public GameObject totalIncomeOn;
    public GameObject totalIncomeOff;

    public GameObject walkingSpeedOn;
    public GameObject walkingSpeedOff;

    public GameObject wolkingSpeedOn;
    public GameObject wolkingSpeedOff;

    private Data myData = new Data();
    /// <summary>
    /// Reloads the saved JSON from PlayerPrefs into myData when the key exists.
    /// </summary>
    private void OnEnable() {
        if(PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);   
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }

        if(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 0f)
        {
            var timer = DateTimeUtils.GetInstance().GetDurationMinute("timeBoost");
            var strTime = DateTimeUtils.GetInstance().GetStringDateTime(timer);
        }

    }

    // Update is called once per frame
    void Update()
    {
        if(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 0f)
        {
             txtTimeBoost.text =  DateTimeUtils.GetInstance().GetStringDateTime(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost"));
        }

        // The numbClick != 0 test makes the reset run once per expiry, because CheckWatch leaves
        // numbClick at 0 once no time remains.
        if(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 0f && numbClick != 0)
        {
            timeBoost = 0f;
            numbClick = 0;
            txtTimeBoost.text = "Inactive";
            slBoost.value = 0f;
            totalIncomeOn.SetActive(true);
            totalIncomeOff.SetActive(false);
            walkingSpeedOn.SetActive(true);
            walkingSpeedOff.SetActive(false);
            wolkingSpeedOn.SetActive(true);
            wolkingSpeedOff.SetActive(false);
            GameController.gameCtrl.incomeBoost = 1;
            GameController.gameCtrl.speedBoost = 1;
            GameController.gameCtrl.wolkingBoost = 0;
        }

        slBoost.value = DateTimeUtils.GetInstance().GetDurationMinute("timeBoost");

        CheckWatch();

    }

    /// <summary>
    /// Plays a rewarded video with WatchVideoBoost as the reward callback, or shows a pooled
    /// "TxtNotAd" label at GameController's text point when no ad is ready.
    /// </summary>
    public void CheckLoadBoost()
    {
        if (AdManager.IsReady())
        {
            AdManager.ShowRewardVideo(WatchVideoBoost, null, "boost");
        }
        else
        {
            var txtNoAds = ObjectPooler.sharedInstance.GetPooledObject("TxtNotAd", null);
            txtNoAds.transform.position = new Vector3(GameController.gameCtrl.pointInssText.position.x, GameController.gameCtrl.pointInssText.position.y, 0f);
            txtNoAds.SetActive(true);
        }
    }

    public void WatchVideoBoost()
    {
        numbClick += 1;
        SoundManager.sound.PlaySoundRewarded();

        // First tier starts from timeBoost, which is 0 after an expiry reset, so the boost ends
        // 7200 seconds from now.
        if (numbClick == 1)
        {
            GameController.gameCtrl.incomeBoost = 2;
            timeBoost = timeBoost + 7200f;
            InssLabWatchAds("x2 Total income");

            DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(timeBoost), "timeBoost");
        }

        // Second tier adds 7200 to the time left, e.g. 7000 remaining gives 14200, which
        // CheckWatch then reads as tier 2.
        if (numbClick == 2)
        {
            GameController.gameCtrl.speedBoost = 2;
            timeBoost = DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") + 7200;
            InssLabWatchAds("x2 Walking speed");
            DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(timeBoost), "timeBoost");
        }
        
        // Third tier drops numbClick back to 2, so the next watch lands here again unless
        // CheckWatch has lowered it; the total is capped, e.g. 15000 remaining plus 7200 is 22200,
        // cut to 21600.
        if(numbClick == 3)
        {
            GameController.gameCtrl.wolkingBoost = 1;
            numbClick -= 1;
            if(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") + 7200 > 21600)
            {
                timeBoost = 21600;
            }
            else{
                timeBoost = DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") + 7200;
            }
            
            InssLabWatchAds("x2 Working speed");
            DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(timeBoost), "timeBoost");
        }      
        slBoost.value = timeBoost;
        txtTimeBoost.text = "" + Utilities.ConvertTime((int)timeBoost);

        TrackingForm.instance.AdsBoostCount += 1;
        TrackingForm.instance.TrackAds("AdsBoost", TrackingForm.instance.AdsBoostCount);
    }

    /// <summary>
    /// Shows a pooled "LabWatchAds" popup at the origin; its Text is read from the first child of
    /// its first child.
    /// </summary>
    public void InssLabWatchAds(string lab)
    {
        var objPool = ObjectPooler.sharedInstance.GetPooledObject("LabWatchAds", null);
        objPool.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = lab;
        objPool.transform.position = new Vector3(0, 0, 0);
        objPool.SetActive(true);
    }

    /// <summary>
    /// Maps remaining time to a tier: (0, 7200] is income only, (7200, 14400] adds walking speed,
    /// and (14400, 21600] adds the third boost; each range hides the matching On objects and shows
    /// the Off ones. Time at or below 0 or above 21600 matches no range and changes nothing.
    /// </summary>
    public void CheckWatch()
    {
        if(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 0f && DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 7200f)
        {
            numbClick = 1;
            totalIncomeOn.SetActive(false);
            totalIncomeOff.SetActive(true);
            walkingSpeedOn.SetActive(true);
            walkingSpeedOff.SetActive(false);
            wolkingSpeedOn.SetActive(true);
            wolkingSpeedOff.SetActive(false);

            GameController.gameCtrl.incomeBoost = 2;
            GameController.gameCtrl.speedBoost = 1;
            GameController.gameCtrl.wolkingBoost = 0;

        }

        if(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 7200f && DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 14400f)
        {
            numbClick = 2;
            walkingSpeedOn.SetActive(false);
            walkingSpeedOff.SetActive(true);
            totalIncomeOn.SetActive(false);
            totalIncomeOff.SetActive(true);
            wolkingSpeedOn.SetActive(true);
            wolkingSpeedOff.SetActive(false);

            GameController.gameCtrl.incomeBoost = 2;
            GameController.gameCtrl.speedBoost = 2;
            GameController.gameCtrl.wolkingBoost = 0;

        }

        if(DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") > 14400f && DateTimeUtils.GetInstance().GetDurationMinute("timeBoost") <= 21600f)
        {
            // numbClick stays 2 here so the next watch runs the capped third-tier branch.
            numbClick = 2;
            wolkingSpeedOn.SetActive(false);
            wolkingSpeedOff.SetActive(true);
            totalIncomeOn.SetActive(false);
            totalIncomeOff.SetActive(true);
            walkingSpeedOn.SetActive(false);
            walkingSpeedOff.SetActive(true);

            GameController.gameCtrl.incomeBoost = 2;
            GameController.gameCtrl.speedBoost = 2;
            GameController.gameCtrl.wolkingBoost = 1;
 
        }



    }
}
