/*
 * Binds table 3 to slot 2 of the shared TableController arrays, the table number minus one. Start
 * restores typeProduct from saved JSON entry 2 and runs the product check and bubble. Update
 * copies tableGold[2] into outProduct every frame, and the upgrade overrides write into slot 2.
 */
using UnityEngine;

public class Table3 : PointTable
{
    private static Table3 _table3;
    /// <summary>
    /// Lazily finds and caches the first Table3 in the scene, and returns null if none exists.
    /// </summary>
    public static Table3 table3
    {
        get
        {
            if (_table3 == null)
            {
                _table3 = FindObjectOfType<Table3>();
            }
            return _table3;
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
            typeProduct = myData.typeProduct[2];
        }
        // Runs after typeProduct is restored, so the base check sees the saved value.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[2];
    }

    public override void UpgradesTableChar2()
    {
        // Overwrites slot 2 with outProduct, while the product upgrades accumulate.
        TableController._table.tableGold[2] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[2] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[2] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
