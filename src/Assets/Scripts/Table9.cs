/*
 * Binds a PointTable to slot 8 of TableController's shared tableGold, tableProduct and
 * tableProduct2 arrays. When a save exists, Start restores typeProduct from entry 8 of the JSON
 * stored under SaveData's key, then refreshes the output. Each frame outProduct is read back from
 * tableGold[8]; the upgrade overrides store outProduct there or add inProduct and inProduct2 into
 * slot 8.
 */
using UnityEngine;

public class Table9 : PointTable
{
    private static Table9 _table9;
    public static Table9 table9
    {
        get
        {
            if (_table9 == null)
            {
                _table9 = FindObjectOfType<Table9>();
            }
            return _table9;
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
            typeProduct = myData.typeProduct[8];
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
        outProduct = TableController._table.tableGold[8];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[8] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[8] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[8] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
