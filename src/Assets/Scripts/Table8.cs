/*
 * Binds a PointTable to slot 7 of TableController's shared tableGold, tableProduct and
 * tableProduct2 arrays. When a save exists, Start restores typeProduct from entry 7 of the JSON
 * stored under SaveData's key, then refreshes the output. Each frame outProduct is read back from
 * tableGold[7]; the upgrade overrides store outProduct there or add inProduct and inProduct2 into
 * slot 7.
 */
using UnityEngine;

public class Table8 : PointTable
{
    private static Table8 _table8;
    public static Table8 table8
    {
        get
        {
            if (_table8 == null)
            {
                _table8 = FindObjectOfType<Table8>();
            }
            return _table8;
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
            typeProduct = myData.typeProduct[7];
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
        outProduct = TableController._table.tableGold[7];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[7] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[7] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[7] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
