using UnityEngine;
using UnityEngine.UI;

public partial class TableController : MonoBehaviour {

    /// <summary>
    /// Every table number 0–24 routes to the same call, so the switch only limits chkTableUpgrades
    /// to that range. Any other value does nothing.
    /// </summary>
    public void ButtonChoiceProduct (int numbtn) {
        switch (chkTableUpgrades)
        {
            case 0 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 1 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 2 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 3 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 4 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 5 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 6 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 7 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 8 :
                CheckTypeProductInTable(numbtn);
                break;

            case 9 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 10 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 11 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 12 :
                CheckTypeProductInTable(numbtn);
                break;

            case 13 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 14 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 15 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 16 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 17 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 18 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 19 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 20 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 21 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 22 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 23 :
                CheckTypeProductInTable(numbtn);
                break;
            
            case 24 :
                CheckTypeProductInTable(numbtn);
                break;
            
        }
    }

    /// <summary>
    /// Reloads the save, then overwrites the entry at chkTable. The list must already hold that
    /// index, which SaveTableActive provides by appending one entry per opened table. Otherwise the
    /// List indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public void SaveTypeProductActive (int chkTable, int numProduct) {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson)) {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        myData.typeProduct[chkTable] = numProduct;
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }

    /// <summary>
    /// Same load-modify-write as SaveTypeProductActive, applied to the setProduct list.
    /// </summary>
    public void SaveSetProduct (int chkTable, int numProduct) {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson)) {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        myData.setProduct[chkTable] = numProduct;
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }

    /// <summary>
    /// Saves the choice before touching the UI, then rebuilds the product panel. Products group by
    /// numbtn mod 4. Remainders 0 and 1 fall back to input child 0. Remainder 2 shows its own input
    /// child, and remainder 3 shows its own input child plus the second product text.
    /// </summary>
    public void CheckTypeProductInTable (int numbtn) {
        SaveTypeProductActive(chkTableUpgrades, numbtn);
        SaveSetProduct(chkTableUpgrades, numbtn);
        if (numbtn == 0 || numbtn == 1 || numbtn == 4 || numbtn == 5 || numbtn == 8 || numbtn == 9 || numbtn == 12 || numbtn == 13 || numbtn == 16 || numbtn == 17  || numbtn == 20 || numbtn == 21) {
            setProduct[chkTableUpgrades] = numbtn;
        }
        if (numbtn == 2 || numbtn == 6 || numbtn == 10 || numbtn == 14 || numbtn == 18 || numbtn == 22) {
            setProduct[chkTableUpgrades] = numbtn;

            for (int i = 0 ; i < showProductInput[chkTableUpgrades].transform.childCount ; i++) {
                showProductInput[chkTableUpgrades].transform.GetChild(i).gameObject.SetActive(false);
            }
            showProductInput[chkTableUpgrades].transform.GetChild(numbtn).gameObject.SetActive(true);
        }
        // Remainder 3 is the only group that also shows txtTableProduct2.
        if (numbtn == 3 || numbtn == 7 || numbtn == 11 || numbtn == 15 || numbtn == 19 || numbtn == 23) {
            setProduct[chkTableUpgrades] = numbtn;

            for (int i = 0 ; i < showProductInput[chkTableUpgrades].transform.childCount ; i++) {
                showProductInput[chkTableUpgrades].transform.GetChild(i).gameObject.SetActive(false);
            }
            showProductInput[chkTableUpgrades].transform.GetChild(numbtn).gameObject.SetActive(true);
            txtTableProduct2[chkTableUpgrades].gameObject.SetActive(true);
        }
        for (int i = 0 ; i < upGradeProduct.Count ; i++) {
            upGradeProduct[i].transform.GetChild(0).gameObject.SetActive(false);
        }
        for (int i = 0; i < btnChoice.Count ; i++) {
            btnChoice[i].transform.GetChild(0).gameObject.SetActive(false);
            btnChoice[i].transform.GetChild(1).gameObject.SetActive(true);
        }
        // numbtn indexes btnChoice and upGradeProduct directly, so both need at least numbtn + 1
        // entries. All other entries were reset to the unselected state just above.
        btnChoice[numbtn].transform.GetChild(1).gameObject.SetActive(false);
        btnChoice[numbtn].transform.GetChild(0).gameObject.SetActive(true);
        upGradeProduct[numbtn].transform.GetChild(0).gameObject.SetActive(true);
        // For 0–23 this is the same as numbtn mod 4 being 0 or 1. Those products show input child
        // 0.
        if (numbtn != 3 && numbtn != 2 && numbtn != 6 && numbtn != 7 && numbtn != 10 && numbtn != 11 && numbtn != 14 && numbtn != 15 && numbtn != 18 && numbtn != 19 && numbtn != 22 && numbtn != 23) {
            for (int i = 0 ; i < showProductInput[chkTableUpgrades].transform.childCount ; i++) {
                showProductInput[chkTableUpgrades].transform.GetChild(i).gameObject.SetActive(false);
            }
            showProductInput[chkTableUpgrades].transform.GetChild(0).gameObject.SetActive(true);
        }
        txtTableProduct[chkTableUpgrades].gameObject.SetActive(true);
        ShowImgChoiceProduct();
        // The scene table's PointTable takes the same product number, then every table instance
        // refreshes its output. Table1 is called without a null check, so it must exist whenever
        // this runs; the others may be absent.
        GameController.gameCtrl.tables[chkTableUpgrades].GetComponent<PointTable>().typeProduct = numbtn;
        GameController.gameCtrl.TypesTable();
        Table1.table1.CheckSetOutProduct();
        if (Table2.table2 != null) {
            Table2.table2.CheckSetOutProduct();
        }
        if (Table3.table3 != null) {
            Table3.table3.CheckSetOutProduct();
        }
        if (Table4.table4 != null) {
            Table4.table4.CheckSetOutProduct();
        }
        if (Table5.table5 != null) {
            Table5.table5.CheckSetOutProduct();
        }
        if (Table6.table6 != null) {
            Table6.table6.CheckSetOutProduct();
        }
        if (Table7.table7 != null) {
            Table7.table7.CheckSetOutProduct();
        }
        if (Table8.table8 != null) {
            Table8.table8.CheckSetOutProduct();
        }
        if (Table9.table9 != null) {
            Table9.table9.CheckSetOutProduct();
        }
        if (Table10.table10 != null) {
            Table10.table10.CheckSetOutProduct();
        }
        if (Table11.table11 != null) {
            Table11.table11.CheckSetOutProduct();
        }
        if (Table12.table12 != null) {
            Table12.table12.CheckSetOutProduct();
        }
        if (Table13.table13 != null) {
            Table13.table13.CheckSetOutProduct();
        }
        if (Table14.table14 != null) {
            Table14.table14.CheckSetOutProduct();
        }
        if (Table15.table15 != null) {
            Table15.table15.CheckSetOutProduct();
        }
        if (Table16.table16 != null) {
            Table16.table16.CheckSetOutProduct();
        }
        if (Table17.table17 != null) {
            Table17.table17.CheckSetOutProduct();
        }
        if (Table18.table18 != null) {
            Table18.table18.CheckSetOutProduct();
        }
        if (Table19.table19 != null) {
            Table19.table19.CheckSetOutProduct();
        }
        if (Table20.table20 != null) {
            Table20.table20.CheckSetOutProduct();
        }
        if (Table21.table21 != null) {
            Table21.table21.CheckSetOutProduct();
        }
        if (Table22.table22 != null) {
            Table22.table22.CheckSetOutProduct();
        }
        if (Table23.table23 != null) {
            Table23.table23.CheckSetOutProduct();
        }
        if (Table24.table24 != null) {
            Table24.table24.CheckSetOutProduct();
        }
        if (Table25.table25 != null) {
            Table25.table25.CheckSetOutProduct();
        }

        GameController.gameCtrl.IdleCash();
    }

    /// <summary>
    /// For tables 0–24, re-reads the saved selection when a save exists and shows it on the choice
    /// buttons, product image, type image and needs panel. setProduct indexes children of
    /// allProduct, imgTypeProduct, btnChoice and upGradeProduct, so each needs more children than
    /// the largest selection.
    /// </summary>
    public void ShowImgChoiceProduct () {
        switch (chkTableUpgrades)
        {
            case 0 :
            case 1 :
            case 2 :
            case 3 :
            case 4 :
            case 5 :
            case 6 :
            case 7 :
            case 8 :
            case 9 :
            case 10 :
            case 11 :
            case 12 :
            case 13 :
            case 14 :
            case 15 :
            case 16 :
            case 17 :
            case 18 :
            case 19 :
            case 20 :
            case 21 :
            case 22 :
            case 23 :
            case 24 :
                if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson)) {
                    SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
                    myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
                    setProduct[chkTableUpgrades] = myData.setProduct[chkTableUpgrades];
                }
                for (int i = 0 ; i < upGradeProduct.Count ; i++) {
                    upGradeProduct[i].transform.GetChild(0).gameObject.SetActive(false);
                }
                upGradeProduct[setProduct[chkTableUpgrades]].transform.GetChild(0).gameObject.SetActive(true);
                for (int i = 0; i < btnChoice.Count ; i++) {
                    btnChoice[i].transform.GetChild(0).gameObject.SetActive(false);
                    btnChoice[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                btnChoice[setProduct[chkTableUpgrades]].transform.GetChild(1).gameObject.SetActive(false);
                btnChoice[setProduct[chkTableUpgrades]].transform.GetChild(0).gameObject.SetActive(true);
                for (int i = 0 ; i < allProduct.transform.childCount ; i++) {
                    allProduct.transform.GetChild(i).gameObject.SetActive(false);
                }
                allProduct.transform.GetChild(setProduct[chkTableUpgrades]).gameObject.SetActive(true);
                for (int i = 0 ; i < imgTypeProduct.transform.childCount ; i++) {
                    imgTypeProduct.transform.GetChild(i).gameObject.SetActive(false);
                }
                imgTypeProduct.transform.GetChild(setProduct[chkTableUpgrades]).gameObject.SetActive(true);

                for (int i = 0 ; i < allNeeds.transform.childCount ; i++) {
                    allNeeds.transform.GetChild(i).gameObject.SetActive(false);
                }
                // Products with remainder 0 or 1 mod 4 share needs child 0. The rest use the child
                // at their own index.
                if (setProduct[chkTableUpgrades] == 0 || setProduct[chkTableUpgrades] == 1 || setProduct[chkTableUpgrades] == 4 || setProduct[chkTableUpgrades] == 5 || setProduct[chkTableUpgrades] == 8 || setProduct[chkTableUpgrades] == 9 || setProduct[chkTableUpgrades] == 12 || setProduct[chkTableUpgrades] == 13 || setProduct[chkTableUpgrades] == 16 || setProduct[chkTableUpgrades] == 17 || setProduct[chkTableUpgrades] == 20 || setProduct[chkTableUpgrades] == 21) {
                    allNeeds.transform.GetChild(0).gameObject.SetActive(true);
                }
                else {
                    allNeeds.transform.GetChild(setProduct[chkTableUpgrades]).gameObject.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Appends one default entry to each per-table list for a newly opened table.
    /// SaveTypeProductActive and SaveSetProduct later index these lists by table number, so the
    /// entry must exist before they write to it.
    /// </summary>
    public void SaveTableActive () {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson)) {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        myData.tableActive.Add(true);
        myData.typeProduct.Add(0);
        myData.setProduct.Add(0);
        myData.tableProduct.Add(0);
        myData.tableProduct2.Add(0);
        myData.tableGold.Add(0);
        myData.isCheckOutProduct.Add(false);
        myData.isCheckTg.Add(false);
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }
    
    /// <summary>
    /// Copies only the current table's level into the save. The saved levelTable must already have
    /// that index.
    /// </summary>
    public void SaveLevelTable () {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson)) {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        myData.levelTable[chkTableUpgrades] = levelTable[chkTableUpgrades];
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }

    /// <summary>
    /// At tutorial step 8, shows the hint once gold reaches 6,000. While the hint is up, it forces
    /// Table1's bubble open.
    /// </summary>
    public void Tutorial8 () {
        if (Tutorial1.tutorial.tuto == 8) {
            if (totalGold >= 6000 && !tutoImg8.activeSelf) {
                tutoImg8.SetActive(true);
            }
        }

        if (Tutorial1.tutorial.tuto == 8 && tutoImg8.activeSelf) {
            if (!Table1.table1.bubbleProduct.activeSelf) {
                Table1.table1.bubbleProduct.SetActive(true);
                // Children 0 and 24 are re-enabled on every pass, so after the loop only those two
                // remain visible. The bubble needs at least 25 children.
                for (int i = 0; i < Table1.table1.bubbleProduct.transform.childCount; i++) {
                    Table1.table1.bubbleProduct.transform.GetChild(i).gameObject.SetActive(false);

                    Table1.table1.bubbleProduct.transform.GetChild(0).gameObject.SetActive(true);
                    Table1.table1.bubbleProduct.transform.GetChild(24).gameObject.SetActive(true);
                }
            }
        }
    }
}
