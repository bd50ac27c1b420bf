/*
 * Runs a timed upgrade shop for product indices 0 to 23, where each index has a level in count
 * from 0 to 5, a gold price, a duration in seconds and a pair of bonus percentages. A click goes
 * through ButtonUpgrade and ClickUpgrades. These spend gold, raise the level and start the single
 * shared "timeupgrades" timer held by DateTimeUtils, with chkNumbProduct recording which index is
 * waiting. Update checks that timer every frame; when it has run out, or a diamond skip has set
 * checkSkipDiamond, it calls DoneUpgrades and then TextUpgrades, which hands the next level's
 * price to CheckIndexUpgrades to apply the new values, push the bonus to every table and save.
 * Each save method first re-reads the whole JSON string from PlayerPrefs into myData when the key
 * exists, then writes back only its own fields, so values stored by other writers of that key are
 * kept.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The per-product lists are parallel: entry i of count, goldUpgradesProduct, timeUpgrades,
/// goldStart, goldEnd, btnShowMax and each text list all describe product i, and the saved Data
/// lists follow the same layout. _upg is assigned only in Start.
/// </summary>
public class UpgradesInfor : MonoBehaviour
{
    // Creat object     
    public static UpgradesInfor _upg;
    // Creat image product unlock     
    public List<GameObject> imgProducUnlock;
    // Creat activ progress bar to unlock upgrades     
    public List<GameObject> imgAreaProductUpgrades;
    // Creat image time upgrade     
    public GameObject imgTimeUpgrade;
    // Creat List int time upgrade     
    public List<int> timeUpgrades;
    // Creat List double gold upgrade
    public List<double> goldUpgradesProduct;
    // Creat List text to show gold start. product upgrades
    public List<Text> txtGoldUpgrades;
    // Creat List text to show time upgrade
    public List<Text> txtTimeUpgrades;
    // Creat List button upgrades
    public List<Button> btnShowMax;
    // Creat int to check index product
    public int chkNumbProduct;
    // Creat List show text Precent       
    public List<Text> txtGoldStart;
    // Creat List show text Precent       
    public List<Text> txtGoldEnd;
    // Creat List gold Start 
    public List<int> goldStart;    
    // Creat List gold End 
    public List<int> goldEnd;
    // Creat double diamond to skip upgrades     
    public double diamondSkip;
    // Creat bool to check upgrades in dialog    
    public bool checkSkipDiamond;
    // Creat text show diamond to skip     
    public Text txtDiamondSkip;     

    // Creat text Title Dialog confirm     
    public Text txtTitleDim;
    // Creat Object dialog confirm     
    public GameObject pnConfirmSkip;
    // Creat Button confirm to diamond skip     
    public Button btnConfirm;
    // Count index product
    public List<int> count;
    // Data for save
    Data myData = new Data();
    /// <summary>
    /// Restores saved state before the first frame. Levels come back from myData.count, and any
    /// index at level 5 or higher gets its button locked in the maxed look; prices and percentages
    /// come back through ShowAllGoldUpgrades. If no save exists, every list keeps its Inspector
    /// values. The two timer checks at the end catch an upgrade whose time has already elapsed when
    /// the game loads.
    /// </summary>
    void Awake()
    {
        // Check save data        
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            // Get save data with key json   
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            // Return data with class Data
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);     
            // Get diamond skip uograde 
            diamondSkip = myData.diamondSkip;
            // Check skip diamond upgrade
            checkSkipDiamond = myData.checkSkipDiamond;
            // Check count in DateTimeUtils
            DateTimeUtils.canCount = myData.canCount;
            // Show numb product upgrade
            chkNumbProduct = myData.chkNumbProduct;
            // Loops over the saved list's length, so count must be at least as long as
            // myData.count or the assignment below throws.
            for (int i = 0; i < myData.count.Count; i++)
            {
                count[i] = myData.count[i];
                // Level 5 is the top level. A slot saved at that level must look finished straight
                // away, because CheckIndexUpgrades builds the maxed look only when the level is
                // reached during play.
                if(count[i] >=5)
                {
                    btnShowMax[i].interactable = false;
                    // Hides every child of the button and then shows child index 3 as the maxed
                    // display, so each button needs at least four children.
                    for (int j = 0; j < btnShowMax[i].transform.childCount; j++)
                    {
                        btnShowMax[i].transform.GetChild(j).gameObject.SetActive(false);
                    }
                    btnShowMax[i].transform.GetChild(3).gameObject.SetActive(true);
                }
            }
            // Show all gold upgrades
            ShowAllGoldUpgrades();          
        }
        // Get Done upgrades 
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeupgrades") <= 0 && DateTimeUtils.canCount == true)
        {
            // The stored duration is at or below zero while canCount says an upgrade was counting.
            // DoneUpgrades plays the sound, hides the timer image and sets checkSkipDiamond. That
            // flag makes the first Update run the full completion path: it clears canCount,
            // applies the new level through TextUpgrades, resets the flag and saves.
            DoneUpgrades();
        }
        // Get text upgrades
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeupgrades") <= 0)
        {
            // Runs whenever the stored duration is at or below zero, whether or not an upgrade
            // just finished, and rebuilds the price, time and bonus text of the index in
            // chkNumbProduct from its level. timeUpgrades is not among the values
            // ShowAllGoldUpgrades restores, so this call is where that index's time text is set
            // after loading. At level 0 no branch in TextUpgrades matches and nothing changes.
            TextUpgrades();
        }
    }

    /// <summary>
    /// Runs each time the menu object becomes active, after Awake on the first activation. Values
    /// are copied from the in-memory myData, which holds the last parsed or saved state. The string
    /// read from PlayerPrefs here is stored in SaveData.dataSave.jsonData but is not parsed again.
    /// </summary>
    void OnEnable()
    {
        // Done first on every activation, so products that became active while the menu was closed
        // lose their lock image as soon as it opens.
        UnlockProductUpgrades();
        // Cehck save data        
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            // Get save data with key json   
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            // Get diamond skip uograde 
            diamondSkip = myData.diamondSkip;
            // Check skip diamond upgrade
            checkSkipDiamond = myData.checkSkipDiamond;
            // Check count in DateTimeUtils
            DateTimeUtils.canCount = myData.canCount;
            // Return gold upgrades
            goldUpgradesProduct = myData.goldUpgradesProduct;
        }
        // Show count minutmax when enable menu upgrades  
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeupgrades") > 0 && checkSkipDiamond == false)
        {
            // Show image time upgrade
            imgTimeUpgrade.SetActive(true);
            // Get count down time
            DateTimeUtils.GetInstance().GetDurationMinute("timeupgrades");
            DateTimeUtils.GetInstance().GetStringDateTime(DateTimeUtils.GetInstance().GetDurationMinute("timeupgrades"));
            // Show diamond to skip
            txtDiamondSkip.text = "" + diamondSkip;
        }
    }

    /// <summary>
    /// Other scripts reach this component through _upg. It is set here rather than in Awake, so it
    /// is still null while Awake methods run and can be used only from Start onward.
    /// </summary>
    void Start()
    {
        // Get game object         
        _upg = this;
    }    

    // Update is called once per frame         
    void Update()
    {
        // Cehck skip diamond upgrades        
        if (DateTimeUtils.GetInstance().GetDurationMinute("timeupgrades") <= 0 && DateTimeUtils.canCount == true || checkSkipDiamond)
        {
            // Stop count time upgrade
            DateTimeUtils.canCount = false;
            // Get fuction done upgrade        
            DoneUpgrades();
            // Get fuction text upgrades
            TextUpgrades();
            // Reset skip diamond upgrade    
            checkSkipDiamond = false;
            // Save data diamond skip
            SaveDiamondSkip();
        }
        // Get interact de button upgrades
        InteracableButton();
        // Check interact diamond skip button
        if (btnConfirm.interactable == true && GameController.gameCtrl.totalDiamond < diamondSkip)
        {
            // Before this point, Update has already finished any elapsed or skipped upgrade; its
            // test reads as (duration at or below zero and canCount) or checkSkipDiamond, because
            // && binds tighter than ||. These two ifs keep the skip confirmation button in step
            // with the diamond balance every frame. For example, with diamondSkip at 211 and 200
            // diamonds the button turns off, and it turns on again once the balance reaches 211.
            btnConfirm.interactable = false;
        }
        // The two conditions exclude each other on the balance, so at most one of them changes the
        // button in a given frame.
        if (btnConfirm.interactable == false && GameController.gameCtrl.totalDiamond >= diamondSkip)
        {
            btnConfirm.interactable = true;
        }
    }

    /// <summary>
    /// To show saved gold upgrades 
    /// </summary>
    public void ShowAllGoldUpgrades()
    {
        // Copies the saved start and end percentages and the prices into the live lists and their
        // labels. Each loop runs over the saved list's length, so the live lists must be at least
        // that long. Percentages are shown as "+N%"; for example, a saved goldStart of 80 reads
        // "+80%".
        for (int i = 0; i < myData.goldStart.Count; i++)
        {
            goldStart[i] = myData.goldStart[i];                        
            txtGoldStart[i].text = "+" + myData.goldStart[i] + "%";
        }
        for (int i = 0; i < myData.goldEnd.Count; i++)
        {
            goldEnd[i] = myData.goldEnd[i];
            txtGoldEnd[i].text = "+" + myData.goldEnd[i] + "%";
        }
        for (int i = 0; i < myData.goldUpgradesProduct.Count; i++)
        {
            goldUpgradesProduct[i] = myData.goldUpgradesProduct[i];
            // The label goes through Utilities.ConvertCash, while the list keeps the raw double
            // used for the gold checks.
            txtGoldUpgrades[i].text = "" + Utilities.ConvertCash(myData.goldUpgradesProduct[i]);
        }
    }

    /// <summary>
    /// To unlock product upgrades
    /// </summary>
    public void UnlockProductUpgrades()
    {
        // Walks every active product index and hides its lock image. The area overlays open in
        // groups of four: overlay k is hidden once an index above 4k-1 is active. With
        // totalProductActive at 9, indices 0 to 8 run, so overlays 1 and 2 are hidden and 3 to 5
        // stay shown. Overlay 0 is never touched here, and nothing here shows an overlay again.
        for (int i = 0; i < TableController.totalProductActive; i++)
        {
            // imgProducUnlock needs an entry for every active product index, or this line throws.
            imgProducUnlock[i].SetActive(false);
            // Overlay 1 opens when index 4 is active; the i <= 23 bound keeps indices above 23
            // from opening any overlay.
            if (i > 3 && i <= 23)
            {
                imgAreaProductUpgrades[1].SetActive(false);
            }
            if (i > 7  && i <= 23)
            {
                imgAreaProductUpgrades[2].SetActive(false);
            }
            if(i > 11 && i <= 23)
            {
                imgAreaProductUpgrades[3].SetActive(false);
            }
            if(i > 15 && i <= 23)
            {
                imgAreaProductUpgrades[4].SetActive(false);
            }
            if(i > 19 && i <= 23)
            {
                imgAreaProductUpgrades[5].SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// To get button upgrades
    /// </summary>
    /// <param name="numbClick"></param>
    public void ButtonUpgrade(int numbClick)
    {
        // Buttons pass their own index. Only 0 to 23 reach ClickUpgrades; any other value does
        // nothing.
        switch (numbClick)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
                ClickUpgrades(numbClick);
                break;
        }
    }

    // save count upgrades
    public void SaveCountUpgradesData(int numbClick)
    {
        //check save data
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            // get data 
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            // add class
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        // get  index
        myData.chkNumbProduct = chkNumbProduct;
        // Because the whole blob is re-read above, every other saved field stays as it was; only
        // the index, that index's level and the timer flag are replaced. myData.count must already
        // hold an entry at chkNumbProduct.
        myData.count[chkNumbProduct] = count[chkNumbProduct];
        // get canCount
        myData.canCount = DateTimeUtils.canCount;
        // jumpt data in class Data
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        // save jsongdata
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }

    // save gold upgrades
    public void SaveGoldUpgradesData()
    {
        //check save data
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            // get data 
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            // add class
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        // set gold upgrades
        myData.goldUpgradesProduct[chkNumbProduct] = goldUpgradesProduct[chkNumbProduct];
        // Stores the next price and the start and end percentages of chkNumbProduct.
        // CheckIndexUpgrades calls this after each level change, so a restart brings them back
        // through ShowAllGoldUpgrades. myData's lists must already have entries at that index.
        myData.goldStart[chkNumbProduct] = goldStart[chkNumbProduct];
        myData.goldEnd[chkNumbProduct] = goldEnd[chkNumbProduct];
        // jumpt data in class Data
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        // save jsongdata
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);        
    }

    /// <summary>
    /// To clcik button upgrades
    /// </summary>
    public void ClickUpgrades(int numbClick)
    {             
        // One upgrade at a time: the time upgrade and chkNumbProduct are shared
        if (DateTimeUtils.canCount == true)
        {
            // While an upgrade is counting, a click changes nothing, not even the level. The
            // button can still look enabled, because InteracableButton looks only at gold and
            // level.
            return;
        }
        // get value 
        count[numbClick] = count[numbClick] + 1;
        // The level is raised before the price check, and each new level sets the diamond price of
        // skipping its timer: level 1 costs 30, level 2 costs 211, level 3 costs 450, level 4
        // costs 720 and level 5 costs 900. A level above 5 matches no case and leaves diamondSkip
        // unchanged.
        switch (count[numbClick])
        {
            case 1:
                diamondSkip = 30;
                txtDiamondSkip.text = "" + diamondSkip;
                //save diamond skip
                SaveDiamondSkip();
                break;
            // The second purchase runs the 3600-second timer that CheckIndexUpgrades set when
            // level 1 finished; skipping it costs 211 diamonds.
            case 2:
                diamondSkip = 211;
                txtDiamondSkip.text = "" + diamondSkip;
                //save diamond skip
                SaveDiamondSkip();
                break;
            case 3:
                diamondSkip = 450;
                txtDiamondSkip.text = "" + diamondSkip;
                //save diamond skip
                SaveDiamondSkip();
                break;
            case 4:
                diamondSkip = 720;
                txtDiamondSkip.text = "" + diamondSkip;
                //save diamond skip
                SaveDiamondSkip();
                break;
            case 5:
                // The fifth purchase runs the 32400-second timer set at level 4, and skipping it
                // costs the highest price, 900 diamonds.
                diamondSkip = 900;
                txtDiamondSkip.text = "" + diamondSkip;
                //save diamond skip
                SaveDiamondSkip();
                break;
        }   
        // Locks the button at the top level. InteracableButton keeps it off from then on, since it
        // requires a level below 5.
        if (count[numbClick] >= 5)
        {
            btnShowMax[numbClick].interactable = false;
        }
        // get gold currency
        if (TableController.table.totalGold >= goldUpgradesProduct[numbClick])
        {
            // The amount deducted is the price stored for this index. CheckIndexUpgrades replaced
            // it with the next level's price when the previous upgrade finished. For example,
            // product 0's first purchase uses its Inspector price, and once that upgrade ends the
            // price becomes 2110.
            TableController.table.totalGold = TableController.table.totalGold - goldUpgradesProduct[numbClick];
            // Reset time upgrade
            DateTimeUtils.canCount = true;
            // The end moment, now plus timeUpgrades seconds, is stored under the "timeupgrades"
            // key that Awake, OnEnable and Update query. The first purchase uses the Inspector
            // time; later ones use 3600, 10800, 21600 or 32400 seconds as set by
            // CheckIndexUpgrades.
            DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(timeUpgrades[numbClick]), "timeupgrades");
            // Show img upgrades progess bar
            imgTimeUpgrade.SetActive(true);
            // chkNumbProduct must name the index being upgraded. TextUpgrades, CheckIndexUpgrades
            // and the save methods all act on this index when the timer ends.
            chkNumbProduct = numbClick;            
        }
        // Save count upgrades data class Data
        SaveCountUpgradesData(numbClick);    
    }

    /// <summary>
    /// To auto text upgrades
    /// </summary>
    public void TextUpgrades()
    {
        // Picks the next-level price for the index in chkNumbProduct from a fixed table of five
        // entries per product. It passes that price to CheckIndexUpgrades, which makes every state
        // change. The level tested is the one just reached, so at level 1 the argument becomes the
        // price of the second purchase. Indices outside 0 to 23 and levels outside 1 to 5 change
        // nothing.
        switch (chkNumbProduct)
        {
            case 0:
                // Worked case: product 0 finishing its first upgrade has count 1.
                // CheckIndexUpgrades(2110) then sets the next price to 2110 and the time to 3600
                // seconds, and shows the bonus as +30% now and +80% next.
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 2.110K
                    CheckIndexUpgrades(2110);
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 13.2K
                    CheckIndexUpgrades(13200);
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 131.000
                    CheckIndexUpgrades(131000);
                }

                // Math.Pow builds the larger prices as doubles; 2.5 * 10^6 is 2,500,000.
                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 2.5M
                    CheckIndexUpgrades(2.5 * Math.Pow(10, 6));
                }

                // At level 5 CheckIndexUpgrades does not read its argument, so passing 1 here
                // leaves the stored price as it was.
                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 1:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 23.4K
                    CheckIndexUpgrades(23400);
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 156.0K
                    CheckIndexUpgrades(156000);
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 1.6M
                    CheckIndexUpgrades(1.6 * Math.Pow(10, 6));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 30.0M
                    CheckIndexUpgrades(3 * Math.Pow(10, 7));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 2:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 195.0K
                    CheckIndexUpgrades(195.0 * Math.Pow(10, 3));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 1.3M
                    CheckIndexUpgrades(13.0 * Math.Pow(10, 5));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 13.3M
                    CheckIndexUpgrades(133.0 * Math.Pow(10, 5));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 250.0M
                    CheckIndexUpgrades(250 * Math.Pow(10, 6));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 3:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 2.8M
                    CheckIndexUpgrades(28.0 * Math.Pow(10, 5));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 18.7M
                    CheckIndexUpgrades(187.0 * Math.Pow(10, 5));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 191.0M
                    CheckIndexUpgrades(191.0 * Math.Pow(10, 6));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 3.6B
                    CheckIndexUpgrades(36 * Math.Pow(10, 8));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 4:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 269.0M
                    CheckIndexUpgrades(269.0 * Math.Pow(10, 6));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 1.8B
                    CheckIndexUpgrades(18.0 * Math.Pow(10, 8));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 18.4B
                    CheckIndexUpgrades(184 * Math.Pow(10, 8));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 364.0B
                    CheckIndexUpgrades(364 * Math.Pow(10, 9));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 5:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 1.2B
                    CheckIndexUpgrades(12.0 * Math.Pow(10, 8));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 8.0B
                    CheckIndexUpgrades(8.0 * Math.Pow(10, 9));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 81.8B
                    CheckIndexUpgrades(818.0 * Math.Pow(10, 8));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 1.6T
                    CheckIndexUpgrades(16 * Math.Pow(10, 11));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 6:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 62.4B
                    CheckIndexUpgrades(624 * Math.Pow(10, 8));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 416.0B
                    CheckIndexUpgrades(416 * Math.Pow(10, 9));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 4.3T
                    CheckIndexUpgrades(43 * Math.Pow(10, 11));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 83.2T
                    CheckIndexUpgrades(832 * Math.Pow(10, 11));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 7:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 3.9T
                    CheckIndexUpgrades(39 * Math.Pow(10, 11));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 26.0T
                    CheckIndexUpgrades(26 * Math.Pow(10, 12));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 269.0T
                    CheckIndexUpgrades(269 * Math.Pow(10, 12));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 5.2Qd
                    CheckIndexUpgrades(52 * Math.Pow(10, 14));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 8:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 35.1T
                    CheckIndexUpgrades(351 * Math.Pow(10, 11));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 234.0T
                    CheckIndexUpgrades(234 * Math.Pow(10, 12));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 2.4Qd
                    CheckIndexUpgrades(240 * Math.Pow(10, 13));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 46.8Qd
                    CheckIndexUpgrades(468 * Math.Pow(10, 14));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 9:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 237.0T
                    CheckIndexUpgrades(237 * Math.Pow(10, 12));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 1.8Qd
                    CheckIndexUpgrades(18.0 * Math.Pow(10, 14));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 18.7Qd
                    CheckIndexUpgrades(187 * Math.Pow(10, 14));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 34.6Ot
                    CheckIndexUpgrades(346 * Math.Pow(10, 15));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 10:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 3.4Qd
                    CheckIndexUpgrades(34 * Math.Pow(10, 14));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 2.5Ot
                    CheckIndexUpgrades(257 * Math.Pow(10, 14));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 26.7Ot
                    CheckIndexUpgrades(267 * Math.Pow(10, 15));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 49.0Nd
                    CheckIndexUpgrades(49 * Math.Pow(10, 17));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 11:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 102.0Ot
                    CheckIndexUpgrades(102 * Math.Pow(10, 15));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 771.0Ot
                    CheckIndexUpgrades(771 * Math.Pow(10, 15));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 8.0Ud
                    CheckIndexUpgrades(8 * Math.Pow(10, 18));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 147.0Ud
                    CheckIndexUpgrades(147 * Math.Pow(10, 18));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            // Prices keep the same five-step shape for every product, each case starting above the
            // one before it, with powers of ten producing the large values.
            case 12:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 612.0Ud
                    CheckIndexUpgrades(612 * Math.Pow(10, 17));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 4.6Dd
                    CheckIndexUpgrades(463 * Math.Pow(10, 18));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 48.0Dd
                    CheckIndexUpgrades(48 * Math.Pow(10, 20));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 882.0Dd
                    CheckIndexUpgrades(882 * Math.Pow(10, 20));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 13:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 30.6Sxd
                    CheckIndexUpgrades(306 * Math.Pow(10, 21));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 230.0Sxd
                    CheckIndexUpgrades(23 * Math.Pow(10, 23));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 2.4Nvd
                    CheckIndexUpgrades(24 * Math.Pow(10, 24));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 44.1Nvd
                    CheckIndexUpgrades(441 * Math.Pow(10, 24));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 14:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 340.0Od
                    CheckIndexUpgrades(34 * Math.Pow(10, 23));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 2.6Ud
                    CheckIndexUpgrades(256 * Math.Pow(10, 23));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 26.7Ud
                    CheckIndexUpgrades(267 * Math.Pow(10, 24));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 4.9Dd
                    CheckIndexUpgrades(49 * Math.Pow(10, 26));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 15:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 340.0Ud
                    CheckIndexUpgrades(340 * Math.Pow(10, 24));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 2.6Dd
                    CheckIndexUpgrades(26 * Math.Pow(10, 26));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 26.7Dd
                    CheckIndexUpgrades(267 * Math.Pow(10, 26));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 490.0Dd
                    CheckIndexUpgrades(490 * Math.Pow(10, 27));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 16:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 54.4Dd
                    CheckIndexUpgrades(544 * Math.Pow(10, 26));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 416.0Td
                    CheckIndexUpgrades(416 * Math.Pow(10, 27));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 43.0Qad
                    CheckIndexUpgrades(43 * Math.Pow(10, 29));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 78.4Qad
                    CheckIndexUpgrades(784 * Math.Pow(10, 29));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 17:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 6.8Qad
                    CheckIndexUpgrades(68 * Math.Pow(10, 30));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 52.0Qad
                    CheckIndexUpgrades(520 * Math.Pow(10, 30));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 5.4Qid
                    CheckIndexUpgrades(54 * Math.Pow(10, 32));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 98.0Qid
                    CheckIndexUpgrades(98 * Math.Pow(10, 33));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 18:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 14.3Qid
                    CheckIndexUpgrades(143 * Math.Pow(10, 32));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 109.0Qid
                    CheckIndexUpgrades(109 * Math.Pow(10, 33));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 1.1Sid
                    CheckIndexUpgrades(11 * Math.Pow(10, 35));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 2.1Sid
                    CheckIndexUpgrades(206 * Math.Pow(10, 35));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 19:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 21.1Sid
                    CheckIndexUpgrades(211 * Math.Pow(10, 35));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 148.0Sid
                    CheckIndexUpgrades(148 * Math.Pow(10, 36));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 1.6Od
                    CheckIndexUpgrades(16 * Math.Pow(10, 38));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 30.4Od
                    CheckIndexUpgrades(304 * Math.Pow(10, 38));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 20:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 35.9Od
                    CheckIndexUpgrades(359 * Math.Pow(10, 38));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 2.5Nd
                    CheckIndexUpgrades(252 * Math.Pow(10, 39));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 2.7Nd
                    CheckIndexUpgrades(27 * Math.Pow(10, 41));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 51.7Nd
                    CheckIndexUpgrades(517 * Math.Pow(10, 41));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 21:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 1.8Dd
                    CheckIndexUpgrades(18 * Math.Pow(10, 41));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 12.4Dd
                    CheckIndexUpgrades(124 * Math.Pow(10, 41));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 133.0Dd
                    CheckIndexUpgrades(133 * Math.Pow(10, 42));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 2.6Td
                    CheckIndexUpgrades(26 * Math.Pow(10, 44));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            case 22:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 42.3Dd
                    CheckIndexUpgrades(423 * Math.Pow(10, 42));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 2.9Sxd
                    CheckIndexUpgrades(29 * Math.Pow(10, 44));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 31.3Sxd
                    CheckIndexUpgrades(313 * Math.Pow(10, 44));
                }

                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 612.0Sxd
                    CheckIndexUpgrades(612 * Math.Pow(10, 45));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
            // Index 23 is the last slot that ButtonUpgrade and this switch handle.
            case 23:
                if (count[chkNumbProduct] == 1)
                {
                    /// Gold 41.5Sxd
                    CheckIndexUpgrades(415 * Math.Pow(10, 45));
                }

                if (count[chkNumbProduct] == 2)
                {
                    /// Gold 2.8Od
                    CheckIndexUpgrades(28 * Math.Pow(10, 47));
                }

                if (count[chkNumbProduct] == 3)
                {
                    /// Gold 30.7Od
                    CheckIndexUpgrades(307 * Math.Pow(10, 47));
                }

                // 600 * 10^48 is 6 × 10^50, the largest price in the table; a double holds it to
                // about 15 to 17 significant digits.
                if (count[chkNumbProduct] == 4)
                {
                    /// Gold 600.0Od
                    CheckIndexUpgrades(600 * Math.Pow(10, 48));
                }

                if (count[chkNumbProduct] == 5)
                {
                    /// Max level
                    CheckIndexUpgrades(1 * Math.Pow(10, 0));
                }
                break;
        }
    }

    /// <summary>
    /// Runs every frame from Update and sets each upgrade button from scratch. A button is enabled
    /// only while totalGold covers that index's price and its level is under 5. For example, with
    /// 2,000 gold and a price of 2110 the button is off, and it turns on once gold reaches 2110.
    /// The loop runs over goldUpgradesProduct, so count and btnShowMax must be at least as long.
    /// </summary>
    public void InteracableButton()
    {
        for (int i = 0; i < goldUpgradesProduct.Count; i++)
        {
            if (TableController.table.totalGold >= goldUpgradesProduct[i] && count[i] < 5)
            {
                btnShowMax[i].interactable = true;
            }
            else
            {
                btnShowMax[i].interactable = false;
            }
        }
    }

    /// <summary>
    /// To check inde upgraddes
    /// </summary>
    /// <param name="goldUpgrades"></param>
    public void CheckIndexUpgrades(double goldUpgrades)
    {
        // Applies the level in count[chkNumbProduct] to that index. Each level block stores the
        // price of the next purchase, a duration in seconds, and a start and end percentage. The
        // end value of one level equals the start value of the next: 30 to 80, 80 to 150, 150 to
        // 250, 250 to 400. The blocks are separate ifs, but only one can match because the level
        // does not change inside them.
        if (count[chkNumbProduct] == 1)
        {
            goldUpgradesProduct[chkNumbProduct] = goldUpgrades;
            // 3600 seconds is one hour; the later levels use three, six and nine hours.
            timeUpgrades[chkNumbProduct] = 3600;
            goldStart[chkNumbProduct] = 30;
            goldEnd[chkNumbProduct] = 80;
            txtGoldStart[chkNumbProduct].text = "+" + goldStart[chkNumbProduct] + "%";
            txtGoldEnd[chkNumbProduct].text = "+" + goldEnd[chkNumbProduct] + "%";
            // Each table's PointTable gets goldStart as its value for this product, so the new
            // bonus reaches every table at once. Each table object needs a PointTable component;
            // otherwise GetComponent returns null and this line throws.
            foreach (GameObject table in GameController.gameCtrl.tables) table.GetComponent<PointTable>().valueProductUpgrades[chkNumbProduct] = goldStart[chkNumbProduct];
            // Saved at once, so the new price and percentages come back through
            // ShowAllGoldUpgrades after a restart.
            SaveGoldUpgradesData();
        }

        if (count[chkNumbProduct] == 2)
        {
            goldUpgradesProduct[chkNumbProduct] = goldUpgrades;
            // 3600 * 3 = 10800 seconds, which the third purchase of this index will take.
            timeUpgrades[chkNumbProduct] = 3600 * 3;
            goldStart[chkNumbProduct] = 80;
            goldEnd[chkNumbProduct] = 150;
            txtGoldStart[chkNumbProduct].text = "+" + goldStart[chkNumbProduct] + "%";
            txtGoldEnd[chkNumbProduct].text = "+" + goldEnd[chkNumbProduct] + "%";
            foreach (GameObject table in GameController.gameCtrl.tables) table.GetComponent<PointTable>().valueProductUpgrades[chkNumbProduct] = goldStart[chkNumbProduct];
            SaveGoldUpgradesData();
        }

        if (count[chkNumbProduct] == 3)
        {
            goldUpgradesProduct[chkNumbProduct] = goldUpgrades;
            // 3600 * 6 = 21600 seconds.
            timeUpgrades[chkNumbProduct] = 3600 * 6;
            goldStart[chkNumbProduct] = 150;
            goldEnd[chkNumbProduct] = 250;
            txtGoldStart[chkNumbProduct].text = "+" + goldStart[chkNumbProduct] + "%";
            txtGoldEnd[chkNumbProduct].text = "+" + goldEnd[chkNumbProduct] + "%";
            foreach (GameObject table in GameController.gameCtrl.tables) table.GetComponent<PointTable>().valueProductUpgrades[chkNumbProduct] = goldStart[chkNumbProduct];
            SaveGoldUpgradesData();
        }

        if (count[chkNumbProduct] == 4)
        {
            goldUpgradesProduct[chkNumbProduct] = goldUpgrades;
            // 3600 * 9 = 32400 seconds, the longest timer; it is the one the fifth purchase runs.
            timeUpgrades[chkNumbProduct] = 3600 * 9;
            goldStart[chkNumbProduct] = 250;
            goldEnd[chkNumbProduct] = 400;
            txtGoldStart[chkNumbProduct].text = "+" + goldStart[chkNumbProduct] + "%";
            txtGoldEnd[chkNumbProduct].text = "+" + goldEnd[chkNumbProduct] + "%";
            foreach (GameObject table in GameController.gameCtrl.tables) table.GetComponent<PointTable>().valueProductUpgrades[chkNumbProduct] = goldStart[chkNumbProduct];
            SaveGoldUpgradesData();
        }

        // At level 5 the price and time are left as they were. Only the percentages are fixed at
        // 400, and both labels read "Max".
        if (count[chkNumbProduct] == 5)
        {
            goldStart[chkNumbProduct] = 400;
            goldEnd[chkNumbProduct] = 400;
            txtGoldStart[chkNumbProduct].text = "Max";
            txtGoldEnd[chkNumbProduct].text = "Max";
            foreach (GameObject table in GameController.gameCtrl.tables) table.GetComponent<PointTable>().valueProductUpgrades[chkNumbProduct] = goldStart[chkNumbProduct];
            // Gives the button the same maxed look that Awake gives a loaded level-5 index. Child
            // 3 is re-shown on every pass after child i is hidden, so it ends up visible even on
            // the pass that hides it.
            for (int i = 0; i < btnShowMax[chkNumbProduct].transform.childCount; i++)
            {
                btnShowMax[chkNumbProduct].transform.GetChild(i).gameObject.SetActive(false);
                btnShowMax[chkNumbProduct].transform.GetChild(3).gameObject.SetActive(true);
            }
            // Saves the capped percentages of 400; ClickUpgrades already saved the level itself.
            SaveGoldUpgradesData();
        }
        // Hien thi gil trị gold upgrade
        txtGoldUpgrades[chkNumbProduct].text = "" + Utilities.ConvertCash(goldUpgradesProduct[chkNumbProduct]);
        // Hien thi thời gian upgrade
        txtTimeUpgrades[chkNumbProduct].text = "" + Utilities.ConvertTime(timeUpgrades[chkNumbProduct]);
    }

    /// <summary>
    /// To do done upgrades
    /// </summary>
    public void DoneUpgrades()
    {
        // Play sound     
        SoundManager.sound.PlaySoundUpgrades();
        // Check skip diamond upgrade
        checkSkipDiamond = true;
        // Hide image time upgrade
        imgTimeUpgrade.SetActive(false);

    }

    /// <summary>
    /// To befor continue done upgrades
    /// </summary>
    public void BtnConfirmSkipDiamond()
    {
        // Only opens the confirmation dialog, with the current skip price in its title. No
        // diamonds move until BtnSkipUpgradesProduct runs.
        txtTitleDim.text = "Do you want to use " + diamondSkip + "?";
        pnConfirmSkip.SetActive(true);
    }

    /// <summary>
    /// To off dialog
    /// </summary>
    public void OffDialogConfirm()
    {
        // Closes the dialog without changing any upgrade or currency state.
        pnConfirmSkip.SetActive(false);
    }

    /// <summary>
    /// To skip upgrades
    /// </summary>
    public void BtnSkipUpgradesProduct()
    {
        // Check gold diamond
        if (GameController.gameCtrl.totalDiamond >= diamondSkip)
        {
            // The balance is checked here again, rather than trusting btnConfirm, because Update
            // refreshes that button only once a frame. After paying, the flag and the timer end
            // set to now let the next Update run the normal completion path. diamondSkip stays 0
            // until the next ClickUpgrades sets a new price. Example: at level 2 with 500
            // diamonds, paying 211 leaves 289.
            pnConfirmSkip.SetActive(false);
            // check skip diamond upgrade
            checkSkipDiamond = true;
            // get total diamond
            GameController.gameCtrl.totalDiamond = GameController.gameCtrl.totalDiamond - diamondSkip;
            // get diamond skip
            diamondSkip = 0;
            //save diamond skip
            SaveDiamondSkip();
            // to finih time upgrade
            DateTimeUtils.GetInstance().PutDateTime(DateTime.Now.AddSeconds(0), "timeupgrades");
        }
    }

    /// <summary>
    /// save diamond skip upgrades
    /// </summary>
    public void SaveDiamondSkip()
    {
        //check save data
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            // get data 
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            // add class
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        // set diamond skip
        myData.diamondSkip = diamondSkip;
        // The skip price, the flag and canCount are saved together, so after a restart Awake can
        // tell whether an upgrade was counting or had been skipped, and it reads all three back.
        myData.checkSkipDiamond = checkSkipDiamond;
        myData.canCount = DateTimeUtils.canCount;
        // jumpt data in class Data
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        // save jsongdata
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }
}
