/*
 * Binds table 27 to slot 26 of the shared TableController arrays. Every frame, outProduct mirrors
 * tableGold[26], and the upgrade overrides write into slot 26. With no Start override, the class
 * restores no product type itself, and its CheckSetOutProduct adds no bubble call.
 */
using UnityEngine;

public class Table27 : PointTable
{
    private static Table27 _table27;
    public static Table27 table27
    {
        get
        {
            if (_table27 == null)
            {
                _table27 = FindObjectOfType<Table27>();
            }
            return _table27;
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[26];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[26] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[26] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[26] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
    }
}
