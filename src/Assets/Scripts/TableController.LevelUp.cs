/*
 * Level-up handling and on-screen gold and product labels for a partial TableController, with the
 * table being upgraded chosen by chkTableUpgrades. CheckAllUpgrades prices the next purchase for
 * the selected buy mode (1, 10, 50 or as many levels as gold allows) and caches the result in
 * chkGold, showGold and countLevel. BtnLevelUp then picks a base cost for the table and calls
 * BtnAllClickUpgrades, which spends those cached amounts, raises levelTable, refreshes the UI and
 * writes JSON back to PlayerPrefs. CheckAllUpgrades must run first, because the purchase trusts
 * its cached values. The remaining methods refresh gold and product labels, toggle the settings
 * dialog, gate tutorial buttons and save per-table gold thresholds.
 */
using UnityEngine;

public partial class TableController: MonoBehaviour
{
  /// <summary>
  /// Level n costs originalCost × 1.17^(n−1); with originalCost 40 at level 3 that is 40 × 1.3689 =
  /// 54.756. Each mode sets the price and button labels, enables btnUpgrades only when totalGold
  /// covers the price, and caches the price for BtnAllClickUpgrades and SavegoldWarning.
  /// </summary>
  public void CheckAllUpgrades(double originalCost)
  {
    // indexUpgrades picks the buy mode: 1 = one level, 2 = ten, 3 = fifty, 4 = the most totalGold
    // can pay for. Any other value updates nothing.
    switch (indexUpgrades)                
    {
      case 1:                             
        // Prices and labels refresh only when the table's current upgrade gold has reached its
        // base cost. Otherwise chkGold and showGold keep whatever values they held from earlier
        // calls.
        if (crrGoldUpgrades[chkTableUpgrades] >= originalCostUpgrades[chkTableUpgrades])
        {
          showGold = 0;
          // chkGold is the price of the very next level, and it is the amount mode 1 later
          // deducts.
          chkGold = originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1));
          // showGold ends as chkGold × 1.17, the price one level further on; the mode-1 purchase
          // spends chkGold, not showGold.
          showGold = showGold + chkGold * 1.17f;
          txtMaxLevelUpgrade.text = "Level Up"; 
          txtGoldUpgrade.text = " " + Utilities.ConvertCash(originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1)));
        }
        // This affordability check recomputes the price, so it runs even when the guard above was
        // skipped.
        if (totalGold < originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1)))
        {
          btnUpgrades.interactable = false;
        }
        else
        {
          btnUpgrades.interactable = true;
        }
        ShowIndexWorkStation(chkTableUpgrades);
        ShowSliderUpgrade(chkTableUpgrades);
        // The single-level price is cached per table for SavegoldWarning.
        arrGoldX1[chkTableUpgrades] = chkGold;
      break;
      case 2:
        if (crrGoldUpgrades[chkTableUpgrades] >= originalCostUpgrades[chkTableUpgrades])
        {
          showGold = 0;
          chkGold = originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1));
          // This sums a geometric series over the next ten levels. With chkGold 40 the total is 40
          // × (1.17^10 − 1) / 0.17 ≈ 40 × 22.39 ≈ 895.7.
          for (int index = 0; index < 10; index++)
          {
            showGold = showGold + chkGold * System.Math.Pow(1.17f, index);
          }
          txtMaxLevelUpgrade.text = "Level Up";
          txtGoldUpgrade.text = " " + Utilities.ConvertCash(showGold);
        }
        // Unlike mode 1, the button compares against the cached showGold, so a skipped guard
        // leaves it judged on the previous total.
        if (totalGold < showGold)
        {
          btnUpgrades.interactable = false;
        }
        else
        {
          btnUpgrades.interactable = true;
        }
        ShowIndexWorkStation(chkTableUpgrades);
        ShowSliderUpgrade(chkTableUpgrades);
        // The ten-level total is cached per table for SavegoldWarning.
        arrGoldX10[chkTableUpgrades] = showGold;
      break;
      case 3:
        if (crrGoldUpgrades[chkTableUpgrades] >= originalCostUpgrades[chkTableUpgrades])
        {
          showGold = 0;
          chkGold = originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1));
          // This is the same series over fifty levels, which BtnAllClickUpgrades spends when
          // indexUpgrades is 3.
          for (int index = 0; index < 50; index++)
          {
            showGold = showGold + chkGold * System.Math.Pow(1.17f, index);
          }
          txtMaxLevelUpgrade.text = "Level Up";
          txtGoldUpgrade.text = " " + Utilities.ConvertCash(showGold);
        }
        if (totalGold < showGold)
        {
          btnUpgrades.interactable = false;
        }
        else
        {
          btnUpgrades.interactable = true;
        }
        ShowIndexWorkStation(chkTableUpgrades);
        ShowSliderUpgrade(chkTableUpgrades);
        arrGoldX50[chkTableUpgrades] = showGold;
      break;
      case 4:
        if (crrGoldUpgrades[chkTableUpgrades] >= originalCostUpgrades[chkTableUpgrades])
        {
          countLevel = 0;
          double levelCost = 0;
          bool stillAffordable = true;
          showGold = 0;
          chkGold = originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1));
          // This loop adds level prices until the running total passes totalGold, then takes back
          // the last one. Trace with chkGold 40 and totalGold 100: 40 (count 1), then 86.8 (count
          // 2), then 141.556 exceeds 100, so 54.756 is removed and the result is 2 levels for
          // 86.8. While accumulating, index stays equal to countLevel − 1, so it serves as the
          // exponent.
          for (int index = 0; index < 799; index++)
          {
            // This caps the purchase so the level never passes 800. At level 795 at most 5 levels
            // are added.
            if ((levelTable[chkTableUpgrades] + countLevel) < 800)
            {
              if (showGold <= totalGold && stillAffordable == true)
              {
                levelCost = chkGold * System.Math.Pow(1.17f, index);
                showGold = showGold + levelCost;
                countLevel++;
              }
              // The affordability test runs after the addition, so the total is allowed to
              // overshoot once and is then rolled back. stillAffordable stops any further adding
              // on the iterations that follow.
              if (showGold > totalGold && stillAffordable == true)
              {
                stillAffordable = false;
                showGold = showGold - levelCost;
                countLevel = countLevel - 1;
              }
            }
            // The labels are rewritten on every iteration, even after accumulation stops, so they
            // show the final count and total.
            if (countLevel > 1)
            {
              txtMaxLevelUpgrade.text = "Level Up " + countLevel; 
              txtGoldUpgrade.text = " " + Utilities.ConvertCash(showGold);
              if (totalGold < showGold && btnUpgrades.interactable == true)
              {
                btnUpgrades.interactable = false;
              }
              else if (totalGold >= showGold && btnUpgrades.interactable == false)
              {
                btnUpgrades.interactable = true;
              }
            }
            else
            {
              // When zero or one level is affordable, countLevel is forced to 1 and the
              // single-level price is shown. So countLevel leaves this loop as at least 1 whenever
              // the guard passed, even if nothing can be bought.
              countLevel = 1;
              txtMaxLevelUpgrade.text = "Level Up " + countLevel;
              txtGoldUpgrade.text = " " + Utilities.ConvertCash(originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1)));
              if (totalGold < originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1)) && btnUpgrades.interactable == true)
              {
                btnUpgrades.interactable = false;
              }
              else if (totalGold >= (originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1))) && btnUpgrades.interactable == false)
              {
                btnUpgrades.interactable = true;
                // This break leaves the for loop, not the switch. The workstation and slider
                // refresh below still run.
                break;
              }
            }
          }
        }
        ShowIndexWorkStation(chkTableUpgrades);
        ShowSliderUpgrade(chkTableUpgrades); 
      break;
    }
  }



  /// <summary>
  /// This runs only while the production dialog is open. The base cost depends on the table index:
  /// 40, 400, 14000 and 490000 for tables 0–3, then 490000 × 35^(n−3) for tables 4–24. Any other
  /// index does nothing beyond the click sound.
  /// </summary>
  public void BtnLevelUp()
  {
    SoundManager.sound.PlayClickButton();
    if (dialogProduction.activeSelf == true)
    {
      switch (chkTableUpgrades)  
      {
        case 0:
          BtnAllClickUpgrades(40);
        break;
        case 1:
          BtnAllClickUpgrades(400);
        break;
        case 2:
          BtnAllClickUpgrades(14000);
        break;
        case 3:
          BtnAllClickUpgrades(490000);
        break;
        case 4:
          // Each table past index 3 costs 35 times the previous one; for example, table 5 gets
          // 490000 × 1225 = 600,250,000.
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 1));
        break;
        case 5:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 2));
        break;
        case 6:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 3));
        break;
        case 7:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 4));
        break;
        case 8:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 5));
        break;
        case 9:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 6));
        break;
        case 10:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 7));
        break;
        case 11:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 8));
        break;
        case 12:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 9));
        break;
        case 13:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 10));
        break;
        case 14:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 11));
        break;
        case 15:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 12));
        break;
        case 16:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 13));
        break;
        case 17:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 14));
        break;
        case 18:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 15));
        break;
        case 19:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 16));
        break;
        case 20:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 17));
        break;
        case 21:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 18));
        break;
        case 22:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 19));
        break;
        case 23:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 20));
        break;
        case 24:
          BtnAllClickUpgrades(490000 * System.Math.Pow(35, 21));
        break;
      }
    }
  }

  /// <summary>
  /// Performs the purchase priced by the last CheckAllUpgrades call, then updates labels and
  /// persists data. The four blocks each require a different indexUpgrades value. The trailing
  /// refresh and save run even when no block fires.
  /// </summary>
  public void BtnAllClickUpgrades(double originalCost)
  {
    // Mode 1 deducts chkGold and adds one level, allowed only below the cap of 800.
    if (totalGold >= chkGold && indexUpgrades == 1 && levelTable[chkTableUpgrades] < 800)
    {
      totalGold = totalGold - chkGold;
      crrGoldUpgrades[chkTableUpgrades] = chkGold;
      levelTable[chkTableUpgrades] = levelTable[chkTableUpgrades] + 1;
      IndexCount(chkTableUpgrades);
      UpgradeX50();
      UpgradeX10();
      UpgradeX1();
      GameController.gameCtrl.IdleCash();
    }
    
    // The limit 791 keeps level + 10 at or below 800; level 790 becomes 800.
    if (totalGold >= showGold && indexUpgrades == 2 && levelTable[chkTableUpgrades] < 791)
    {
      totalGold = totalGold - showGold;
      crrGoldUpgrades[chkTableUpgrades] = showGold;
      levelTable[chkTableUpgrades] = levelTable[chkTableUpgrades] + 10;
      IndexCount(chkTableUpgrades);
      UpgradeX1();
      UpgradeX50();
      UpgradeX10();
      GameController.gameCtrl.IdleCash();
    }

    // The limit 751 keeps level + 50 at or below 800; level 750 becomes 800.
    if (totalGold >= showGold && indexUpgrades == 3 && levelTable[chkTableUpgrades] < 751)
    {
      totalGold = totalGold - showGold;
      crrGoldUpgrades[chkTableUpgrades] = showGold;
      levelTable[chkTableUpgrades] = levelTable[chkTableUpgrades] + 50;
      IndexCount(chkTableUpgrades);
      UpgradeX1();
      UpgradeX10();
      UpgradeX50();
      GameController.gameCtrl.IdleCash();
    }

    // Mode 4 also needs totalGold ≥ showGold, and each branch separately checks that at least the
    // next single level is affordable.
    if (totalGold >= showGold && indexUpgrades == 4 && levelTable[chkTableUpgrades] < 800)
    { 
      // With countLevel below 1, this branch buys exactly one level at a freshly computed price.
      if (countLevel < 1 && totalGold >= originalCost * System.Math.Pow(1.17f, levelTable[chkTableUpgrades] - 1))
      {
        totalGold = totalGold - (originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1)));
        crrGoldUpgrades[chkTableUpgrades] = originalCost * System.Math.Pow(1.17f, (levelTable[chkTableUpgrades] - 1));
        levelTable[chkTableUpgrades] = levelTable[chkTableUpgrades] + 1;
        IndexCount(chkTableUpgrades);
        UpgradeX1();
        UpgradeX10();
        UpgradeX50();
        UpgradeMax();
        GameController.gameCtrl.IdleCash();
      }
      else if (countLevel >= 1 && totalGold >= originalCost * System.Math.Pow(1.17f, levelTable[chkTableUpgrades] - 1))
      {
        // This branch spends the accumulated showGold and adds all countLevel levels found by
        // CheckAllUpgrades' mode 4 loop.
        totalGold = totalGold - showGold;
        crrGoldUpgrades[chkTableUpgrades] = showGold;
        levelTable[chkTableUpgrades] = levelTable[chkTableUpgrades] + countLevel;
        IndexCount(chkTableUpgrades);
        UpgradeX1();
        UpgradeX10();
        UpgradeX50();
        UpgradeMax();
        GameController.gameCtrl.IdleCash();
      }
    }

    // At the cap, the button is disabled and every child is hidden. Child 3 is then shown, so the
    // button needs at least four children.
    if (levelTable[chkTableUpgrades] >= 800)
    {
      for (int index = 0; index < btnUpgrades.transform.childCount; index++)
      {
        btnUpgrades.interactable = false;
        btnUpgrades.transform.GetChild(index).gameObject.SetActive(false);
        // When the loop reaches index 3, that child is hidden and re-shown in the same iteration,
        // so it always ends active.
        btnUpgrades.transform.GetChild(3).gameObject.SetActive(true);
      }
    }
    
    // The first purchase during tutorial step 5 advances the step to 6, records completion and
    // saves the tutorial state.
    if (Tutorial1.tutorial.tuto == 5)
    {
      Tutorial1.tutorial.tuto = 6;
      TrackingForm.instance.CompleteTutorial("FTUE", "Tutorial4");
      Tutorial1.tutorial.SaveAllTutorial();
    }
    // These labels are refreshed on every call, whether or not a level was bought.
    txtLevelWorkStation.text = "Kitchen Level " + levelTable[chkTableUpgrades];
    txtShowLevel[chkTableUpgrades].text = string.Empty + levelTable[chkTableUpgrades];
    TableConvert();
    SaveLevelTable();
    ShowSliderUpgrade(chkTableUpgrades);
    // This reloads the stored JSON before editing, so only this table's two entries change and
    // fields saved elsewhere keep their stored values. When the key is missing, the in-memory
    // myData is written instead.
    if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
    {
      SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
      myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);      
    }
    myData.originalNeeds[chkTableUpgrades] = originalNeeds[chkTableUpgrades];
    myData.originalProduct[chkTableUpgrades] = originalProduces[chkTableUpgrades];
    SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
    PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
  }

  /// <summary>
  /// Activates totalTable[1] once at least one table exists, and only when it is not already
  /// active.
  /// </summary>
  public void OpenOriginalTable()
  {
    if(numberTable > 0 && totalTable[1].activeSelf == false)
    {
      totalTable[1].SetActive(true);
    }
  }
  /// <summary>
  /// Refreshes the two product labels for each unlocked table, indexed 0 to tablesUnlock.Count − 1.
  /// The tableProduct arrays and label arrays must be at least that long.
  /// </summary>
  public void ShowTxtProduct()
  {
    if (GameController.gameCtrl.tablesUnlock.Count > 0)
    {
      for (int index = 0; index < GameController.gameCtrl.tablesUnlock.Count; index++)
      {
        // Negative, NaN or infinite values are written back as 0 in the array itself, so the bad
        // value does not persist to the next display.
        if (tableProduct[index] < 0 || double.IsInfinity(tableProduct[index]) || double.IsNaN(tableProduct[index]) || double.IsNegativeInfinity(tableProduct[index]) || double.IsPositiveInfinity(tableProduct[index]))
        {
          tableProduct[index] = 0;
        }
        if (tableProduct2[index] < 0 || double.IsInfinity(tableProduct2[index]) || double.IsNaN(tableProduct2[index]) || double.IsNegativeInfinity(tableProduct2[index]) || double.IsPositiveInfinity(tableProduct2[index]))
        {
          tableProduct2[index] = 0;
        }
        txtTableProduct[index].text = string.Empty + Utilities.ConvertCash(tableProduct[index]);
        txtTableProduct2[index].text = string.Empty + Utilities.ConvertCash(tableProduct2[index]);
      }
    } 
  }
  /// <summary>
  /// Shows total gold, then for each of the first numberTable tables (up to 25) places its gold on
  /// one side and "0" on the other. Each table's own singleton decides the side.
  /// </summary>
  public void ShowTxtGold()
  {
    txtTotalGold.text = string.Empty + Utilities.ConvertCash(totalGold);

    // When a table's isCheckOutProduct is false, its gold shows on the right label; when it is
    // true, the gold shows on the left. Every block below repeats this rule for the next index.
    if (numberTable > 0)
    {
      if (Table1.table1.isCheckOutProduct == false)
      {
        txtTableGoldLeft[0].text = string.Empty + 0;
        txtTableGoldRight[0].text = string.Empty + Utilities.ConvertCash(tableGold[0]);
      }
      else
      {
        txtTableGoldRight[0].text = string.Empty + 0;
        txtTableGoldLeft[0].text = string.Empty + Utilities.ConvertCash(tableGold[0]);
      }
    }

    if (numberTable > 1)
    {
      if (Table2.table2.isCheckOutProduct == false)
      {
        txtTableGoldLeft[1].text = string.Empty + 0;
        txtTableGoldRight[1].text = string.Empty + Utilities.ConvertCash(tableGold[1]);
      }
      else
      {
        txtTableGoldRight[1].text = string.Empty + 0;
        txtTableGoldLeft[1].text = string.Empty + Utilities.ConvertCash(tableGold[1]);
      }
    }

    if (numberTable > 2)
    {
      if (Table3.table3.isCheckOutProduct == false)
      {
        txtTableGoldLeft[2].text = string.Empty + 0;
        txtTableGoldRight[2].text = string.Empty + Utilities.ConvertCash(tableGold[2]);
      }
      else
      {
        txtTableGoldRight[2].text = string.Empty + 0;
        txtTableGoldLeft[2].text = string.Empty + Utilities.ConvertCash(tableGold[2]);
      }
    }

    if (numberTable > 3)
    {
      if (Table4.table4.isCheckOutProduct == false)
      {
        txtTableGoldLeft[3].text = string.Empty + 0;
        txtTableGoldRight[3].text = string.Empty + Utilities.ConvertCash(tableGold[3]);
      }
      else
      {
        txtTableGoldRight[3].text = string.Empty + 0;
        txtTableGoldLeft[3].text = string.Empty + Utilities.ConvertCash(tableGold[3]);
      }
    }

    if (numberTable > 4)
    {
      if (Table5.table5.isCheckOutProduct == false)
      {
        txtTableGoldLeft[4].text = string.Empty + 0;
        txtTableGoldRight[4].text = string.Empty + Utilities.ConvertCash(tableGold[4]);
      }
      else
      {
        txtTableGoldRight[4].text = string.Empty + 0;
        txtTableGoldLeft[4].text = string.Empty + Utilities.ConvertCash(tableGold[4]);
      }
    }

    if (numberTable > 5)
    {
      if (Table6.table6.isCheckOutProduct == false)
      {
        txtTableGoldLeft[5].text = string.Empty + 0;
        txtTableGoldRight[5].text = string.Empty + Utilities.ConvertCash(tableGold[5]);
      }
      else
      {
        txtTableGoldRight[5].text = string.Empty + 0;
        txtTableGoldLeft[5].text = string.Empty + Utilities.ConvertCash(tableGold[5]);
      }
    }

    if (numberTable > 6)
    {
      if (Table7.table7.isCheckOutProduct == false)
      {
        txtTableGoldLeft[6].text = string.Empty + 0;
        txtTableGoldRight[6].text = string.Empty + Utilities.ConvertCash(tableGold[6]);
      }
      else
      {
        txtTableGoldRight[6].text = string.Empty + 0;
        txtTableGoldLeft[6].text = string.Empty + Utilities.ConvertCash(tableGold[6]);
      }
    }
    
    if (numberTable > 7)
    {
      if (Table8.table8.isCheckOutProduct == false)
      {
        txtTableGoldLeft[7].text = string.Empty + 0;
        txtTableGoldRight[7].text = string.Empty + Utilities.ConvertCash(tableGold[7]);
      }
      else
      {
        txtTableGoldRight[7].text = string.Empty + 0;
        txtTableGoldLeft[7].text = string.Empty + Utilities.ConvertCash(tableGold[7]);
      }
    }
    
    if (numberTable > 8)
    {
      if (Table9.table9.isCheckOutProduct == false)
      {
        txtTableGoldLeft[8].text = string.Empty + 0;
        txtTableGoldRight[8].text = string.Empty + Utilities.ConvertCash(tableGold[8]);
      }
      else
      {
        txtTableGoldRight[8].text = string.Empty + 0;
        txtTableGoldLeft[8].text = string.Empty + Utilities.ConvertCash(tableGold[8]);
      }
    }

    if (numberTable > 9)
    {
      if (Table10.table10.isCheckOutProduct == false)
      {
        txtTableGoldLeft[9].text = string.Empty + 0;
        txtTableGoldRight[9].text = string.Empty + Utilities.ConvertCash(tableGold[9]);
      }
      else
      {
        txtTableGoldRight[9].text = string.Empty + 0;
        txtTableGoldLeft[9].text = string.Empty + Utilities.ConvertCash(tableGold[9]);
      }
    }

    if (numberTable > 10)
    {
      if (Table11.table11.isCheckOutProduct == false)
      {
        txtTableGoldLeft[10].text = string.Empty + 0;
        txtTableGoldRight[10].text = string.Empty + Utilities.ConvertCash(tableGold[10]);
      }
      else
      {
        txtTableGoldRight[10].text = string.Empty + 0;
        txtTableGoldLeft[10].text = string.Empty + Utilities.ConvertCash(tableGold[10]);
      }
    }

    if (numberTable > 11)
    {
      if (Table12.table12.isCheckOutProduct == false)
      {
        txtTableGoldLeft[11].text = string.Empty + 0;
        txtTableGoldRight[11].text = string.Empty + Utilities.ConvertCash(tableGold[11]);
      }
      else
      {
        txtTableGoldRight[11].text = string.Empty + 0;
        txtTableGoldLeft[11].text = string.Empty + Utilities.ConvertCash(tableGold[11]);
      }
    }

    if (numberTable > 12)
    {
      if (Table13.table13.isCheckOutProduct == false)
      {
        txtTableGoldLeft[12].text = string.Empty + 0;
        txtTableGoldRight[12].text = string.Empty + Utilities.ConvertCash(tableGold[12]);
      }
      else
      {
        txtTableGoldRight[12].text = string.Empty + 0;
        txtTableGoldLeft[12].text = string.Empty + Utilities.ConvertCash(tableGold[12]);
      }
    }

    if (numberTable > 13)
    {
      if (Table14.table14.isCheckOutProduct == false)
      {
        txtTableGoldLeft[13].text = string.Empty + 0;
        txtTableGoldRight[13].text = string.Empty + Utilities.ConvertCash(tableGold[13]);
      }
      else
      {
        txtTableGoldRight[13].text = string.Empty + 0;
        txtTableGoldLeft[13].text = string.Empty + Utilities.ConvertCash(tableGold[13]);
      }
    }

    if (numberTable > 14)
    {
      if (Table15.table15.isCheckOutProduct == false)
      {
        txtTableGoldLeft[14].text = string.Empty + 0;
        txtTableGoldRight[14].text = string.Empty + Utilities.ConvertCash(tableGold[14]);
      }
      else
      {
        txtTableGoldRight[14].text = string.Empty + 0;
        txtTableGoldLeft[14].text = string.Empty + Utilities.ConvertCash(tableGold[14]);
      }
    }

    if (numberTable > 15)
    {
      if (Table16.table16.isCheckOutProduct == false)
      {
        txtTableGoldLeft[15].text = string.Empty + 0;
        txtTableGoldRight[15].text = string.Empty + Utilities.ConvertCash(tableGold[15]);
      }
      else
      {
        txtTableGoldRight[15].text = string.Empty + 0;
        txtTableGoldLeft[15].text = string.Empty + Utilities.ConvertCash(tableGold[15]);
      }
    }

    if (numberTable > 16)
    {
      if (Table17.table17.isCheckOutProduct == false)
      {
        txtTableGoldLeft[16].text = string.Empty + 0;
        txtTableGoldRight[16].text = string.Empty + Utilities.ConvertCash(tableGold[16]);
      }
      else
      {
        txtTableGoldRight[16].text = string.Empty + 0;
        txtTableGoldLeft[16].text = string.Empty + Utilities.ConvertCash(tableGold[16]);
      }
    }

    if (numberTable > 17)
    {
      if (Table18.table18.isCheckOutProduct == false)
      {
        txtTableGoldLeft[17].text = string.Empty + 0;
        txtTableGoldRight[17].text = string.Empty + Utilities.ConvertCash(tableGold[17]);
      }
      else
      {
        txtTableGoldRight[17].text = string.Empty + 0;
        txtTableGoldLeft[17].text = string.Empty + Utilities.ConvertCash(tableGold[17]);
      }
    }

    if (numberTable > 18)
    {
      if (Table19.table19.isCheckOutProduct == false)
      {
        txtTableGoldLeft[18].text = string.Empty + 0;
        txtTableGoldRight[18].text = string.Empty + Utilities.ConvertCash(tableGold[18]);
      }
      else
      {
        txtTableGoldRight[18].text = string.Empty + 0;
        txtTableGoldLeft[18].text = string.Empty + Utilities.ConvertCash(tableGold[18]);
      }
    }

    if (numberTable > 19)
    {
      if (Table20.table20.isCheckOutProduct == false)
      {
        txtTableGoldLeft[19].text = string.Empty + 0;
        txtTableGoldRight[19].text = string.Empty + Utilities.ConvertCash(tableGold[19]);
      }
      else
      {
        txtTableGoldRight[19].text = string.Empty + 0;
        txtTableGoldLeft[19].text = string.Empty + Utilities.ConvertCash(tableGold[19]);
      }
    }

    if (numberTable > 20)
    {
      if (Table21.table21.isCheckOutProduct == false)
      {
        txtTableGoldLeft[20].text = string.Empty + 0;
        txtTableGoldRight[20].text = string.Empty + Utilities.ConvertCash(tableGold[20]);
      }
      else
      {
        txtTableGoldRight[20].text = string.Empty + 0;
        txtTableGoldLeft[20].text = string.Empty + Utilities.ConvertCash(tableGold[20]);
      }
    }

    if (numberTable > 21)
    {
      if (Table22.table22.isCheckOutProduct == false)
      {
        txtTableGoldLeft[21].text = string.Empty + 0;
        txtTableGoldRight[21].text = string.Empty + Utilities.ConvertCash(tableGold[21]);
      }
      else
      {
        txtTableGoldRight[21].text = string.Empty + 0;
        txtTableGoldLeft[21].text = string.Empty + Utilities.ConvertCash(tableGold[21]);
      }
    }

    if (numberTable > 22)
    {
      if (Table23.table23.isCheckOutProduct == false)
      {
        txtTableGoldLeft[22].text = string.Empty + 0;
        txtTableGoldRight[22].text = string.Empty + Utilities.ConvertCash(tableGold[22]);
      }
      else
      {
        txtTableGoldRight[22].text = string.Empty + 0;
        txtTableGoldLeft[22].text = string.Empty + Utilities.ConvertCash(tableGold[22]);
      }
    }

    if (numberTable > 23)
    {
      if (Table24.table24.isCheckOutProduct == false)
      {
        txtTableGoldLeft[23].text = string.Empty + 0;
        txtTableGoldRight[23].text = string.Empty + Utilities.ConvertCash(tableGold[23]);
      }
      else
      {
        txtTableGoldRight[23].text = string.Empty + 0;
        txtTableGoldLeft[23].text = string.Empty + Utilities.ConvertCash(tableGold[23]);
      }
    }

    // The 25th table is the last one handled; a numberTable above 25 adds no further labels.
    if (numberTable > 24)
    {
      if (Table25.table25.isCheckOutProduct == false)
      {
        txtTableGoldLeft[24].text = string.Empty + 0;
        txtTableGoldRight[24].text = string.Empty + Utilities.ConvertCash(tableGold[24]);
      }
      else
      {
        txtTableGoldRight[24].text = string.Empty + 0;
        txtTableGoldLeft[24].text = string.Empty + Utilities.ConvertCash(tableGold[24]);
      }
    }
  }

  /// <summary>
  /// Only activates the unlock effect object; nothing here deactivates it.
  /// </summary>
  public void EffUnlockTable()
  {
    effUnlock.SetActive(true);
  }

  /// <summary>
  /// Sets drag speed to 0 so the camera cannot be panned while the settings dialog is open.
  /// </summary>
  public void OnDialogSetting()
  {
    DragCameraControll.camera.dragSpeed = 0;
    dialogSetting.SetActive(true);
  }
  public void OffDialogSetting()
  {
    // Closing the dialog restores drag speed to 3, which is the only value this code restores.
    DragCameraControll.camera.dragSpeed = 3;
    dialogSetting.SetActive(false);
  }

  /// <summary>
  /// Gates tutorial visuals by step: step 4 saves, step 5 shows its hint image, and step 8 enables
  /// the change-product button once totalGold reaches 6000.
  /// </summary>
  public void Tutorial()
  {
    if (Tutorial1.tutorial.tuto == 4)
    {
      Tutorial1.tutorial.SaveTutorial4();
    }
    if (Tutorial1.tutorial.tuto == 5)
    {
      tutuImg5.SetActive(true);
    }
    if (Tutorial1.tutorial.tuto == 8 && totalGold >= 6000 && btnChangeProduct.interactable == false)
    {
      btnChangeProduct.interactable = true;
    }
    // This check comes last, so for any step below 8 the change-product button ends disabled, even
    // if an earlier branch touched it.
    if (Tutorial1.tutorial.tuto < 8)
    {
      tutoImg8.SetActive(false);
      btnChangeProduct.interactable = false;
    }
  }

  /// <summary>
  /// Persists the single, ten- and fifty-level prices that CheckAllUpgrades cached for the current
  /// table. Call it after CheckAllUpgrades, or the cached values are stale.
  /// </summary>
  public void SavegoldWarning()
  {
    // This uses the same read-modify-write on the stored JSON as BtnAllClickUpgrades, so the other
    // saved fields are not overwritten from memory.
    if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
    {
      SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
      myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);      
    }
    myData.goldWarning[chkTableUpgrades] = arrGoldX1[chkTableUpgrades];
    myData.goldWarningX10[chkTableUpgrades] = arrGoldX10[chkTableUpgrades];
    myData.goldWarningX50[chkTableUpgrades] = arrGoldX50[chkTableUpgrades];
    SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
    PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
  }
}
