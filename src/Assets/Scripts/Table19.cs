/*
 * Binds table 19 to slot 18 of the shared TableController arrays. On Start it restores the product
 * type from saved JSON entry 18 and runs the product check and bubble. Update copies tableGold[18]
 * into outProduct every frame, and the upgrade overrides write into slot 18.
 */
using UnityEngine;

public class Table19 : PointTable
{
    private static Table19 _table19;
    /// <summary>
    /// Caches the Table19 returned by FindObjectOfType, and looks again only while the cache is
    /// null.
    /// </summary>
    public static Table19 table19
    {
        get
        {
            if (_table19 == null)
            {
                _table19 = FindObjectOfType<Table19>();
            }
            return _table19;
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
            typeProduct = myData.typeProduct[18];
        }
        // Comes after the load, so the base check sees the restored typeProduct.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[18];

    }
    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[18] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[18] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        // Adds inProduct2 to slot 18 each time it is called.
        TableController._table.tableProduct2[18] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
