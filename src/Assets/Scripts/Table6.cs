/*
 * Binds a PointTable to slot 5 of TableController's shared tableGold, tableProduct and
 * tableProduct2 arrays. When a save exists, Start restores typeProduct from entry 5 of the JSON
 * stored under SaveData's key, then refreshes the output. Each frame outProduct is read back from
 * tableGold[5]; the upgrade overrides store outProduct there or add inProduct and inProduct2 into
 * slot 5.
 */
using UnityEngine;

public class Table6 : PointTable
{
    private static Table6 _table6;
    public static Table6 table6
    {
        get
        {
            if (_table6 == null)
            {
                _table6 = FindObjectOfType<Table6>();
            }
            return _table6;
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
            typeProduct = myData.typeProduct[5];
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
        outProduct = TableController._table.tableGold[5];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[5] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[5] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[5] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
