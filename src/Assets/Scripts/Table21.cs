/*
 * Binds table 21 to slot 20 of the shared TableController arrays, the number minus one. On Start
 * it restores typeProduct from saved JSON entry 20 and runs the product check and bubble. Update
 * refreshes outProduct from tableGold[20], and the upgrade overrides store into slot 20.
 */
using UnityEngine;

public class Table21 : PointTable
{
    private static Table21 _table21;
    /// <summary>
    /// Lazily resolves and caches the first Table21 in the scene, or null if there is none.
    /// </summary>
    public static Table21 table21
    {
        get
        {
            if (_table21 == null)
            {
                _table21 = FindObjectOfType<Table21>();
            }
            return _table21;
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
        // Skipped without a save, so typeProduct is left unchanged.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[20];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[20];
    }

    public override void UpgradesTableChar2()
    {
        // Overwrites slot 20 with outProduct instead of adding.
        TableController._table.tableGold[20] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[20] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[20] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
