/*
 * Binds table 20 to slot 19 of the shared TableController arrays. Start takes typeProduct from
 * saved JSON entry 19 when the key exists. Update mirrors tableGold[19] into outProduct every
 * frame, and the upgrade overrides write slot 19 of tableGold, tableProduct and tableProduct2.
 */
using UnityEngine;

public class Table20 : PointTable
{
    private static Table20 _table20;
    /// <summary>
    /// Finds and caches the scene's Table20 on first access, and returns null if absent.
    /// </summary>
    public static Table20 table20
    {
        get
        {
            if (_table20 == null)
            {
                _table20 = FindObjectOfType<Table20>();
            }
            return _table20;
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
            typeProduct = myData.typeProduct[19];
        }
        // Follows the load, so the base check works on the restored product type.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[19];

    }
    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[19] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        // Accumulates: repeated calls keep adding inProduct to slot 19.
        TableController._table.tableProduct[19] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[19] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
