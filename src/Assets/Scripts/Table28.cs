/*
 * Binds table 28 to slot 27 of the shared TableController arrays. Update refreshes outProduct from
 * tableGold[27] each frame, and the upgrade overrides store into slot 27. Start is not overridden,
 * so no saved product type is loaded here, and CheckSetOutProduct only defers to the base.
 */
using UnityEngine;

public class Table28 : PointTable
{
    private static Table28 _table28;
    public static Table28 table28
    {
        get
        {
            if (_table28 == null)
            {
                _table28 = FindObjectOfType<Table28>();
            }
            return _table28;
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[27];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[27] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[27] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[27] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
    }
}
