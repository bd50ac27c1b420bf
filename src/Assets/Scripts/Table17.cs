/*
 * Binds table 17 to slot 16 of the shared TableController arrays, the number minus one. Start
 * restores typeProduct from saved JSON entry 16 and then runs the product check and bubble. Update
 * copies tableGold[16] into outProduct each frame, and the upgrade overrides write into slot 16.
 */
using UnityEngine;

public class Table17 : PointTable
{
    private static Table17 _table17;
    /// <summary>
    /// Caches the first Table17 in the scene on first access, and returns null if there is none.
    /// </summary>
    public static Table17 table17
    {
        get
        {
            if (_table17 == null)
            {
                _table17 = FindObjectOfType<Table17>();
            }
            return _table17;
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
            typeProduct = myData.typeProduct[16];
        }
        // Runs after typeProduct is restored, so the base check sees the saved type.
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[16];
    }
    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[16] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        // Each call adds inProduct again to slot 16.
        TableController._table.tableProduct[16] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[16] += inProduct2;
    }


    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }
}
