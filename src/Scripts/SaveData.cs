/*
 * Stores the game's progress in PlayerPrefs as one JSON string under keyJson. Save first loads any
 * stored JSON, so fields it does not set, such as the tutorial step and product types, keep their
 * saved values. It then copies values from GameController, TableController, each table's
 * PointTable and WareHouseController, writes the JSON back and flushes it.
 */
using UnityEngine;

public class SaveData : MonoBehaviour
{
    public readonly string keyJson = "DataGame";
    public string jsonData;

    private Data myData = new Data();

    private static SaveData _dataSave;
    public static SaveData dataSave
    {
        get
        {
            if (_dataSave == null)
            {
                _dataSave = FindObjectOfType<SaveData>();
            }
            return _dataSave;
        }
    }

    public void Save()
    {
        if (PlayerPrefs.HasKey(keyJson))
        {
            jsonData = PlayerPrefs.GetString(keyJson);
            myData = JsonUtility.FromJson<Data>(jsonData);
        }
        else
        {
            myData = new Data();
        }

        myData.totalDiamond = GameController.gameCtrl.totalDiamond;
        myData.idleCash = GameController.gameCtrl.idleCash;
        myData.checkRate = GameController.gameCtrl.checkRate;
        myData.activeRate = GameController.gameCtrl.activeRate;

        // Without a TableController, the table totals and arrays keep the stored values, or Data's
        // defaults when nothing was stored.
        if (TableController._table != null)
        {
            myData.totalProductActive = TableController.totalProductActive;
            myData.totolGold = TableController._table.totalGold;
            myData.numberTable = TableController._table.numberTable;
            // Bounded by the stored list's length, so TableController's three arrays and myData's
            // tableProduct2 and tableGold need at least that many entries.
            for (int i = 0; i < myData.tableProduct.Count; i++)
            {
                myData.tableProduct[i] = TableController._table.tableProduct[i];
                myData.tableProduct2[i] = TableController._table.tableProduct2[i];
                myData.tableGold[i] = TableController._table.tableGold[i];
            }
        }

        // gameCtrl.tables needs one object with a PointTable per isCheckOutProduct entry, and
        // isCheckTg must be at least as long.
        for (int i = 0; i < myData.isCheckOutProduct.Count; i++)
        {
            myData.isCheckOutProduct[i] = GameController.gameCtrl.tables[i].GetComponent<PointTable>().isCheckOutProduct;
            myData.isCheckTg[i] = GameController.gameCtrl.tables[i].GetComponent<PointTable>().isCheckTg;
        }

        if (WareHouseController._wh != null)
        {
            myData.levelWareHouse = WareHouseController._wh.levelHouse;
            myData.totalCapaWareHouse = WareHouseController._wh.totalCapacity;
            myData.totalLoadingSpeedWareHouse = WareHouseController._wh.totalLoadingSpeed;
            myData.totalUnlockImports = WareHouseController._wh.totalImportsUnlock;
            myData.totalTransportersWareHouse = WareHouseController._wh.totalTranspoters;
            myData.totalWalkSpeedWareHouse = WareHouseController._wh.totalWalkSpeed;
        }

        jsonData = JsonUtility.ToJson(myData);
        PlayerPrefs.SetString(keyJson, jsonData);
        // Writes to disk now; Tutorial1.SaveAllTutorial only sets the string.
        PlayerPrefs.Save();
    }
}
