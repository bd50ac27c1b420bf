/*
 * Binds table 26 to slot 25 of the shared TableController arrays. Update copies tableGold[25] into
 * outProduct each frame, and the upgrade overrides write back into slot 25. There is no Start
 * override here, so this class reads nothing from PlayerPrefs.
 */
using UnityEngine;

public class Table26 : PointTable
{
    private static Table26 _table26;
    public static Table26 table26
    {
        get
        {
            if (_table26 == null)
            {
                _table26 = FindObjectOfType<Table26>();
            }
            return _table26;
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }
    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[25];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[25] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[25] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[25] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        // Calls only the base check, with no bubble step after it.
        base.CheckSetOutProduct();
    }
}
