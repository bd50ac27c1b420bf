/*
 * Binds table 15 to slot 14 of the shared TableController arrays, the table number minus one. On
 * Start it restores typeProduct from saved JSON entry 14 and runs the product check and bubble.
 * Update mirrors tableGold[14] into outProduct, and the upgrade overrides write into slot 14.
 */
using UnityEngine;

public class Table15 : PointTable
{
    private static Table15 _table15;
    /// <summary>
    /// Caches the first Table15 found in the scene, and searches again only while the cache is
    /// null.
    /// </summary>
    public static Table15 table15
    {
        get
        {
            if (_table15 == null)
            {
                _table15 = FindObjectOfType<Table15>();
            }
            return _table15;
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
            typeProduct = myData.typeProduct[14];
        }
        // Follows the load, so the base check uses the restored product type.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[14];

    }
    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[14] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[14] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        // Accumulates inProduct2 into slot 14 on each call.
        TableController._table.tableProduct2[14] += inProduct2;
    }
    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
