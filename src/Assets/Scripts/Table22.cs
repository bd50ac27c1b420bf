/*
 * Binds table 22 to slot 21 of the shared TableController arrays. Start loads typeProduct from
 * saved JSON entry 21 when saved data exists. Every frame, outProduct is copied from
 * tableGold[21], and the upgrade overrides write into slot 21 of the three shared arrays.
 */
using UnityEngine;

public class Table22 : PointTable
{
    private static Table22 _table22;
    /// <summary>
    /// Caches the scene's Table22 on first use, and searches again only while the cache is null.
    /// </summary>
    public static Table22 table22
    {
        get
        {
            if (_table22 == null)
            {
                _table22 = FindObjectOfType<Table22>();
            }
            return _table22;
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
            typeProduct = myData.typeProduct[21];
        }
        // Runs after the restore, so the base check sees the saved typeProduct.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[21];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[21] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        // Each call adds inProduct to slot 21 once more.
        TableController._table.tableProduct[21] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[21] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
