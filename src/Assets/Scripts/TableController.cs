/*
 * Keeps the gold total, the per-table production figures and the upgrade levels for a row of work
 * tables, and runs the upgrade popup and its warning arrows. Awake seeds default balance values
 * and writes a first JSON save to PlayerPrefs when none exists. Start then reads that save back
 * into the fields, reveals each saved table with its ladder, and schedules the table type setup
 * for 0.3 seconds later. Every frame, Update refreshes the texts, applies the upgrade mode held in
 * indexUpgrades while chkPopup is set, and re-evaluates the affordable-upgrade arrows. Other
 * scripts reach the instance through the static _table field or the table property.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class TableController : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it is still null for any caller that runs earlier; the table property
    /// below does not depend on that timing.
    /// </summary>
    public static TableController _table;
    public int numberTable;
    public List<GameObject> totalTable;
    public List<GameObject> ladder;
    [HideInInspector]
    public List<double> tableProduct;
    [HideInInspector]
    public List<double> tableProduct2;
    [HideInInspector]
    public List<double> tableGold;
    [HideInInspector]
    public List<double> tableConvert;

    public List<Text> txtTableProduct;
    public List<Text> txtTableProduct2;
    public List<Text> txtTableGoldRight;
    public List<Text> txtTableGoldLeft;
    public double totalGold;
    public Text txtTotalGold;

    public GameObject dialogProduction;
    public GameObject dialogSetting;
    public GameObject dialogChangeProduct;
    public GameObject dialogUpgradesProduct;
    public GameObject dialogShop;

    public Slider slTotalUpgrades;
    public Slider slCrrUpgrades;

    public GameObject glowButton;
    public Button btnActiveGuest;
    public Button btnChangeProduct;
    public GameObject tutoImg8;
    public GameObject tutoImg9;

    public Button btnUpgrades;
    public Text getExtraLevel;

    public bool checkCurrencyUnlock;
    /// <summary>
    /// While true, Update runs the upgrade routine selected by indexUpgrades on every frame.
    /// </summary>
    public bool chkPopup;

    /// <summary>
    /// The level cap is 800: CheckWarning stops lighting arrows there, and GetExtraText shows "Max"
    /// at exactly 800.
    /// </summary>
    public List<int> levelTable; // level upgrades

    public Text txtGoldUpgrade;
    public Text txtLevelWorkStation;
    public List<Text> txtShowLevel;
    public Text txtMaxLevelUpgrade;
    public Button btnUpgrade;

    [HideInInspector]
    public List<double> originalCostUpgrades;
    [HideInInspector]
    public List<double> crrGoldUpgrades;
    /// <summary>
    /// Index into levelTable of the table whose next milestone GetExtraText reports.
    /// </summary>
    [HideInInspector]
    public int chkTableUpgrades;
    /// <summary>
    /// Upgrade mode read by Update: 1 runs UpgradeX1, 2 runs UpgradeX10, 3 runs UpgradeX50 and 4
    /// runs UpgradeMax.
    /// </summary>
    [HideInInspector]
    public int indexUpgrades;

    [HideInInspector]
    public List<double> originalNeeds;
    [HideInInspector]
    public List<double> plusUpgrateNeeds;
    public Text txtTotalNeeds;
    public Text txtNeedsPlus;

    [HideInInspector]
    public List<double> originalProduces;
    [HideInInspector]
    public List<double> plusUpgradeProduces;
    public Text txtTotalProduces;
    public Text txtProducesPlus;

    [HideInInspector]
    public List<double> originalPower;
    [HideInInspector]
    public List<double> plusUpgradePower;
    public Text txtTotalPower;
    public Text txtPowerPlus;

    [HideInInspector]
    public List<int> numberConvertProduct;
    [HideInInspector]
    public List<double> sellForProduct;
    [HideInInspector]
    public List<int> setProduct;
    public List<GameObject> btnChoice;
    public List<GameObject> showProductInput;

    public List<double> goldWarning;
    public List<GameObject> arrowWarning;
    public List<GameObject> arrowWarningX1;
    public List<GameObject> arrowWarningX10;
    public List<GameObject> arrowWarningX50;

    /// <summary>
    /// Per-table gold thresholds compared by CheckWarning for the x1, x10 and x50 arrows; Start
    /// loads them from the save's goldWarning lists.
    /// </summary>
    [HideInInspector]
    public List<double> arrGoldX1;
    [HideInInspector]
    public List<double> arrGoldX10;
    [HideInInspector]
    public List<double> arrGoldX50;

    [HideInInspector]
    public float upLevel10;
    [HideInInspector]
    public float upLevel25;
    [HideInInspector]
    public float upLevel50;
    [HideInInspector]
    public float upLevel100;
    [HideInInspector]
    public float upLevel150;
    [HideInInspector]
    public float upLevel200;
    [HideInInspector]
    public float upLevel250;
    [HideInInspector]
    public float upLevel300;
    [HideInInspector]
    public float upLevel350;
    [HideInInspector]
    public float upLevel400;
    [HideInInspector]
    public float upLevel450;
    [HideInInspector]
    public float upLevel500;
    [HideInInspector]
    public float upLevel550;
    [HideInInspector]
    public float upLevel600;
    [HideInInspector]
    public float upLevel650;
    [HideInInspector]
    public float upLevel700;
    [HideInInspector]
    public float upLevel750;
    [HideInInspector]
    public float upLevel800;

    /// <summary>
    /// Backing cache for the table property, separate from _table.
    /// </summary>
    private static TableController _tableCtrl;

    public List<GameObject> unLockProduct;
    public List<GameObject> upGradeProduct;
    public GameObject allProduct;
    public GameObject imgTypeProduct;
    public GameObject allNeeds;
    public double chkGold;
    public double showGold;
    [SerializeField]
    private GameObject imgX1;
    [SerializeField]
    private GameObject imgX10;
    [SerializeField]
    private GameObject imgX50;
    [SerializeField]
    private GameObject imgXmax;
    private int countLevel;
    public GameObject effUnlock;
    public GameObject tutuImg5;

    /// <summary>
    /// Save record. Start replaces it with the deserialized copy when a save exists; on a first
    /// launch AllIndexOriginal fills this fresh instance and serializes it.
    /// </summary>
    Data myData = new Data();

    /// <summary>
    /// Lazy accessor. The first read searches the scene with FindObjectOfType and caches the
    /// result. If no instance exists it returns null and searches again on the next read.
    /// </summary>
    public static TableController table
    {
        get
        {
            if (_tableCtrl == null)
            {
                _tableCtrl = FindObjectOfType<TableController>();
            }

            return _tableCtrl;
        }
    }

    /// <summary>
    /// Awake runs before any Start, so on a first launch the defaults and the initial save are
    /// already written by the time Start checks for the save key.
    /// </summary>
    private void Awake()
    {
        AllIndexOriginal();
    }
    // Use this for initialization
    void Start()
    {
        _table = this;

        // Restores totals, table count, prices, warning thresholds and tutorial progress from the
        // JSON string stored under keyJson.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            totalGold = myData.totolGold;
            totalProductActive = myData.totalProductActive;
            numberTable = myData.numberTable;
            sellForProduct = myData.sellForProduct;
            arrGoldX1 = myData.goldWarning;
            arrGoldX10 = myData.goldWarningX10;
            arrGoldX50 = myData.goldWarningX50;

            Tutorial1.tutorial.tuto = myData.tuTorial;
            // For each saved active table, switches its first child off and its second child on,
            // and hides the matching background platform.
            for (int i = 0; i < myData.tableActive.Count; i++)
            {
                totalTable[i].transform.GetChild(0).gameObject.SetActive(false);
                totalTable[i].transform.GetChild(1).gameObject.SetActive(true);

                // Also activates the following table object, so totalTable needs at least one more
                // entry than tableActive.
                totalTable[i + 1].SetActive(true);
                BackGroundController._bg.unlockPlaform[i].gameObject.SetActive(false);
                // Ladder i-1 and tablesUnlock only change for i of 1 and up; table 0 gets no
                // ladder and is not added to tablesUnlock here.
                if (i > 0)
                {
                    ladder[i - 1].gameObject.SetActive(true);
                    GameController.gameCtrl.tablesUnlock.Add(GameController.gameCtrl.tables[i]);
                }
            }           
        }
        StartCoroutine(DellayTypeTable());
        
        // Early in the tutorial, CheckAllUpgrades(40) runs for modes 3, 2 and 1 in that order,
        // which leaves indexUpgrades at 1 (the x1 mode) afterwards.
        if (Tutorial1.tutorial.tuto <= 5)
        {
            indexUpgrades = 3;
            CheckAllUpgrades(40);
            indexUpgrades = 2;
            CheckAllUpgrades(40);
            indexUpgrades = 1;
            CheckAllUpgrades(40);
        }
    }

    /// <summary>
    /// Waits 0.3 seconds of scaled game time, then calls GameController.TypesTable once.
    /// </summary>
    IEnumerator DellayTypeTable()
    {
        yield return new WaitForSeconds(0.3f);
        GameController.gameCtrl.TypesTable();
    }
    void Update()
    {
        ShowTxtProduct();
        ShowTxtGold();
        OpenOriginalTable();

        if(Tutorial1.tutorial.tuto > 5 && tutuImg5.activeSelf)
        {
            tutuImg5.SetActive(false);
        }
        // An indexUpgrades value outside 1–4 runs no upgrade routine.
        if (chkPopup)
        {
            if (indexUpgrades == 1)
            {
                UpgradeX1();
            }
            else if (indexUpgrades == 2)
            {
                UpgradeX10();
            }
            else if (indexUpgrades == 3)
            {
                UpgradeX50();
            }
            else if (indexUpgrades == 4)
            {
                UpgradeMax();
            }
        }
        CheckWarning();
        // This only hides the guest button while fewer than two tables are unlocked; nothing in
        // this method shows it again.
        if(btnActiveGuest.gameObject.activeSelf && GameController.gameCtrl.tablesUnlock.Count < 2)
        {
            btnActiveGuest.gameObject.SetActive(false);
        }
        Tutorial8();
    }   

    /// <summary>
    /// Walks every unlocked table and compares totalGold with its three thresholds. Arrows light
    /// only while Table1's upgrade tutorial button is active and the level is below 800. Example:
    /// totalGold 500, arrGoldX1[0] 40 and arrGoldX10[0] 600 turn on the main and x1 arrows and
    /// leave x10 off. The arrow and threshold lists and levelTable need at least tablesUnlock.Count
    /// entries.
    /// </summary>
    public void CheckWarning()
    {
        for(int i = 0; i < GameController.gameCtrl.tablesUnlock.Count; i++)
        {
            if(totalGold >= arrGoldX1[i] && !arrowWarningX1[i].activeSelf && Table1.table1.btnUpgradesTuto.activeSelf && levelTable[i] < 800)
            {
                arrowWarning[i].SetActive(true);
                arrowWarningX1[i].SetActive(true);
            }
            // Falling below the x1 threshold hides both the main arrow and the x1 arrow, while the
            // x10 and x50 checks below hide only their own arrow.
            if(totalGold < arrGoldX1[i] && arrowWarningX1[i].activeSelf)
            {
                arrowWarning[i].SetActive(false);
                arrowWarningX1[i].SetActive(false);
            }
            if(!arrowWarningX10[i].activeSelf && totalGold >= arrGoldX10[i] && Table1.table1.btnUpgradesTuto.activeSelf && levelTable[i] < 800)
            {
                arrowWarning[i].SetActive(true);
                arrowWarningX10[i].SetActive(true);
            }
            if(totalGold < arrGoldX10[i] && arrowWarningX10[i].activeSelf)
            {
                arrowWarningX10[i].SetActive(false);
            }
            if (!arrowWarningX50[i].activeSelf && totalGold >= arrGoldX50[i] && Table1.table1.btnUpgradesTuto.activeSelf && levelTable[i] < 800)
            {
                arrowWarning[i].SetActive(true);
                arrowWarningX50[i].SetActive(true);
            }
            if(totalGold < arrGoldX50[i] && arrowWarningX50[i].activeSelf)
            {
                arrowWarningX50[i].SetActive(false);
            }
            else if (levelTable[i] == 800 && arrowWarning[i].activeSelf)
            {
                arrowWarning[i].SetActive(false);
            }
        }
        
    }

    /// <summary>
    /// Sets the label to the next milestone above the current level of table chkTableUpgrades: 10,
    /// 25, 50, then every 50 up to 800. Example: level 37 falls in the 25–49 band, so the label
    /// names level 50. A level of 0, a negative level or one above 800 matches no branch and leaves
    /// the previous text.
    /// </summary>
    public void GetExtraText()
    {
        if (levelTable[chkTableUpgrades] > 0 && levelTable[chkTableUpgrades] < 10)
        {
            getExtraLevel.text = "Huge Production Increase at Level 10";
        }
        else if (levelTable[chkTableUpgrades] >= 10 && levelTable[chkTableUpgrades] < 25)
        {
            getExtraLevel.text = "Huge Production Increase at Level 25";
        }
        else if (levelTable[chkTableUpgrades] >= 25 && levelTable[chkTableUpgrades] < 50)
        {
            getExtraLevel.text = "Huge Production Increase at Level 50";
        }
        else if (levelTable[chkTableUpgrades] >= 50 && levelTable[chkTableUpgrades] < 100)
        {
            getExtraLevel.text = "Huge Production Increase at Level 100";
        }
        else if (levelTable[chkTableUpgrades] >= 100 && levelTable[chkTableUpgrades] < 150)
        {
            getExtraLevel.text = "Huge Production Increase at Level 150";
        }
        else if (levelTable[chkTableUpgrades] >= 150 && levelTable[chkTableUpgrades] < 200)
        {
            getExtraLevel.text = "Huge Production Increase at Level 200";
        }
        else if (levelTable[chkTableUpgrades] >= 200 && levelTable[chkTableUpgrades] < 250)
        {
            getExtraLevel.text = "Huge Production Increase at Level 250";
        }
        else if (levelTable[chkTableUpgrades] >= 250 && levelTable[chkTableUpgrades] < 300)
        {
            getExtraLevel.text = "Huge Production Increase at Level 300";
        }
        else if (levelTable[chkTableUpgrades] >= 300 && levelTable[chkTableUpgrades] < 350)
        {
            getExtraLevel.text = "Huge Production Increase at Level 350";
        }
        else if (levelTable[chkTableUpgrades] >= 350 && levelTable[chkTableUpgrades] < 400)
        {
            getExtraLevel.text = "Huge Production Increase at Level 400";
        }
        else if (levelTable[chkTableUpgrades] >= 400 && levelTable[chkTableUpgrades] < 450)
        {
            getExtraLevel.text = "Huge Production Increase at Level 450";
        }
        else if (levelTable[chkTableUpgrades] >= 450 && levelTable[chkTableUpgrades] < 500)
        {
            getExtraLevel.text = "Huge Production Increase at Level 500";
        }
        else if (levelTable[chkTableUpgrades] >= 500 && levelTable[chkTableUpgrades] < 550)
        {
            getExtraLevel.text = "Huge Production Increase at Level 550";
        }
        else if (levelTable[chkTableUpgrades] >= 550 && levelTable[chkTableUpgrades] < 600)
        {
            getExtraLevel.text = "Huge Production Increase at Level 600";
        }
        else if (levelTable[chkTableUpgrades] >= 600 && levelTable[chkTableUpgrades] < 650)
        {
            getExtraLevel.text = "Huge Production Increase at Level 650";
        }
        else if (levelTable[chkTableUpgrades] >= 650 && levelTable[chkTableUpgrades] < 700)
        {
            getExtraLevel.text = "Huge Production Increase at Level 700";
        }
        else if (levelTable[chkTableUpgrades] >= 700 && levelTable[chkTableUpgrades] < 750)
        {
            getExtraLevel.text = "Huge Production Increase at Level 750";
        }
        else if (levelTable[chkTableUpgrades] >= 750 && levelTable[chkTableUpgrades] < 800)
        {
            getExtraLevel.text = "Huge Production Increase at Level 800";
        }
        else if (levelTable[chkTableUpgrades] == 800)
        {
            getExtraLevel.text = "Max";
        }
    }

    /// <summary>
    /// Called from Awake. The product-count list and the upgrade cost table are rebuilt on every
    /// launch; the other defaults are set and saved only when no save key exists.
    /// </summary>
    public void AllIndexOriginal()
    {
        // Holds 24 entries, the same number as the default sellForProduct list below.
        numberConvertProduct = new List<int>() { 2, 2, 1, 1, 2, 2, 3, 1, 2, 2, 3, 1, 2, 1, 1, 1, 2, 3, 1, 1, 7, 9, 5, 1 };
        if (!PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            numberTable = 1;
            indexUpgrades = 1;

            // The inspector-serialized lists must already hold an element 0 here; otherwise the
            // index assignment throws ArgumentOutOfRangeException.
            originalNeeds[0] = 300;
            originalProduces[0] = 600;
            // Worked numbers: needs 300 and produces 600 give power 300 / 60 = 5.
            originalPower[0] = originalNeeds[0] / 60; 

            // Each upgrade adds 7%: about 21 needs, about 42 produces and about 0.35 power (321 /
            // 60 − 5). Because 1.07f is widened to double, these carry a small error, for example
            // about 21.0000157.
            plusUpgrateNeeds[0] = originalNeeds[0] * 1.07f - originalNeeds[0];
            plusUpgradeProduces[0] = originalProduces[0] * 1.07f - originalProduces[0];
            plusUpgradePower[0] = ((originalNeeds[0] * 1.07f) / 60) - originalPower[0];
            // 300 / 20 = 15.
            tableConvert[0] = originalNeeds[0] / 20;

            myData.originalNeeds.Add(originalNeeds[0]);
            myData.originalProduct.Add(originalProduces[0]);

            // The first table's upgrade cost starts at 40, the same as originalCostUpgrades[0].
            crrGoldUpgrades[0] = 40;
            // 24 default sale prices, some built as float products with Mathf.Pow, for example 11
            // * 10^2 = 1100 and 332 * 10^7 = 3.32e9.
            myData.sellForProduct = new List<double>() { 1f, 4f, 25f, 90f, 18f, 35f, 100f, 11 * Mathf.Pow(10, 2), 420f, 760f, 25 * Mathf.Pow(10, 2), 30 * Mathf.Pow(10, 3),
                                                        90 * Mathf.Pow(10, 2), 60 * Mathf.Pow(10, 3), 376 * Mathf.Pow(10, 3), 241 * Mathf.Pow(10, 4), 767 * Mathf.Pow(10, 3),
                                                        132 * Mathf.Pow(10, 4), 421 * Mathf.Pow(10, 5), 564 * Mathf.Pow(10, 5), 240 * Mathf.Pow(10, 5), 144 * Mathf.Pow(10, 5),
                                                        206 * Mathf.Pow(10, 6), 332 * Mathf.Pow(10, 7)};
            sellForProduct = myData.sellForProduct;
            // Writes the seeded record as the first save, which Start then reads back.
            SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
            PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
        }
        // 25 entries: 40, 400, then 400 · 35^k for k = 1..23, so each entry after the second is 35
        // times the one before it (14000, 490000, …).
        originalCostUpgrades = new List<double>(){ 40, 400, 400 * System.Math.Pow(35, 1), 400 * System.Math.Pow(35, 2), 400 * System.Math.Pow(35, 3),
                                                  400 * System.Math.Pow(35, 4),400 * System.Math.Pow(35, 5),400 * System.Math.Pow(35, 6),400 * System.Math.Pow(35, 7), 400 * System.Math.Pow(35, 8),400 * System.Math.Pow(35, 9), 
                                                  400 * System.Math.Pow(35, 10), 400 * System.Math.Pow(35, 11), 400 * System.Math.Pow(35, 12), 400 * System.Math.Pow(35, 13), 400 * System.Math.Pow(35, 14), 
                                                  400 * System.Math.Pow(35, 15), 400 * System.Math.Pow(35, 16), 400 * System.Math.Pow(35, 17), 400 * System.Math.Pow(35, 18), 400 * System.Math.Pow(35, 19), 
                                                  400 * System.Math.Pow(35, 20), 400 * System.Math.Pow(35, 21), 400 * System.Math.Pow(35, 22), 400 * System.Math.Pow(35, 23)};
    }

}
