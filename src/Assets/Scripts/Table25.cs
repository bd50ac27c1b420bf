/*
 * Binds table 25 to slot 24 of the shared TableController arrays. On Start it restores typeProduct
 * from saved JSON entry 24 and runs the product check and bubble. Update copies tableGold[24] into
 * outProduct every frame, and the upgrade overrides write slot 24 of tableGold, tableProduct and
 * tableProduct2.
 */
using UnityEngine;

public class Table25 : PointTable
{
    private static Table25 _table25;
    /// <summary>
    /// Lazily caches the scene's Table25, and yields null when there is none.
    /// </summary>
    public static Table25 table25
    {
        get
        {
            if (_table25 == null)
            {
                _table25 = FindObjectOfType<Table25>();
            }
            return _table25;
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
        // The load is skipped without a save, so typeProduct is left as it is.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[24];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[24];
    }

    public override void UpgradesTableChar2()
    {
        // Assigns outProduct to slot 24 rather than adding to it.
        TableController._table.tableGold[24] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[24] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[24] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
