/*
 * Binds table 13 to slot 12 of the shared TableController arrays. Start restores the product type
 * from saved JSON entry 12, then checks the output and shows the bubble. Update refreshes
 * outProduct from tableGold[12] every frame, and the upgrade overrides push values into slot 12.
 */
using UnityEngine;

public class Table13 : PointTable
{
    private static Table13 _table13;
    /// <summary>
    /// Caches the Table13 found by FindObjectOfType on first use, and returns null if none is in
    /// the scene.
    /// </summary>
    public static Table13 table13
    {
        get
        {
            if (_table13 == null)
            {
                _table13 = FindObjectOfType<Table13>();
            }
            return _table13;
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
            typeProduct = myData.typeProduct[12];
        }
        // Placed after the load so that the base check sees the restored typeProduct.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[12];
    }
    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[12] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        // Adds inProduct to slot 12 on every call, so two calls add it twice.
        TableController._table.tableProduct[12] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[12] += inProduct2;
    }


    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
