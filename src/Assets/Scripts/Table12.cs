/*
 * Binds table 12 to slot 11 of the shared TableController arrays, the table number minus one.
 * Start loads typeProduct from saved JSON entry 11 when the key exists. Update keeps outProduct
 * equal to tableGold[11], and the upgrade overrides write into slot 11.
 */
using UnityEngine;

public class Table12 : PointTable
{
    private static Table12 _table12;
    /// <summary>
    /// Lazy lookup that caches the first Table12 in the scene, or returns null if there is none.
    /// </summary>
    public static Table12 table12
    {
        get
        {
            if (_table12 == null)
            {
                _table12 = FindObjectOfType<Table12>();
            }
            return _table12;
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
        // If nothing is saved yet, the deserialize step is skipped and typeProduct is left as it
        // is.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[11];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[11];
    }

    public override void UpgradesTableChar2()
    {
        // Overwrites slot 11 with outProduct, while the product upgrades below add to their slots.
        TableController._table.tableGold[11] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[11] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[11] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
