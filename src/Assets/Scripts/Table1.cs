/*
 * Binds the first table to slot 0 of the shared TableController arrays. Start restores its product
 * type from the saved JSON, Update copies tableGold[0] into outProduct every frame, and the
 * upgrade overrides write back into slot 0. It also runs a tutorial hint: an upgrade button and
 * image appear once tuto is 4 and totalGold reaches 40. Each enable queues both characters' begin
 * points after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Table1 : PointTable
{
    private static Table1 _table1;
    public GameObject btnUpgradesTuto;
    public GameObject imgTuto;
    /// <summary>
    /// Lazily caches the first Table1 found in the scene, and returns null when there is none.
    /// </summary>
    public static Table1 table1
    {
        get
        {
            if (_table1 == null)
            {
                _table1 = FindObjectOfType<Table1>();
            }
            return _table1;
        }
    }

    public override void OnEnable()
    {
        StartCoroutine(BeginPoint());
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
            typeProduct = myData.typeProduct[0];
        }
        CheckSetOutProduct();

        BubbleProduct();
        // Below tutorial step 4 both hint objects start hidden, and Update reveals them later.
        if (Tutorial1.tutorial.tuto < 4)
        {
            imgTuto.SetActive(false);
            btnUpgradesTuto.SetActive(false);
        }

    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        outProduct = TableController._table.tableGold[0];
        // With tuto at 4, a totalGold of 39.5 shows nothing and 40 shows both. The activeSelf
        // check stops this from firing again every frame. Once tuto passes 4, only the image is
        // hidden and the button stays.
        if (TableController.table.totalGold >= 40f && !btnUpgradesTuto.activeSelf && Tutorial1.tutorial.tuto == 4)
        {
            imgTuto.SetActive(true);
            btnUpgradesTuto.SetActive(true);
        }
        else if (Tutorial1.tutorial.tuto > 4 && imgTuto.activeSelf)
        {
            imgTuto.SetActive(false);
        }
    }

    public override void UpgradesTableChar2()
    {
        TableController._table.tableGold[0] = outProduct;
    }

    public override void UpgradesTableChar1()
    {
        TableController._table.tableProduct[0] += inProduct;
    }

    public override void UpgradesTableProduct2()
    {
        TableController._table.tableProduct2[0] += inProduct2;
    }
    IEnumerator BeginPoint()
    {
        // The begin points are read only after 0.5 s. Every enable appends both points again.
        yield return new WaitForSeconds(0.5f);
        BackGroundController.backGr.ch2TranPaths.Add(Char2._ch2.beginPoint);
        BackGroundController.backGr.ch1TranPaths.Add(Char1._ch1.beginPoint);
    }
    public override void CheckSetOutProduct()
    {
        base.CheckSetOutProduct();
        BubbleProduct();
    }

}
