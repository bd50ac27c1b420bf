/*
 * Binds table 14 to slot 13 of the shared TableController arrays. Start reads typeProduct from
 * saved JSON entry 13 when saved data exists. Update copies tableGold[13] into outProduct each
 * frame, and the upgrade overrides write slot 13 of tableGold, tableProduct and tableProduct2.
 */
using UnityEngine;

public class Table14 : PointTable
{
    private static Table14 _table14;
    /// <summary>
    /// Lazily finds and caches the scene's Table14, and gives null if none exists.
    /// </summary>
    public static Table14 table14
    {
        get
        {
            if (_table14 == null)
            {
                _table14 = FindObjectOfType<Table14>();
            }
            return _table14;
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }
    // Start is called before the first frame update
    public override void Start()
    {
        base.Start();
        // A missing key leaves typeProduct at its current value.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[13];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[13];

    }
    public override void UpgradesTableChar2()
    {
        // Assignment, not addition: slot 13 takes outProduct as it stands when this runs.
        TableController._table.tableGold[13] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[13] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[13] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
