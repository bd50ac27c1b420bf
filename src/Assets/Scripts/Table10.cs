/*
 * Binds table 10 to slot 9 of the shared TableController arrays, so the index is the table number
 * minus one. Start takes its product type from the saved JSON. Update copies tableGold[9] into
 * outProduct every frame, and the upgrade overrides write back into slot 9.
 */
using UnityEngine;

public class Table10 : PointTable
{
    private static Table10 _table10;
    /// <summary>
    /// Lazily caches the first Table10 found by FindObjectOfType, and yields null when the scene
    /// has none.
    /// </summary>
    public static Table10 table10
    {
        get
        {
            if (_table10 == null)
            {
                _table10 = FindObjectOfType<Table10>();
            }
            return _table10;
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
        // Without the save key, typeProduct keeps its current value.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[9];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[9];
    }

    public override void UpgradesTableChar2()
    {
        // Assigns rather than adds, unlike the two accumulating upgrades below.
        TableController._table.tableGold[9] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[9] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[9] += inProduct2;
    }


    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
