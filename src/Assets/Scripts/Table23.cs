/*
 * Binds table 23 to slot 22 of the shared TableController arrays. Start restores the product type
 * from saved JSON entry 22 and then runs the product check and bubble. Update copies tableGold[22]
 * into outProduct each frame, and the upgrade overrides push values into slot 22.
 */
using UnityEngine;

public class Table23 : PointTable
{
    private static Table23 _table23;
    /// <summary>
    /// Lazily finds and caches the first Table23, and returns null if the scene has none.
    /// </summary>
    public static Table23 table23
    {
        get
        {
            if (_table23 == null)
            {
                _table23 = FindObjectOfType<Table23>();
            }
            return _table23;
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
        // With no save key, typeProduct keeps its current value.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[22];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[22];
    }

    public override void UpgradesTableChar2()
    {
        // Replaces slot 22 with outProduct, while the two methods below accumulate.
        TableController._table.tableGold[22] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[22] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[22] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
