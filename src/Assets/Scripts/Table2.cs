/*
 * Binds table 2 to slot 1 of the shared TableController arrays, the table number minus one. Start
 * restores typeProduct from saved JSON entry 1 and runs the product check and bubble. Update
 * copies tableGold[1] into outProduct each frame, and the upgrade overrides write into slot 1.
 */
using UnityEngine;

public class Table2 : PointTable
{
    private static Table2 _table2;
    /// <summary>
    /// Lazily caches the first Table2 found in the scene, and returns null when none exists.
    /// </summary>
    public static Table2 table2
    {
        get
        {
            if (_table2 == null)
            {
                _table2 = FindObjectOfType<Table2>();
            }
            return _table2;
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
        // A missing save key leaves typeProduct at its existing value.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[1];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[1];
    }

    public override void UpgradesTableChar2()
    {
        // Assigns outProduct to slot 1 rather than adding, unlike the product upgrades.
        TableController._table.tableGold[1] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[1] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[1] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
