/*
 * Binds table 29 to slot 28 of the shared TableController arrays. Each frame, outProduct is copied
 * from tableGold[28], and the upgrade overrides write slot 28 of the three arrays. No Start
 * override exists, so nothing is loaded from PlayerPrefs here, and CheckSetOutProduct just calls
 * the base.
 */
using UnityEngine;

public class Table29 : PointTable
{
    private static Table29 _table29;
    public static Table29 table29
    {
        get
        {
            if (_table29 == null)
            {
                _table29 = FindObjectOfType<Table29>();
            }
            return _table29;
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[28];
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[28] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[28] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[28] += inProduct2;
    }

    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
    }
}
