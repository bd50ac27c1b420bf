/*
 * Binds table 24 to slot 23 of the shared TableController arrays, the number minus one. Start
 * takes typeProduct from saved JSON entry 23 when a save exists. Update keeps outProduct equal to
 * tableGold[23], and the upgrade overrides write into slot 23.
 */
using UnityEngine;

public class Table24 : PointTable
{
    private static Table24 _table24;
    /// <summary>
    /// Caches the Table24 found by FindObjectOfType on first access, and returns null if none
    /// exists.
    /// </summary>
    public static Table24 table24
    {
        get
        {
            if (_table24 == null)
            {
                _table24 = FindObjectOfType<Table24>();
            }
            return _table24;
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
            typeProduct = myData.typeProduct[23];
        }
        // Placed after the load, so the base check uses the restored type.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[23];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[23] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[23] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        // Adds inProduct2 to slot 23 on every call.
        TableController._table.tableProduct2[23] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
