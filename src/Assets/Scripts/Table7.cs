/*
 * Binds a PointTable to slot 6 of TableController's shared tableGold, tableProduct and
 * tableProduct2 arrays. When a save exists, Start restores typeProduct from entry 6 of the JSON
 * stored under SaveData's key, then refreshes the output. Each frame outProduct is read back from
 * tableGold[6]; the upgrade overrides store outProduct there or add inProduct and inProduct2 into
 * slot 6.
 */
using UnityEngine;

public class Table7 : PointTable
{
    private static Table7 _table7;
    public static Table7 table7
    {
        get
        {
            if (_table7 == null)
            {
                _table7 = FindObjectOfType<Table7>();
            }
            return _table7;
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
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[6];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        // Read every frame, so a change made only to outProduct lasts until the next Update unless
        // UpgradesTableChar2 has stored it.
        outProduct = TableController._table.tableGold[6];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[6] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[6] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[6] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
