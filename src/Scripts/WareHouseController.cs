/*
 * Runs the warehouse upgrade screen: it loads the saved warehouse stats, previews what the next 1,
 * 10 or 50 levels would add and cost (or as many levels as the player's gold covers), charges the
 * gold and applies the levels, and spawns an extra transporter at milestone levels. The preview
 * replays the whole level curve from level 1 twice. ExceptIndex sums the per-level gains up to the
 * current level, IndexChildren sums them up to the target level, and ShowIndex subtracts one total
 * from the other. IndexUpgradeLevel is the only method that changes the real totals. Update
 * re-runs the selected tab's preview every frame while the dialog is open, so its cost, button
 * state and warning arrows follow the live gold total. The preview and purchase share the gold,
 * showPlusGold and countLevel fields, so a purchase must use the values from the latest ShowIndex
 * for the same tab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Keeps two sets of numbers side by side. The total* and plus* fields describe the real warehouse
/// and are changed only by IndexUpgradeLevel and the save load. The show*, gold, crrLevelHouse and
/// except* fields are scratch state for the level-curve replay in ShowIndex, and each ShowIndex
/// call overwrites them.
/// </summary>
public class WareHouseController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. It is a second static handle next to the lazily found wareHouse property
    /// below, and both point at this component once Awake has run.
    /// </summary>
    public static WareHouseController _wh;
    public DragCameraControll scrollMap;

    public GameObject dialogWareHouse;
    public GameObject pointInssCharacter;
    public GameObject btnWareHouseTuto;
  
    public int chkAnimWareHouse;
    
    /// <summary>
    /// Selected upgrade tab: 0 is x1, 1 is x10, 2 is x50, 3 is max. Update, ShowIndex,
    /// ShowSliderUpgrade and BtnUpgradesLevel all switch on it. The Upgrade methods set it only
    /// while levelHouse is below 800.
    /// </summary>
    public int indexUpgradesHouse;
    /// <summary>
    /// Multipliers applied to capacity and loading speed at the milestone levels 10, 25, 50, 75,
    /// 100, 140, 180, 220, 280, 400, 500, 550 and 800. The preview methods use upLevel799 at level
    /// 800, and IndexUpgradeLevel uses upLevel800 there.
    /// </summary>
    public float upLevel9, upLevel24, upLevel49, upLevel75, upLevel99, upLevel140, upLevel180, upLevel220, upLevel280, upLevel400, upLevel500, upLevel550, upLevel800, upLevel799;

    /// <summary>
    /// gold is the single-level price produced by the replay, and BtnUpgradesLevel charges it on
    /// the x1 tab. showPlusGold is the summed price that the other tabs charge. crrGoldUpgrades
    /// holds the price last paid, scaled up per level gained, and DialogWareHouse tests it for a
    /// first open.
    /// </summary>
    public double originalGoldUpgardes, crrGoldUpgrades, gold, showPlusGold;

    public Text txtGoldUpgrades;
    public Text txtMaxLevelUpgrades;
    public Text txtLevelWareHouse;
    public Text txtShowLevel;
    public Text txtTotalTranspoters;
    public Text txtPlusTranspoters;
    public Text txtTotalCapacity;
    public Text txtPlusCapacity;
    public Text txtTotalLoadingSpeed;
    public Text txtPlusLoadingSpeed;
    public Text txtTotalWalkSpeed;
    public Text txtPlusWalkSpeed;
    public Text txtMaxResource;
    public Text txtPlusResource;

    /// <summary>
    /// levelHouse is the real warehouse level and is capped at 800 by every upgrade path.
    /// crrLevelHouse is the simulated level counter that ExceptIndex and IndexChildren advance from
    /// 1 during a replay.
    /// </summary>
    public int levelHouse, crrLevelHouse;
    [HideInInspector]
    public double totalResourceTransport, plusResourceTransport, showPlusResource;
    [HideInInspector]
    public double totalTimeResource;
    [HideInInspector]
    public double totalTranspoters, plusTranspoters, showPlusTranspoters;
    [HideInInspector]
    public double totalCapacity, plusCapacity, showCapacity, showPlusCapa;
    [HideInInspector]
    public double totalLoadingSpeed, plusLoadingSpeed, showLoadingSpeed, showPlusLoading;
    [HideInInspector]
    public double totalWalkSpeed, plusWalkSpeed, showPlusWalk;
    [HideInInspector]
    public int countTable;


    /// <summary>
    /// slTotalUpgrades shows progress through the current milestone bracket. slCrrUpgrades shows
    /// the same bracket with the selected tab's levels added on top. ShowSliderUpgrade sets both.
    /// </summary>
    public Slider slTotalUpgrades;
    public Slider slCrrUpgrades;

    public GameObject dialogImports;
    /// <summary>
    /// Count read from the save in Awake and incremented by BtnUnlockImports.
    /// </summary>
    public int totalImportsUnlock;

    public Button btnUpgrades;
    public Text getExtraLevel;
    /// <summary>
    /// True while the warehouse dialog is open. Update then re-runs the selected tab's Upgrade
    /// method every frame, so the cost and button state track gold that changes elsewhere.
    /// </summary>
    public bool chkPopup;
    public bool chkBtnMax;

    public GameObject objArrow;
    public GameObject arrowWarningX1, arrowWarningx10, arrowWarningx50;
    /// <summary>
    /// Prices of the x1, x10 and x50 tabs as last computed by ShowIndex. CheckUpArrowUpgrades
    /// compares them to the player's gold every frame. All three are filled only because
    /// AllIndexWareHouseOriginal and BtnUpgradesLevel run all three tabs.
    /// </summary>
    public double arrGoldX1, arrGoldX10, arrGoldX50;

    private static WareHouseController _warehouseCtrl;
    /// <summary>
    /// Lazy accessor. On first use it searches the scene with FindObjectOfType and caches the
    /// result, and it searches again whenever the cached reference compares equal to null.
    /// </summary>
    public static WareHouseController wareHouse
    {
        get
        {
            if (_warehouseCtrl == null)
            {
                _warehouseCtrl = FindObjectOfType<WareHouseController>();
            }
            return _warehouseCtrl;
        }
    }
    /// <summary>
    /// Starts as an empty Data object. It is replaced only when a saved JSON string exists, so its
    /// defaults are never copied into the fields.
    /// </summary>
    private Data myData = new Data();
    
    /// <summary>
    /// Restores the warehouse from the saved JSON, then builds the derived figures and fills all
    /// three tab prices. The derived step must run after the load, because it reads the loaded
    /// capacity, loading speed, walk speed, transporters and table count.
    /// </summary>
    void Awake()
    {
        _wh = this;

        // With no saved key the fields keep their serialized values, and no extra transporters are
        // spawned.
        if(PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
        
            // JsonUtility rebuilds the Data object from the string that was copied into
            // SaveData.dataSave.jsonData just before, so the shared copy and this parse stay in
            // step.
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);

            levelHouse = myData.levelWareHouse;

            totalCapacity = myData.totalCapaWareHouse;
            totalLoadingSpeed = myData.totalLoadingSpeedWareHouse;

            totalImportsUnlock = myData.totalUnlockImports;

            totalTranspoters = myData.totalTransportersWareHouse;
            totalWalkSpeed = myData.totalWalkSpeedWareHouse;

            countTable = myData.numberTable;
            
            // The restored tutorial step is what Update checks against 7 to show or hide the
            // warehouse button.
            Tutorial1.tutorial.tuto = myData.tuTorial;

            // Spawning runs as a coroutine so the pooled characters appear one by one after load,
            // not all in the same frame.
            StartCoroutine(DellayInssChar1());
        }

        // Runs on every start, saved or not, so plusCapacity, the transport rate and the arrow
        // thresholds are set before the first Update.
        AllIndexWareHouseOriginal();
             
        // Only the small level label is written here. The full dialog texts are written by
        // DialogWareHouse and IndexUpgradeLevel.
        txtShowLevel.text = "" + levelHouse;

        GetExtraText();
    }

    /// <summary>
    /// Recreates the saved transporters by taking pooled "Char1" objects. It places each at
    /// pointInssCharacter, activates it and registers it in GameController.gameCtrl.char1.
    /// </summary>
    IEnumerator DellayInssChar1()
    {
        yield return new WaitForSeconds(0.6f);
        
            // Spawns one fewer than totalTranspoters. With 3 saved transporters it spawns 2, the
            // first at about 2.1 s (0.6 + 1.5) and the second at about 3.6 s. With 1 or fewer the
            // loop does not run.
            for (int i = 0; i < (totalTranspoters - 1); i++)
            {
                yield return new WaitForSeconds(1.5f);

                GameObject trs = ObjectPooler.sharedInstance.GetPooledObject("Char1");
                trs.transform.position = pointInssCharacter.transform.position;
                trs.gameObject.SetActive(true);
                GameController.gameCtrl.char1.Add(trs);
            }
    }

    /// <summary>
    /// Per-frame upkeep: it locks the button at the level cap, shows the warehouse button according
    /// to tutorial progress, refreshes the open dialog and updates the warning arrows.
    /// </summary>
    void Update()
    {
        // Once the button is non-interactable this block stops matching, so it runs only once. The
        // Upgrade methods skip ShowIndex at 800, so nothing shown here turns the button back on.
        if(levelHouse >= 800 && btnUpgrades.interactable)
        {
            for(int a = 0; a < btnUpgrades.transform.childCount; a++)
            {
                btnUpgrades.interactable = false;
                btnUpgrades.transform.GetChild(a).gameObject.SetActive(false);
                // The button must have at least four children. Every child is hidden, and then
                // child 3 is shown as the max-level state.
                btnUpgrades.transform.GetChild(3).gameObject.SetActive(true);
            }
        }
        
        // Below tutorial step 7 the warehouse entry button and the arrow are kept hidden. The
        // check on activeSelf avoids calling SetActive every frame.
        if (Tutorial1.tutorial.tuto < 7)
        {
            if(btnWareHouseTuto.activeSelf)
            {
                btnWareHouseTuto.SetActive(false);
                objArrow.SetActive(false);
                
            }            
        }
        // The button appears once the tutorial has reached step 7 and the first table's level is
        // at least 5. Both conditions are read live each frame.
        if(Tutorial1.tutorial.tuto >= 7 && !btnWareHouseTuto.activeSelf && TableController.table.levelTable[0] >= 5)
        {
            btnWareHouseTuto.SetActive(true);
        }

        // Re-runs the preview for the selected tab every frame. This is what keeps gold,
        // showPlusGold, countLevel and the button's interactable state current before a click
        // reaches BtnUpgradesLevel.
        if(chkPopup)
        {
            if(indexUpgradesHouse == 0)
            {
                UpgradeX1();
            }
            if(indexUpgradesHouse == 1)
            {
                UpgradeX10();
            }
            if(indexUpgradesHouse == 2)
            {
                UpgradeX50();
            }
            if(indexUpgradesHouse == 3)
            {
                UpgradeMax();
            }
        }

        // Runs every frame, dialog open or not, using the prices last stored by ShowIndex.
        CheckUpArrowUpgrades();
               
    }

    /// <summary>
    /// Derives the next-level gains and the current output from the totals, then runs all three
    /// fixed tabs so every arrow threshold is filled.
    /// </summary>
    public void AllIndexWareHouseOriginal()
    {
        // Next-level gain is 20% of the current value. A capacity of 40 gives plusCapacity 8.
        plusCapacity = (totalCapacity * 1.2) - totalCapacity;
        plusLoadingSpeed = (totalLoadingSpeed * 1.2) - totalLoadingSpeed;
        plusWalkSpeed = 0.01;     
        // Round-trip time is twice the capacity over the loading speed, plus twice the table count
        // over the walk speed. With capacity 40, loading 20, 2 tables and walk speed 1 that is
        // 80/20 + 4/1 = 8. Output is then 40 / 8 * 60 * transporters, which is 300 per minute for
        // one transporter.
        totalTimeResource = (totalCapacity * 2) / totalLoadingSpeed + countTable * 2 / totalWalkSpeed;
        totalResourceTransport = (totalCapacity / totalTimeResource) * 60 * totalTranspoters;

        // Order matters: each call overwrites the shared replay fields. x50 and x10 go first to
        // fill arrGoldX50 and arrGoldX10, and x1 runs last so the x1 tab is selected and gold
        // holds the single-level price.
        UpgradeX50();
        UpgradeX10();
        UpgradeX1();
    }

    /// <summary>
    /// Shows a warning arrow for each tab whose price the player can pay, but only while the
    /// warehouse button is visible. It hides each arrow again once gold drops below its price.
    /// </summary>
    public void CheckUpArrowUpgrades()
    {
        if(!arrowWarningX1.activeSelf && TableController.table.totalGold >= arrGoldX1 && btnWareHouseTuto.activeSelf)
        {
            objArrow.SetActive(true);
            arrowWarningX1.SetActive(true);
        }
        // The shared objArrow is hidden only through the x1 check. The x10 and x50 prices include
        // the x1 price plus further positive prices, so a player who cannot pay x1 cannot pay
        // those either.
        if(arrowWarningX1.activeSelf && TableController.table.totalGold < arrGoldX1)
        {
            objArrow.SetActive(false);
            arrowWarningX1.SetActive(false);
        }
        if(!arrowWarningx10.activeSelf && TableController.table.totalGold >= arrGoldX10 && btnWareHouseTuto.activeSelf)
        {
            objArrow.SetActive(true);
            arrowWarningx10.SetActive(true);
        }
        if(arrowWarningx10.activeSelf && TableController.table.totalGold < arrGoldX10)
        {
            arrowWarningx10.SetActive(false);
        }
        if(!arrowWarningx50.activeSelf && TableController.table.totalGold >= arrGoldX50 && btnWareHouseTuto.activeSelf)
        {
            objArrow.SetActive(true);
            arrowWarningx50.SetActive(true);
        }
        if(arrowWarningx50.activeSelf && TableController.table.totalGold < arrGoldX50)
        {
            arrowWarningx50.SetActive(false);
        }
    }

    /// <summary>
    /// Writes the next milestone at which a transporter is gained. Each range ends just below the
    /// milestone it names. At level 0 no branch matches and the text is left as it was.
    /// </summary>
    public void GetExtraText()
    {
        if(levelHouse > 0 && levelHouse < 10)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 10";
        }
        else if(levelHouse >= 10 && levelHouse < 25)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 25";
        }
        else if(levelHouse >= 25 && levelHouse < 50)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 50";
        }
        else if(levelHouse >= 50 && levelHouse < 75)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 75";
        }
        else if(levelHouse >= 75 && levelHouse < 100)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 100";
        }
        else if(levelHouse >= 100 && levelHouse < 140)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 140";
        }
        else if(levelHouse >= 140 && levelHouse < 180)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 180";
        }
        else if(levelHouse >= 180 && levelHouse < 220)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 220";
        }
        else if(levelHouse >= 220 && levelHouse < 280)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 280";
        }
        else if(levelHouse >= 280 && levelHouse < 400)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 400";
        }
        else if(levelHouse >= 400 && levelHouse < 500)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 500";
        }
        else if(levelHouse >= 500 && levelHouse < 550)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 550";
        }
        else if(levelHouse >= 550 && levelHouse < 800)
        {
            getExtraLevel.text = "Get Extra Transporter at Level 800";
        }
        else if(levelHouse == 800)
        {
            getExtraLevel.text = "Max";
        }
    }

    /// <summary>
    /// Highlight images for the four tabs. Each Upgrade method turns on its own image and turns off
    /// the other three.
    /// </summary>
    public GameObject imgX1, imgX10, imgX50, imgXmax;
    /// <summary>
    /// Number of IndexChildren steps ShowIndex replays for the selected tab. Each Upgrade method
    /// sets it to 0 before ShowIndex recomputes it.
    /// </summary>
    public int number;

    /// <summary>
    /// Selects the x1 tab and recomputes its price and gains. It also serves as a refresh, since
    /// Update and BtnUpgradesLevel call it repeatedly.
    /// </summary>
    public void UpgradeX1()
    {
        imgX1.SetActive(true);
        imgX10.SetActive(false);
        imgX50.SetActive(false);
        imgXmax.SetActive(false);

        // At level 800 only the highlight and the slider change. indexUpgradesHouse, the texts and
        // the price fields keep their previous values.
        if(levelHouse < 800)
        {
            indexUpgradesHouse = 0;
            txtMaxLevelUpgrades.text = "Level Up";
            number = 0;
            ShowIndex();
        }
        
        // Runs even at the cap, which is how the sliders reach their full 1/1 state at level 800.
        ShowSliderUpgrade();
        
    }

    /// <summary>
    /// Same as UpgradeX1, for the ten-level tab (index 1).
    /// </summary>
    public void UpgradeX10()
    {
        imgX1.SetActive(false);
        imgX10.SetActive(true);
        imgX50.SetActive(false);
        imgXmax.SetActive(false);

        if(levelHouse < 800)
        {
            indexUpgradesHouse = 1;
            txtMaxLevelUpgrades.text = "Level Up";
            number = 0;
            ShowIndex();
        }
        
        ShowSliderUpgrade();
        
    }
    /// <summary>
    /// Same as UpgradeX1, for the fifty-level tab (index 2).
    /// </summary>
    public void UpgradeX50()
    {
        imgX1.SetActive(false);
        imgX10.SetActive(false);
        imgX50.SetActive(true);
        imgXmax.SetActive(false);

        if(levelHouse < 800)
        {
            indexUpgradesHouse = 2;
            txtMaxLevelUpgrades.text = "Level Up";
            number = 0;
            ShowIndex();
        }

        ShowSliderUpgrade();
        
    }

    /// <summary>
    /// Max tab. The "Level Up N" label is not set here, because ShowIndex case 3 writes it once it
    /// knows how many levels the gold covers.
    /// </summary>
    public void UpgradeMax()
    {
        imgX1.SetActive(false);
        imgX10.SetActive(false);
        imgX50.SetActive(false);
        imgXmax.SetActive(true);

        if(levelHouse < 800)
        {
            indexUpgradesHouse = 3;
            
            number = 0;
            ShowIndex();
        }
        
        ShowSliderUpgrade();        
    }

    /// <summary>
    /// Previews the selected tab by replaying the level curve from a fixed start: level 1, capacity
    /// 40, loading 20, price 30. The first pass runs ExceptIndex up to the current level. The
    /// second pass runs IndexChildren up to the target level. The difference between the two sums
    /// is the gain and cost of just the levels being bought. The projected output then uses the
    /// real totals plus those gains.
    /// </summary>
    public void ShowIndex()
    {
        switch(indexUpgradesHouse)
        {
            case 0:
            {
                // Restores the fixed starting point, so ExceptIndex replays from the same curve
                // each time and earlier calls leave nothing behind.
                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.0;
                gold = 30;
                number = levelHouse;
                showPlusGold = 0.0;



                
                // Clears the accumulators, because ExceptIndex only adds to them.
                exceptGold = 0.0;
                exceptLoading = 0.0;
                exceptCapa = 0.0;
                exceptWalk = 0.0;
                exceptTransporters = 0.0;
                // levelHouse - 1 steps move crrLevelHouse from 1 to levelHouse, so except* holds
                // the summed gains of levels 2 through levelHouse. At level 1 the loop does not
                // run and all except* values stay 0.
                for (int i = 0; i < levelHouse - 1; i++)
                {                    
                    ExceptIndex();
                }                

                // Resets the simulated stats, because ExceptIndex has advanced showCapacity,
                // showLoadingSpeed and gold, and IndexChildren must start from the same point.
                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.0;
                showPlusResource = 0.0;
                gold = 30;                
                
                
                // levelHouse steps reach crrLevelHouse = levelHouse + 1, one step past the first
                // pass. At level 3, gold ends at 30 × 1.08 × 1.08 = 34.992, which is the
                // single-level price for going from 3 to 4.
                for (int i = 0; i < number; i++)
                {
                    IndexChildren();
                    // Written inside the loop, so only the last iteration's price stays. At
                    // levelHouse 0 the loop does not run and the label is left unchanged.
                    txtGoldUpgrades.text = " " + Utilities.ConvertCash(gold);
                }

                // Subtracting the first pass leaves only the last step's gains. At level 9 the
                // second pass reaches the level-10 milestone, so showPlusTranspoters becomes 1.
                // showPlusGold is not reduced here, because this tab charges gold.
                showPlusTranspoters = showPlusTranspoters - exceptTransporters;
                showPlusWalk = showPlusWalk - exceptWalk;
                showPlusLoading = showPlusLoading - exceptLoading;
                showPlusCapa = showPlusCapa - exceptCapa;
                          

                // Uses the real totals plus the previewed gains, so the time matches what the
                // warehouse would have after the purchase.
                totalTimeResource = (showPlusCapa + totalCapacity) * 2 / (showPlusLoading + totalLoadingSpeed) + countTable * 2 / (showPlusWalk + totalWalkSpeed);
                // The gain is shown as the projected output minus the current
                // totalResourceTransport, so the figure is only as current as the last
                // AllIndexWareHouseOriginal or IndexUpgradeLevel call.
                showPlusResource = (((showPlusCapa + totalCapacity) / totalTimeResource) * (60) * (showPlusTranspoters + totalTranspoters)) - totalResourceTransport;


                txtPlusTranspoters.text = "+" + Utilities.ConvertCash(showPlusTranspoters);
                txtPlusCapacity.text ="+" + Utilities.ConvertCash(showPlusCapa);
                txtPlusLoadingSpeed.text = "+" + Utilities.ConvertCash(showPlusLoading) + "/s";
                txtPlusWalkSpeed.text = "+" + (float)showPlusWalk + "m/s";
                txtPlusResource.text = "+" + Utilities.ConvertCash(showPlusResource) + "/min";


                // The button follows affordability of this tab's price. Because Update reruns this
                // every frame while the dialog is open, gold earned or spent elsewhere takes
                // effect at once.
                if(TableController.table.totalGold < gold)
                {
                    btnUpgrades.interactable = false;
                }
                else
                {
                    btnUpgrades.interactable = true;
                }

                // Stored for the x1 warning arrow in CheckUpArrowUpgrades.
                arrGoldX1 = gold;
                
                break;
            }
            case 1:
            {
                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.0;                
                gold = 30;
  
                // levelHouse + 9 steps reach crrLevelHouse = levelHouse + 10, so after the
                // subtraction the sums cover exactly the next ten levels. Near the cap, steps past
                // 800 match no branch and add nothing, so the total covers only the levels up to
                // 800.
                number = levelHouse + 9;
                showPlusGold = 0.0;

                
               
                
                exceptGold = 0.0;
                exceptLoading = 0.0;
                exceptCapa = 0.0;
                exceptWalk = 0.0;
                exceptTransporters = 0.0;
                for (int i = 0; i < levelHouse - 1; i++)
                {                    
                    ExceptIndex();
                }                

                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.0;
                showPlusResource = 0.0;
                gold = 30;                                                
                                
                for (int i = 0; i < number; i++)
                {
                    IndexChildren();
                }

                // Total price of the ten levels. At level 3, the second pass sums the prices of
                // levels 2 through 13 and exceptGold holds 30 + 32.4 = 62.4 for levels 2 and 3, so
                // the result is the price of levels 4 through 13.
                showPlusGold = showPlusGold - exceptGold;
                showPlusTranspoters = showPlusTranspoters - exceptTransporters;
                showPlusWalk = showPlusWalk - exceptWalk;
                showPlusLoading = showPlusLoading - exceptLoading;
                showPlusCapa = showPlusCapa - exceptCapa;                

                totalTimeResource = (showPlusCapa + totalCapacity) * 2 / (showPlusLoading + totalLoadingSpeed) + countTable * 2 / (showPlusWalk + totalWalkSpeed);
                showPlusResource = (((showPlusCapa + totalCapacity) / totalTimeResource) * (60) * (showPlusTranspoters + totalTranspoters)) - totalResourceTransport;


                if(indexUpgradesHouse != 0)
                {
                    txtGoldUpgrades.text = " " + Utilities.ConvertCash(showPlusGold);
                    txtPlusTranspoters.text = "+" + Utilities.ConvertCash(showPlusTranspoters);
                    txtPlusCapacity.text ="+" + Utilities.ConvertCash(showPlusCapa);
                    txtPlusLoadingSpeed.text = "+" + Utilities.ConvertCash(showPlusLoading) + "/s";
                    txtPlusWalkSpeed.text = "+" + (float)showPlusWalk + "m/s";
                    txtPlusResource.text = "+" + Utilities.ConvertCash(showPlusResource) + "/min";
                }

                if(TableController.table.totalGold < showPlusGold)
                {
                    btnUpgrades.interactable = false;
                }
                else
                {
                    btnUpgrades.interactable = true;
                }

                // Stored for the x10 warning arrow. BtnUpgradesLevel charges the same showPlusGold
                // when this tab is selected.
                arrGoldX10 = showPlusGold;
                
                break;
            }
            case 2:
            {
                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.0;                
                gold = 30;
  
                // levelHouse + 49 steps give the next fifty levels, computed the same way as the
                // ten-level case, and they are likewise capped by the curve ending at 800.
                number = levelHouse + 49;
                showPlusGold = 0.0;

               
                exceptGold = 0.0;
                exceptLoading = 0.0;
                exceptCapa = 0.0;
                exceptWalk = 0.0;
                exceptTransporters = 0.0;
                for (int i = 0; i < levelHouse - 1; i++)
                {                    
                    ExceptIndex();
                }                

                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.0;
                showPlusResource = 0.0;
                gold = 30;                                                
                                
                for (int i = 0; i < number; i++)
                {
                    IndexChildren();
                }

                showPlusGold = showPlusGold - exceptGold;
                showPlusTranspoters = showPlusTranspoters - exceptTransporters;
                showPlusWalk = showPlusWalk - exceptWalk;
                showPlusLoading = showPlusLoading - exceptLoading;
                showPlusCapa = showPlusCapa - exceptCapa;
                

                totalTimeResource = (showPlusCapa + totalCapacity) * 2 / (showPlusLoading + totalLoadingSpeed) + countTable * 2 / (showPlusWalk + totalWalkSpeed);
                showPlusResource = (((showPlusCapa + totalCapacity) / totalTimeResource) * (60) * (showPlusTranspoters + totalTranspoters)) - totalResourceTransport;


                if(indexUpgradesHouse != 0)
                {
                    txtGoldUpgrades.text = " " + Utilities.ConvertCash(showPlusGold);
                    txtPlusTranspoters.text = "+" + Utilities.ConvertCash(showPlusTranspoters);
                    txtPlusCapacity.text ="+" + Utilities.ConvertCash(showPlusCapa);
                    txtPlusLoadingSpeed.text = "+" + Utilities.ConvertCash(showPlusLoading) + "/s";
                    txtPlusWalkSpeed.text = "+" + (float)showPlusWalk + "m/s";
                    txtPlusResource.text = "+" + Utilities.ConvertCash(showPlusResource) + "/min";
                }

                if(TableController.table.totalGold < showPlusGold)
                {
                    btnUpgrades.interactable = false;
                }
                else
                {
                    btnUpgrades.interactable = true;
                }

                // Stored for the x50 warning arrow, and charged by BtnUpgradesLevel when this tab
                // is selected.
                arrGoldX50 = showPlusGold;
                
                break;
            }
            case 3:
            {
                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.01;                
                gold = 30;
                // Lets CheckCountLevelMax keep stepping until it meets the first level the player
                // cannot pay for.
                chkStop = true;

                // countLevel starts at 1 and is raised by CheckCountLevelMax for each extra
                // affordable level. showPlusGold must be zero at this point, because
                // CheckCountLevelMax adds onto it.
                countLevel = 1;
                showPlusGold = 0.0;

                
                exceptGold = 0.0;
                exceptLoading = 0.0;
                exceptCapa = 0.0;
                exceptWalk = 0.0;
                exceptTransporters = 0.0;
                for (int i = 0; i < levelHouse - 1; i++)
                {                    
                    ExceptIndex();
                }                

                // Must run after the ExceptIndex pass, because it subtracts exceptGold to get the
                // cost of the levels beyond the current one. Only its countLevel result is kept,
                // since the lines that follow reset the sums.
                CheckCountLevelMax();

                crrLevelHouse = 1;
                showPlusTranspoters = 0.0;
                showPlusCapa = 0.0;
                showPlusLoading = 0.0;
                showCapacity = 40;
                showLoadingSpeed = 20;
                showPlusWalk = 0.0;
                showPlusResource = 0.0;
                gold = 30;                
                showPlusGold = 0.0;
                

                // With two or more affordable levels, countLevel + levelHouse - 1 steps reach
                // crrLevelHouse = levelHouse + countLevel, so the difference covers exactly
                // countLevel levels. At level 1 with 100 gold, countLevel is 3 and the cost shown
                // is 30 + 32.4 + 34.992 = 97.392.
                if(countLevel > 1)
                {
                    number = countLevel + levelHouse;

                    for (int i = 0; i < number - 1; i++)
                    {
                        IndexChildren();
                    }
                }
                // With one level or none affordable, the tab falls back to the single-level
                // preview, and countLevel is forced to 1 so the label reads "Level Up 1" and a
                // purchase applies one level.
                if(countLevel <= 1)
                {
                    number = levelHouse;
                    countLevel = 1;
                    for (int i = 0; i < number; i++)
                    {
                        IndexChildren();
                        txtGoldUpgrades.text = " " + Utilities.ConvertCash(gold);
                    }
                }
                
                showPlusGold = showPlusGold - exceptGold;
                showPlusTranspoters = showPlusTranspoters - exceptTransporters;
                showPlusWalk = showPlusWalk - exceptWalk;
                showPlusLoading = showPlusLoading - exceptLoading;
                showPlusCapa = showPlusCapa - exceptCapa;
                
                
                // Only a multi-level result replaces the price label. The single-level branch has
                // already written gold inside its loop.
                if(indexUpgradesHouse != 0 && countLevel > 1)
                {
                    txtGoldUpgrades.text = " " + Utilities.ConvertCash(showPlusGold);
                }

                // showPlusGold here is the cost of countLevel levels, or of one level in the
                // fallback branch. The button is disabled when even that cannot be paid.
                if(TableController.table.totalGold < showPlusGold)
                {
                    btnUpgrades.interactable = false;
                }
                else
                {
                    btnUpgrades.interactable = true;
                }

                totalTimeResource = (showPlusCapa + totalCapacity) * 2 / (showPlusLoading + totalLoadingSpeed) + countTable * 2 / (showPlusWalk + totalWalkSpeed);
                showPlusResource = (((showPlusCapa + totalCapacity) / totalTimeResource) * (60) * (showPlusTranspoters + totalTranspoters)) - totalResourceTransport;

                txtPlusTranspoters.text = "+" + Utilities.ConvertCash(showPlusTranspoters);
                txtPlusCapacity.text ="+" + Utilities.ConvertCash(showPlusCapa);
                txtPlusLoadingSpeed.text = "+" + Utilities.ConvertCash(showPlusLoading) + "/s";
                txtPlusWalkSpeed.text = "+" + (float)showPlusWalk + "m/s";
                // Shows how many levels a max purchase would apply.
                txtMaxLevelUpgrades.text = "Level Up " + countLevel;
                txtPlusResource.text = "+" + Utilities.ConvertCash(showPlusResource) + "/min";
       
                break;
            }
        }
    }        

    /// <summary>
    /// Cleared by CheckCountLevelMax at the first level the player cannot pay for. After that it
    /// stops further IndexChildren steps and countLevel changes. ShowIndex sets it back to true
    /// before each max preview.
    /// </summary>
    private bool chkStop;
    private int countLevel;

    /// <summary>
    /// Counts how many levels past levelHouse the player's gold covers. It restarts the curve, adds
    /// one level's price per step, and compares the running cost of the levels above the current
    /// one with the gold total. Example at level 1 with 100 gold: the costs 30, 62.4 and 97.392
    /// fit, so countLevel climbs to 4. Adding the next level brings the cost to about 135.18, which
    /// is over, so countLevel drops back to 3.
    /// </summary>
    public void CheckCountLevelMax()
    {
        crrLevelHouse = 1;
        gold = 30;

        // The loop runs a fixed 800 times. The level-cap check inside stops further work once
        // countLevel + levelHouse passes 800.
        for (int i = 0; i < 800; i++)
        {
            if((countLevel + levelHouse) <= 800)
            {
                if(chkStop)
                {
                    IndexChildren();
                }                

                // After IndexChildren, crrLevelHouse equals i + 2. This test is therefore true
                // once the replay has moved past the current level, so levels the player already
                // owns are never counted.
                if(i >= levelHouse - 1)
                {
                    showPlusGold = showPlusGold - exceptGold;

                    // Subtracting exceptGold gives the cost of only the new levels. When it fits,
                    // exceptGold is added back so the running sum stays a full total for the next
                    // step.
                    if(showPlusGold <= TableController.table.totalGold && chkStop)
                    {
                        showPlusGold = showPlusGold + exceptGold;
                        countLevel++;
                    }
                    else if(showPlusGold > TableController.table.totalGold && chkStop)
                    {
                        // The first level that cannot be paid for stops the count and removes the
                        // increment given to the last level that was paid for. If even the first
                        // new level cannot be paid for, countLevel ends at 0, which ShowIndex
                        // treats the same as 1.
                        chkStop = false;
                        showPlusGold = showPlusGold - exceptGold;
                        countLevel--;
                    }
                }
            }
        }        
    }

    [HideInInspector]
    public double exceptGold,exceptLoading, exceptCapa, exceptTransporters, exceptWalk;

    /// <summary>
    /// Advances the simulated level by one and adds that level's gain to the except* sums,
    /// following the same curve as IndexChildren. The two methods must stay identical, because the
    /// preview is the difference of their results. Nothing happens once the real level is 800.
    /// </summary>
    public void ExceptIndex()
    {
        if(levelHouse < 800)
        {
            crrLevelHouse++;
            
            // crrLevelHouse starts at 1 and is incremented first, so only level 2 lands here.
            // Level 2 adds 20% of the base values (8 capacity, 4 loading) and the base price of 30
            // without growing them.
            if(0 < crrLevelHouse && crrLevelHouse <= 2)
            {
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.2 - showLoadingSpeed);
                exceptCapa = exceptCapa + (showCapacity * 1.2 - showCapacity);
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                exceptGold = exceptGold + gold;
            }
        
            // Levels 3 to 9 first grow the simulated stats by 20% and the price by 8%, then add
            // the next 20% step. At level 3 that gives capacity 48 with a gain of 9.6, and a price
            // of 32.4.
            if(2 < crrLevelHouse && crrLevelHouse < 10)
            {
                showLoadingSpeed = showLoadingSpeed * 1.2;
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.2 - showLoadingSpeed);
                showCapacity = showCapacity * 1.2;
                exceptCapa = exceptCapa + (showCapacity * 1.2 - showCapacity);
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.08;
                exceptGold = exceptGold + gold;
            }
            
            if(10 < crrLevelHouse && crrLevelHouse < 25)
            {
                showLoadingSpeed = showLoadingSpeed * 1.16;
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.16 - showLoadingSpeed);
                showCapacity =  showCapacity * 1.16;
                exceptCapa = exceptCapa + (showCapacity * 1.16 - showCapacity);
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.15;  
                exceptGold = exceptGold + gold;
            }
            
            if(25 < crrLevelHouse && crrLevelHouse < 50)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.2;
                exceptGold = exceptGold + gold;     
            } 
                        
                                    
            if(50 < crrLevelHouse && crrLevelHouse < 75)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}                
                gold = gold * 1.25;
                exceptGold = exceptGold + gold;                 
            }
          
            if(75 < crrLevelHouse && crrLevelHouse < 100)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}             
                gold = gold * 1.25;
                exceptGold = exceptGold + gold;                 
            }
                      
            if(100 < crrLevelHouse && crrLevelHouse < 140)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}

                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(140 < crrLevelHouse && crrLevelHouse < 180)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.1;
                exceptGold = exceptGold + gold;
            }
            
            if(180 < crrLevelHouse && crrLevelHouse < 220)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.1;
                exceptGold = exceptGold + gold;
            }
            
            if(220 < crrLevelHouse && crrLevelHouse < 280)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                
                gold = gold * 1.1;
                exceptGold = exceptGold + gold;
            }
            
            if(280 < crrLevelHouse && crrLevelHouse < 400)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}                
                gold = gold * 1.1;
                exceptGold = exceptGold + gold;
            }

            if(400 < crrLevelHouse && crrLevelHouse < 500)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}              
                gold = gold * 1.1;
                exceptGold = exceptGold + gold;  
            }

            if(500 < crrLevelHouse && crrLevelHouse < 550)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}              
                gold = gold * 1.1;
                exceptGold = exceptGold + gold;  
            }
    
            if(550 < crrLevelHouse && crrLevelHouse < 800)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                exceptLoading = exceptLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                exceptCapa = exceptCapa + (showCapacity * 1.12 - showCapacity);    
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}             
                gold = gold * 1.1;
                exceptGold = exceptGold + gold;  
            }
                                
            // Milestone levels are excluded from the range branches above, because their bounds
            // are strict. Each milestone adds a transporter, applies its inspector multiplier
            // instead of the range rate, and grows the price by its own factor.
            if(crrLevelHouse == 10)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel9;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel9 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel9;
                exceptCapa = exceptCapa + (showCapacity * upLevel9 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.15;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 25)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel24;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel24 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel24;
                exceptCapa = exceptCapa + (showCapacity * upLevel24 - showCapacity); 
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.2;
                exceptGold = exceptGold + gold;  
            }
            
            if(crrLevelHouse == 50)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel49;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel49 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel49;
                exceptCapa = exceptCapa + (showCapacity * upLevel49 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.25;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 75)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel75;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel75 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel75;
                exceptCapa = exceptCapa + (showCapacity * upLevel75 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.25;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 100)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel99;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel99 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel99;
                exceptCapa = exceptCapa + (showCapacity * upLevel99 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}

                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 140)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel140;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel140 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel140;
                exceptCapa = exceptCapa + (showCapacity * upLevel140 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}

                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 180)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel180;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel180 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel180;
                exceptCapa = exceptCapa + (showCapacity * upLevel180 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                
                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 220)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel220;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel220 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel220;
                exceptCapa = exceptCapa + (showCapacity * upLevel220 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                
                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 280)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel280;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel280 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel280;
                exceptCapa = exceptCapa + (showCapacity * upLevel280 - showCapacity);
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
              
                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 400)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel400;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel400 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel400;
                exceptCapa = exceptCapa + (showCapacity * upLevel400 - showCapacity);      
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}          
                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 500)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel500;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel500 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel500;
                exceptCapa = exceptCapa + (showCapacity * upLevel500 - showCapacity);                   
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 550)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel550;      
                exceptLoading = exceptLoading + (showLoadingSpeed * upLevel550 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel550;
                exceptCapa = exceptCapa + (showCapacity * upLevel550 - showCapacity); 
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
            if(crrLevelHouse == 800)
            {
                exceptTransporters++;
                showLoadingSpeed = showLoadingSpeed * upLevel799;      
                exceptLoading =  exceptLoading + (showLoadingSpeed * upLevel799 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel799;
                exceptCapa = exceptCapa + (showCapacity * upLevel799 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ exceptWalk = exceptWalk + 0.01;}
                
                gold = gold * 1.1;
                exceptGold = exceptGold + gold; 
            }
            
        }
        
    }
    /// <summary>
    /// Advances the simulated level by one and adds that level's gain and price to the show* sums.
    /// It is the counterpart of ExceptIndex, and the two must follow the same curve for the
    /// subtraction in ShowIndex to isolate the levels being bought.
    /// </summary>
    public void IndexChildren()
    {
        if(levelHouse < 800)
        {
            crrLevelHouse++;
            
            // As in ExceptIndex, only simulated level 2 reaches this branch. It adds the base
            // gains and the starting price of 30 without growing them.
            if(0 < crrLevelHouse && crrLevelHouse <= 2)
            {
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.2 - showLoadingSpeed);
                showPlusCapa = showPlusCapa + (showCapacity * 1.2 - showCapacity);
                // Walk speed gains 0.01 on every even simulated level, so ten levels from level 3
                // (levels 4 to 13) add 0.05.
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                showPlusGold = showPlusGold + gold;         
            }
        
            // The same 20% stat growth and 8% price growth as ExceptIndex for levels 3 to 9. The
            // price is grown before it is added, so the level-3 price counted is 32.4, not 30.
            if(2 < crrLevelHouse && crrLevelHouse < 10)
            {
                showLoadingSpeed = showLoadingSpeed * 1.2;
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.2 - showLoadingSpeed);
                showCapacity = showCapacity * 1.2;
                showPlusCapa = showPlusCapa + (showCapacity * 1.2 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.08;
                showPlusGold = showPlusGold + gold;            
            }
            
            if(10 < crrLevelHouse && crrLevelHouse < 25)
            {
                showLoadingSpeed = showLoadingSpeed * 1.16;
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.16 - showLoadingSpeed);
                showCapacity =  showCapacity * 1.16;
                showPlusCapa = showPlusCapa + (showCapacity * 1.16 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.15;          
                showPlusGold = showPlusGold + gold;     
            }
            
            if(25 < crrLevelHouse && crrLevelHouse < 50)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.2;
                showPlusGold = showPlusGold + gold;      
            }  
                                    
            if(50 < crrLevelHouse && crrLevelHouse < 75)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.25;
                showPlusGold = showPlusGold + gold;            
            }
            
            if(75 < crrLevelHouse && crrLevelHouse < 100)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.25;
                showPlusGold = showPlusGold + gold;            
            }
                       
            if(100 < crrLevelHouse && crrLevelHouse < 140)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;          
            }
            
            if(140 < crrLevelHouse && crrLevelHouse < 180)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;
                
            }
            
            if(180 < crrLevelHouse && crrLevelHouse < 220)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;
            }
            
            if(220 < crrLevelHouse && crrLevelHouse < 280)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;
            }
            
            if(280 < crrLevelHouse && crrLevelHouse < 400)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;
            }

            if(400 < crrLevelHouse && crrLevelHouse < 500)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;
            }

            if(500 < crrLevelHouse && crrLevelHouse < 550)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity); 
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}               
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;  
            }
    
            if(550 < crrLevelHouse && crrLevelHouse < 800)
            {
                showLoadingSpeed = showLoadingSpeed * 1.12;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * 1.12 - showLoadingSpeed);
                showCapacity = showCapacity * 1.12;
                showPlusCapa = showPlusCapa + (showCapacity * 1.12 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
                                
            // Level 10 is the first milestone. It adds a transporter and uses upLevel9 for both
            // stats, and the price grows by 15% here compared with 8% on the levels before it.
            if(crrLevelHouse == 10)
            {
                showPlusTranspoters++;
                showLoadingSpeed = showLoadingSpeed * upLevel9;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel9 - showLoadingSpeed);
                showCapacity = showCapacity * upLevel9;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel9 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}
                gold = gold * 1.15; 
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 25)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel24;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel24 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel24;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel24 - showCapacity); 
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;} 
                gold = gold * 1.2;
                showPlusGold = showPlusGold + gold;  
            }
            
            if(crrLevelHouse == 50)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel49;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel49 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel49;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel49 - showCapacity);     
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}           
                gold = gold * 1.25;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 75)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel75;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel75 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel75;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel75 - showCapacity); 
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}                
                gold = gold * 1.25;
                showPlusGold = showPlusGold + gold;  
            }
            
            if(crrLevelHouse == 100)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel99;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel99 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel99;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel99 - showCapacity);
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}                
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold;  
            }
            
            if(crrLevelHouse == 140)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel140;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel140 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel140;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel140 - showCapacity);    
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}             
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 180)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel180;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel180 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel180;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel180 - showCapacity);  
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}            
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 220)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel220;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel220 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel220;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel220 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}             
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 280)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel280;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel280 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel280;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel280 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}             
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 400)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel400;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel400 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel400;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel400 - showCapacity);     
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}         
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 500)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel500;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel500 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel500;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel500 - showCapacity);   
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}                
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 550)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel550;      
                showPlusLoading = showPlusLoading + (showLoadingSpeed * upLevel550 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel550;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel550 - showCapacity); 
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}              
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
            if(crrLevelHouse == 800)
            {
                
                showLoadingSpeed = showLoadingSpeed * upLevel799;      
                showPlusLoading =  showPlusLoading + (showLoadingSpeed * upLevel799 - showLoadingSpeed);
                showPlusTranspoters++;
                showCapacity = showCapacity * upLevel799;
                showPlusCapa = showPlusCapa + (showCapacity * upLevel799 - showCapacity); 
                if(crrLevelHouse % 2 == 0){ showPlusWalk = showPlusWalk + 0.01;}               
                gold = gold * 1.1;
                showPlusGold = showPlusGold + gold; 
            }
            
        }
        
    }

    /// <summary>
    /// Raises the real level by one and applies that level's growth to the real totals. It
    /// recomputes the next-step gains, moves milestone transporters into the total, and rebuilds
    /// the output and all stat texts. BtnUpgradesLevel calls it once per level bought.
    /// </summary>
    public void IndexUpgradeLevel()
    {
        if(levelHouse < 800)
        {
            levelHouse++;

            // Milestone blocks run before the range blocks. That lets the range block reached in
            // the same call move the new plusTranspoters into totalTranspoters, while its own
            // growth is skipped on the milestone level itself.
            if(levelHouse == 10)
            {
                plusTranspoters++;
                totalLoadingSpeed = totalLoadingSpeed * upLevel9;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel9 - totalLoadingSpeed ;
                totalCapacity = totalCapacity * upLevel9;
                plusCapacity = totalCapacity * upLevel9 - totalCapacity;    
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                // crrGoldUpgrades is scaled from the price just paid. After paying 30 to reach
                // level 2, the 1–9 branch makes it 30 × 1.08 = 32.4, which matches the x1 price
                // ShowIndex computes for level 2.
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 25)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel24;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel24 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel24;
                plusCapacity = totalCapacity * upLevel24 - totalCapacity;   
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 50)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel49;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel49 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel49;
                plusCapacity = totalCapacity * upLevel49 - totalCapacity;     
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 75)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel75;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel75 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel75;
                plusCapacity = totalCapacity * upLevel75 - totalCapacity;  
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 100)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel99;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel99 - totalLoadingSpeed;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel99;
                plusCapacity = totalCapacity * upLevel99 - totalCapacity; 
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 140)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel140;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel140 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel140;
                plusCapacity = totalCapacity * upLevel140 - totalCapacity;  
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 180)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel180;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel180 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel180;
                plusCapacity = totalCapacity * upLevel180 - totalCapacity;   
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 220)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel220;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel220 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel220;
                plusCapacity = totalCapacity * upLevel220 - totalCapacity;   
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 280)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel280;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel280 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel280;
                plusCapacity = totalCapacity * upLevel280 - totalCapacity;   
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 400)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel400;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel400 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel400;
                plusCapacity = totalCapacity * upLevel400 - totalCapacity; 
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 500)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel500;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel500 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel500;
                plusCapacity = totalCapacity * upLevel500 - totalCapacity;    
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 550)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel550;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel550 - totalLoadingSpeed ;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel550;
                plusCapacity = totalCapacity * upLevel550 - totalCapacity;    
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            if(levelHouse == 800)
            {
                
                totalLoadingSpeed = totalLoadingSpeed * upLevel800;      
                plusLoadingSpeed = totalLoadingSpeed * upLevel800 - totalLoadingSpeed;
                plusTranspoters++;
                totalCapacity = totalCapacity * upLevel800;
                plusCapacity = totalCapacity * upLevel800 - totalCapacity;    
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.1;
            }
            
            // Levels 1 to 9 grow capacity and loading speed by 20%, then store the following
            // step's gain. Going from 40 to 48 sets plusCapacity to 9.6.
            if(0 < levelHouse && levelHouse <= 9)
            {
                totalLoadingSpeed = totalLoadingSpeed * 1.2;      
                plusLoadingSpeed = totalLoadingSpeed * 1.2 - totalLoadingSpeed;
                totalCapacity = totalCapacity * 1.2;
                plusCapacity = totalCapacity * 1.2 - totalCapacity;   
                // Walk speed rises by plusWalkSpeed, set to 0.01 in AllIndexWareHouseOriginal, on
                // even levels only.
                if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                crrGoldUpgrades = crrGoldUpgrades * 1.08;
            }
        
            if(10 <= levelHouse && levelHouse <= 24)
            {
                // Moves the transporter that the milestone block added in this same call into the
                // real total, then zeroes the pending count. totalTranspoters therefore rises by
                // exactly one per milestone.
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;                    
                }

                // The strict comparison leaves the milestone level itself to its upLevel
                // multiplier, so the range growth applies only to the levels after it.
                if(levelHouse > 10)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.16;
                    plusLoadingSpeed = totalLoadingSpeed * 1.16 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.16;
                    plusCapacity = totalCapacity * 1.16 - totalCapacity;     
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
                
            }

            if(25 <= levelHouse && levelHouse <= 49)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 25)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;      
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            if(50 <= levelHouse && levelHouse <= 99)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 50)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;  
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            if(100 <= levelHouse && levelHouse <= 139)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 100)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;         
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            if(140 <= levelHouse && levelHouse <= 179)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 140)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;    
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            if(180 <= levelHouse && levelHouse <= 219)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 180)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;  
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }
            
            if(220 <= levelHouse && levelHouse <= 279)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 220)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;      
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            if(280 <= levelHouse && levelHouse <= 399)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 280)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;   
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            if(400 <= levelHouse && levelHouse <= 499)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 400)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;  
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            if(500 <= levelHouse && levelHouse <= 549)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 500)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;   
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }

            // This last range runs through 800 so that the milestone at 800 is also added to the
            // transporter total. The inner bound keeps the regular growth off level 800.
            if(550 <= levelHouse && levelHouse <= 800)
            {
                if(plusTranspoters > 0)
                {
                    totalTranspoters = totalTranspoters + plusTranspoters;
                    plusTranspoters = plusTranspoters - plusTranspoters;
                }

                if(levelHouse > 550 && levelHouse < 800)
                {
                    totalLoadingSpeed = totalLoadingSpeed * 1.12;
                    plusLoadingSpeed = totalLoadingSpeed * 1.12 - totalLoadingSpeed;
                    totalCapacity =  totalCapacity * 1.12;
                    plusCapacity = totalCapacity * 1.12 - totalCapacity;  
                    if(levelHouse % 2 == 0){ totalWalkSpeed = totalWalkSpeed + plusWalkSpeed;}
                    crrGoldUpgrades = crrGoldUpgrades * 1.1;
                }
      
            }
            
            
        }    
        
        // Same formulas as AllIndexWareHouseOriginal, applied to the updated totals. This becomes
        // the baseline that later previews subtract from showPlusResource.
        totalTimeResource = (totalCapacity * 2) / totalLoadingSpeed + countTable * 2 / totalWalkSpeed;
        totalResourceTransport = (totalCapacity / totalTimeResource) * 60 * totalTranspoters;
     
        // On multi-level purchases BtnUpgradesLevel calls the Upgrade methods straight after this,
        // and ShowIndex then overwrites this price label.
        txtGoldUpgrades.text = "$ " + Utilities.ConvertCash(crrGoldUpgrades);
        txtTotalTranspoters.text = "" + Utilities.ConvertCash(totalTranspoters);
        txtPlusTranspoters.text = "+" + Utilities.ConvertCash(plusTranspoters);
        txtTotalCapacity.text = "" + Utilities.ConvertCash(totalCapacity);
        txtPlusCapacity.text = "+" + Utilities.ConvertCash(plusCapacity);
        txtTotalLoadingSpeed.text = Utilities.ConvertCash(totalLoadingSpeed) + "/s";
        txtPlusLoadingSpeed.text = "+" + Utilities.ConvertCash(plusLoadingSpeed) + "/s";
        txtTotalWalkSpeed.text = (float)totalWalkSpeed + "m/s";
        txtPlusWalkSpeed.text = "+" + (float)plusWalkSpeed + "m/s";
        txtMaxResource.text = Utilities.ConvertCash(totalResourceTransport) + "/min";
    }

    
    /// <summary>
    /// Charges the selected tab's price and applies its levels. The price comes from the last
    /// ShowIndex run for that tab, which Update refreshes every frame while the dialog is open. A
    /// tab clicked with too little gold changes nothing apart from the labels and the cash update.
    /// </summary>
    public void BtnUpgradesLevel()
    {
        SoundManager.sound.PlayClickButton();
        
        
        switch(indexUpgradesHouse)
        {
            case 0:
            {    
                // The x1 tab charges gold, the single-level price, not showPlusGold.
                if(TableController._table.totalGold >= gold)
                {
                    TableController._table.totalGold -= gold;
                    crrGoldUpgrades = gold;
                    IndexUpgradeLevel();
                    // Called after every single level, so a milestone crossed in the middle of a
                    // ten- or fifty-level purchase still spawns its transporter.
                    InssTranspoters();
                }
                
                // Refreshes all three fixed tabs even when nothing was bought. The x1 tab runs
                // last, so it stays selected and the arrow thresholds match the new level.
                UpgradeX50();
                UpgradeX10();
                UpgradeX1();

                txtLevelWareHouse.text = "Warehouse Level " + levelHouse;
                txtShowLevel.text = "" + levelHouse;
                GetExtraText();

                GameController.gameCtrl.IdleCash();
                break;
            }
            
            case 1:
            {                               
                if(TableController._table.totalGold >= showPlusGold)
                {
                    TableController._table.totalGold -= showPlusGold;
                    crrGoldUpgrades = showPlusGold;

                    // Ten steps. Steps past 800 do nothing, because IndexUpgradeLevel stops at the
                    // cap, while the price charged covered only the levels up to 800.
                    for(int a = 0; a < 10; a++)
                    {
                        IndexUpgradeLevel();
                        InssTranspoters();
                    }

                    // x10 runs last, so that tab stays selected and its price is recomputed for
                    // the next purchase.
                    UpgradeX1();
                    UpgradeX50();
                    UpgradeX10();
                }

                txtLevelWareHouse.text = "Warehouse Level " + levelHouse;
                txtShowLevel.text = "" + levelHouse;
                GetExtraText();

                GameController.gameCtrl.IdleCash();
                break;
            }
            case 2:
            {                
                if(TableController._table.totalGold >= showPlusGold)
                {
                    TableController._table.totalGold -= showPlusGold;
                    crrGoldUpgrades = showPlusGold;

                    for(int a = 0; a < 50; a++)
                    {
                        IndexUpgradeLevel();
                        InssTranspoters();
                    }

                    UpgradeX1();
                    UpgradeX10();
                    UpgradeX50();
                }

                txtLevelWareHouse.text = "Warehouse Level " + levelHouse;
                txtShowLevel.text = "" + levelHouse;
                GetExtraText();

                GameController.gameCtrl.IdleCash();
                break;
            }
            case 3:
            {                                
                if(TableController._table.totalGold >= showPlusGold)
                {
                    TableController._table.totalGold -= showPlusGold;
                    crrGoldUpgrades = showPlusGold;

                    // countLevel comes from the last max preview and is at least 1 after ShowIndex
                    // case 3, so at least one level is applied when the purchase goes through.
                    for(int a = 0; a < countLevel; a++)
                    {
                        IndexUpgradeLevel();
                        InssTranspoters();
                    }
                    
                    // UpgradeMax runs last, so the max tab stays selected, and its count is
                    // recomputed from the gold left after the charge.
                    UpgradeX1();
                    UpgradeX10();
                    UpgradeX50();
                    UpgradeMax();
                }

                txtLevelWareHouse.text = "Warehouse Level " + levelHouse;
                txtShowLevel.text = "" + levelHouse;
                GetExtraText();

                GameController.gameCtrl.IdleCash();
                break;
            }
            
        }
        
    }

    /// <summary>
    /// Opens the dialog. It starts the per-frame refresh in Update and blocks the setting, shop,
    /// boost and map buttons and map dragging while the dialog is up.
    /// </summary>
    public void DialogWareHouse()
    {
        chkPopup = true;
        SoundManager.sound.PlaySoundDialogOn();

        GameController.gameCtrl.btnSetting.interactable = false;
        GameController.gameCtrl.btnShop.interactable = false;
        GameController.gameCtrl.btnBoost.interactable = false;

        GameController.gameCtrl.btnMap.interactable = false;

        // crrGoldUpgrades is not restored in Awake, so it is 0 on the first open of each session.
        // That open sets it to 30 and fills all stat labels from the current totals.
        if(crrGoldUpgrades <= 0)
        {
            crrGoldUpgrades = 30.0;

            txtGoldUpgrades.text = "$ " + Utilities.ConvertCash(crrGoldUpgrades);

            txtLevelWareHouse.text = "Warehouse Level " + levelHouse;
            txtTotalTranspoters.text = "" + Utilities.ConvertCash(totalTranspoters);
            txtPlusTranspoters.text = "+" + Utilities.ConvertCash(plusTranspoters);
            txtTotalCapacity.text = "" + Utilities.ConvertCash(totalCapacity);
            txtPlusCapacity.text = "+" + Utilities.ConvertCash(plusCapacity);
            txtTotalLoadingSpeed.text = Utilities.ConvertCash(totalLoadingSpeed) + "/s";
            txtPlusLoadingSpeed.text = "+" + Utilities.ConvertCash(plusLoadingSpeed) + "/s";
            txtTotalWalkSpeed.text = Utilities.ConvertCash(totalWalkSpeed) + "m/s";
            txtPlusWalkSpeed.text = "+" + Utilities.ConvertCash(plusWalkSpeed) + "m/s";
            txtMaxResource.text = Utilities.ConvertCash(totalResourceTransport) + "/min";
            txtPlusResource.text = "+" + Utilities.ConvertCash(plusResourceTransport) + "/min";
            
        }

        // Sized for whatever tab and countLevel were set last. Update's refresh then keeps the
        // values current.
        ShowSliderUpgrade();

        // A drag speed of 0 stops the camera from panning under the open dialog.
        // OffDialogWareHouse restores it to 3.
        DragCameraControll.camera.dragSpeed = 0;                        
        
        dialogWareHouse.SetActive(true);
    }

    /// <summary>
    /// Closes the dialog. It stops the per-frame refresh, re-enables the setting, shop and boost
    /// buttons, and restores map dragging at speed 3.
    /// </summary>
    public void OffDialogWareHouse()
    {
        chkPopup = false;

        GameController.gameCtrl.btnSetting.interactable = true;
        GameController.gameCtrl.btnShop.interactable = true;
        GameController.gameCtrl.btnBoost.interactable = true;

        GameController.gameCtrl.btnMap.interactable = false;

        dialogWareHouse.SetActive(false);

        DragCameraControll.camera.dragSpeed = 3;
        
        
    }

    /// <summary>
    /// Shows progress inside the current milestone bracket. slTotalUpgrades is set to the level
    /// minus the bracket's start, and slCrrUpgrades to that value plus the levels the selected tab
    /// would add. Unity's Slider clamps values above maxValue, so a fifty-level step simply fills
    /// the bar.
    /// </summary>
    public void ShowSliderUpgrade()
    {
        if(levelHouse < 10)
        {
            slTotalUpgrades.maxValue = 9;
            slTotalUpgrades.value = levelHouse - 1;

            // Below level 10 the total bar counts from level 1 over a width of 9. The x10 and x50
            // tabs use a width of 10 and fill the bar.
            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 9;
                slCrrUpgrades.value = levelHouse;                
            }
            else if(indexUpgradesHouse == 1 || indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 10;
                slCrrUpgrades.value = levelHouse + 10;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 10;
                slCrrUpgrades.value = levelHouse + countLevel;
            }
        }

        // Example: level 12 in the 10–25 bracket gives a total value of 2 out of 15. x1 shows 3,
        // x10 shows 12, x50 shows 52 (full), and max shows 2 + countLevel.
        if(levelHouse >= 10 && levelHouse < 25)
        {
            slTotalUpgrades.maxValue = 15;
            slTotalUpgrades.value = levelHouse - 10;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 15;
                slCrrUpgrades.value = levelHouse - 9;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 15;
                slCrrUpgrades.value = levelHouse ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 15;
                slCrrUpgrades.value = levelHouse + 40;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 15;
                slCrrUpgrades.value = levelHouse + countLevel - 10;
            }
        }
        
        if(levelHouse >= 25 && levelHouse < 50)
        {
            slTotalUpgrades.maxValue = 25;
            slTotalUpgrades.value = levelHouse - 25;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse - 24;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse - 15 ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse + 25;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse + countLevel - 25;
            }
        }
        
        if(levelHouse >= 50 && levelHouse < 75)
        {
            slTotalUpgrades.maxValue = 25;
            slTotalUpgrades.value = levelHouse - 50;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse - 49;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse - 40 ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse + countLevel - 50;
            } 
        }
        
        if(levelHouse >= 75 && levelHouse < 100)
        {
            slTotalUpgrades.maxValue = 25;
            slTotalUpgrades.value = levelHouse - 75;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse - 74;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse - 65;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse - 25;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelHouse + countLevel - 75;
            } 
        }

        if(levelHouse >= 100 && levelHouse < 140)
        {
            slTotalUpgrades.maxValue = 40;
            slTotalUpgrades.value = levelHouse - 100;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 99;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 90 ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 50;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse + countLevel - 100;
            }
        }

        if(levelHouse >= 140 && levelHouse < 180)
        {
            slTotalUpgrades.maxValue = 40;
            slTotalUpgrades.value = levelHouse - 140;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 139;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 130 ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 90;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse + countLevel - 140;
            }
        }

        if(levelHouse >= 180 && levelHouse < 220)
        {
            slTotalUpgrades.maxValue = 40;
            slTotalUpgrades.value = levelHouse - 180;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 179;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 170;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse - 130;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 40;
                slCrrUpgrades.value = levelHouse + countLevel - 180;
            }
        }
        
        if(levelHouse >= 220 && levelHouse < 280)
        {
            slTotalUpgrades.maxValue = 60;
            slTotalUpgrades.value = levelHouse - 220;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 60;
                slCrrUpgrades.value = levelHouse - 219;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 60;
                slCrrUpgrades.value = levelHouse - 210 ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 60;
                slCrrUpgrades.value = levelHouse - 170;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 60;
                slCrrUpgrades.value = levelHouse + countLevel - 220;
            }
        }

        if(levelHouse >= 280 && levelHouse < 400)
        {
            slTotalUpgrades.maxValue = 120;
            slTotalUpgrades.value = levelHouse - 280;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 120;
                slCrrUpgrades.value = levelHouse - 279;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 120;
                slCrrUpgrades.value = levelHouse - 270 ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 120;
                slCrrUpgrades.value = levelHouse - 230;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 120;
                slCrrUpgrades.value = levelHouse + countLevel - 280;
            }
        }

        if(levelHouse >= 400 && levelHouse < 500)
        {
            slTotalUpgrades.maxValue = 100;
            slTotalUpgrades.value = levelHouse - 400;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 100;
                slCrrUpgrades.value = levelHouse - 399;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 100;
                slCrrUpgrades.value = levelHouse - 390 ;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 100;
                slCrrUpgrades.value = levelHouse - 340;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 100;
                slCrrUpgrades.value = levelHouse + countLevel - 400;
            }
        }
        
        if(levelHouse >= 500 && levelHouse < 550)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelHouse - 500;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelHouse - 499;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelHouse - 490;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelHouse - 450;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelHouse + countLevel - 500;
            }
        }

        if(levelHouse >= 550 && levelHouse < 800)
        {
            slTotalUpgrades.maxValue = 250;
            slTotalUpgrades.value = levelHouse - 550;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 250;
                slCrrUpgrades.value = levelHouse - 549;                
            }
            else if(indexUpgradesHouse == 1)
            {
                slCrrUpgrades.maxValue = 250;
                slCrrUpgrades.value = levelHouse - 540;
            }
            else if(indexUpgradesHouse == 2)
            {
                slCrrUpgrades.maxValue = 250;
                slCrrUpgrades.value = levelHouse - 500;
            }
            else if(indexUpgradesHouse == 3 )
            {
                slCrrUpgrades.maxValue = 250;
                slCrrUpgrades.value = levelHouse + countLevel - 550;
            }
        }

        // At the cap both bars are set to 1 out of 1, so they read full whatever tab is selected.
        if(levelHouse == 800)
        {
            slTotalUpgrades.maxValue = 1;
            slTotalUpgrades.value = 1;

            if(indexUpgradesHouse == 0)
            {
                slCrrUpgrades.maxValue = 1;
                slCrrUpgrades.value = 1;                
            }
            else if(indexUpgradesHouse == 1 || indexUpgradesHouse == 2 || indexUpgradesHouse == 3)
            {
                slCrrUpgrades.maxValue = 1;
                slCrrUpgrades.value = 1;
            }
            
        }
    }

    /// <summary>
    /// Spawns one pooled "Char1" at pointInssCharacter when the level just reached is a milestone.
    /// The list matches the milestone levels in IndexUpgradeLevel, so each transporter added there
    /// gets one character.
    /// </summary>
    public void InssTranspoters()
    {
        if(levelHouse == 10 || levelHouse == 25 || levelHouse == 50 || levelHouse == 75 || levelHouse == 100 || levelHouse == 140 || levelHouse == 180
            || levelHouse == 220 || levelHouse == 280 || levelHouse == 400 || levelHouse == 500 || levelHouse == 550 || levelHouse == 800)
        {
            GameObject trs = ObjectPooler.sharedInstance.GetPooledObject("Char1");
            trs.transform.position = pointInssCharacter.transform.position;
            trs.gameObject.SetActive(true);
            GameController.gameCtrl.char1.Add(trs);
            
        }
    }

    /// <summary>
    /// Opens the imports dialog and freezes map dragging, the same way the warehouse dialog does.
    /// </summary>
    public void OnDialogImports()
    {
        DragCameraControll.camera.dragSpeed = 0;
        dialogImports.SetActive(true);
    }

    /// <summary>
    /// Closes the imports dialog and restores map dragging at speed 3.
    /// </summary>
    public void OffDialogImports()
    {
        DragCameraControll.camera.dragSpeed = 3;
        dialogImports.SetActive(false);
    }

    /// <summary>
    /// Raises the count that Awake reads from the save. Nothing else in this class reads it.
    /// </summary>
    public void BtnUnlockImports()
    {
        totalImportsUnlock++;
    }
   
}
