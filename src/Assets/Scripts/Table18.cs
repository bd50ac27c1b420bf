/*
 * Binds table 18 to slot 17 of the shared TableController arrays. Start reads typeProduct from
 * saved JSON entry 17 when a save exists. Update keeps outProduct equal to tableGold[17], and the
 * upgrade overrides push values into slot 17 of tableGold, tableProduct and tableProduct2.
 */
using UnityEngine;

public class Table18 : PointTable
{
    private static Table18 _table18;
    /// <summary>
    /// Lazily finds and caches the scene's Table18, and gives null if none is present.
    /// </summary>
    public static Table18 table18
    {
        get
        {
            if (_table18 == null)
            {
                _table18 = FindObjectOfType<Table18>();
            }
            return _table18;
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
        // With no saved key, the load is skipped and typeProduct stays as it was.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[17];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[17];

    }
    public override void UpgradesTableChar2()
    {
        // Sets slot 17 to outProduct, while the two methods below accumulate.
        TableController._table.tableGold[17] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[17] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[17] += inProduct2;
    }


    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
