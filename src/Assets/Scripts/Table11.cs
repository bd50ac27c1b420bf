/*
 * Binds table 11 to slot 10 of the shared TableController arrays. On Start it restores typeProduct
 * from saved JSON entry 10, then runs the product check and bubble. Each frame, outProduct mirrors
 * tableGold[10], and the upgrade overrides write into slot 10 of tableGold, tableProduct and
 * tableProduct2.
 */
using UnityEngine;

public class Table11 : PointTable
{
    private static Table11 _table11;
    /// <summary>
    /// Finds and caches the scene's Table11 on first access, and searches again if the cached
    /// object is gone.
    /// </summary>
    public static Table11 table11
    {
        get
        {
            if (_table11 == null)
            {
                _table11 = FindObjectOfType<Table11>();
            }
            return _table11;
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
            typeProduct = myData.typeProduct[10];
        }
        // Runs after typeProduct is assigned, so the base check works on the restored value.
        CheckSetOutProduct();

        BubbleProduct();

    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[10];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[10] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        // Accumulates: each call adds inProduct once more.
        TableController._table.tableProduct[10] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[10] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
