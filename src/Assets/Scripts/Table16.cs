/*
 * Binds table 16 to slot 15 of the shared TableController arrays. Start takes its product type
 * from saved JSON entry 15 when the key exists. Every frame, outProduct is refreshed from
 * tableGold[15], and the upgrade overrides store into slot 15 of the three shared arrays.
 */
using UnityEngine;

public class Table16 : PointTable
{
    private static Table16 _table16;
    /// <summary>
    /// Lazily resolves and caches the scene's Table16 through FindObjectOfType, and returns null
    /// when absent.
    /// </summary>
    public static Table16 table16
    {
        get
        {
            if (_table16 == null)
            {
                _table16 = FindObjectOfType<Table16>();
            }
            return _table16;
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
        // Skipped when there is no save, so typeProduct is left untouched.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[15];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[15];
    }

    public override void UpgradesTableChar2()
    {
        // Replaces slot 15 with outProduct instead of adding to it.
        TableController._table.tableGold[15] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[15] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[15] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
