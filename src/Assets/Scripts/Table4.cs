/*
 * Runs the fourth table, which uses index 3 in TableController's per-table lists. On Start it
 * takes typeProduct from saved JSON slot 3 when saved data exists, then refreshes its output and
 * bubbles. Every frame, outProduct is copied from tableGold[3], and the upgrade hooks write back
 * into index 3.
 */
using UnityEngine;

public class Table4 : PointTable
{
    /// <summary>
    /// Found once by FindObjectOfType and cached. It searches again only while the cached value is
    /// null, which includes a destroyed instance.
    /// </summary>
    private static Table4 _table4;
    public static Table4 table4
    {
        get
        {
            if (_table4 == null)
            {
                _table4 = FindObjectOfType<Table4>();
            }
            return _table4;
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
        // Without saved data, typeProduct keeps whatever value it had before.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            typeProduct = myData.typeProduct[3];
        }
        CheckSetOutProduct();
        BubbleProduct();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        // This runs after base.Update, so tableGold[3] replaces any outProduct set earlier in the
        // frame.
        outProduct = TableController._table.tableGold[3];
    }

    public override void UpgradesTableChar2()
    {
        // Char2's hook assigns tableGold[3], while the two hooks below add to their lists.
        TableController._table.tableGold[3] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[3] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[3] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        // Start calls this method and then BubbleProduct again, so the bubbles are refreshed twice
        // at start.
        BubbleProduct();
    }

}
