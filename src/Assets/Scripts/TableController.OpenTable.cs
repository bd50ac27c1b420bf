/*
 * Unlocks one of twenty-four tables, either for gold or for free when checkCurrencyUnlock is set,
 * and works out level-milestone multipliers for upgrades. ButtonOpenTable checks the price of the
 * requested table. It then calls OpenTable with that table's cost and starting needs and produces
 * values, runs ShowAllIndexProduction and CheckAllUpgrades with the table's production base, and
 * saves. OpenTable charges the gold, derives per-level increments, switches scene objects, clears
 * checkCurrencyUnlock and appends the starting values to the JSON save in PlayerPrefs.
 * CheckIndexHard turns the step in indexUpgrades into a level count, and IndexHard sets an upLevel
 * flag to 2 for each milestone that count would cross.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class TableController : MonoBehaviour
{
    /// <summary>
    /// Only the block whose number matches can run, so one call unlocks at most one table. A number
    /// outside 1 to 24 runs no block and only reaches TypesTable at the end. A block runs when
    /// totalGold is at least the price, with an exact match allowed, or when checkCurrencyUnlock is
    /// true, which skips the gold check. For table n, needs is 300·10^n, produces is 600·10^n and
    /// the production base is 400·35^(n−1).
    /// </summary>
    public void ButtonOpenTable(int number)
    {
        // Table 1 costs 750, needs 300·10 = 3000, produces 6000 and uses a base of 400. The two
        // halves of this condition are equivalent to the pattern used by the other blocks.
        if ((number == 1 && totalGold >= 750d) || (checkCurrencyUnlock) && number ==1)
        {
            // Only the first table moves the tutorial to step 8, and the step is saved before the
            // unlock happens.
            Tutorial1.tutorial.tuto = 8;
            Tutorial1.tutorial.SaveAllTutorial();

            // OpenTable runs first, so the gold is already charged and originalNeeds and
            // originalProduces already hold this table's values before the calls below.
            OpenTable(number, 750d, 300d*Math.Pow(10, 1), 600d*Math.Pow(10, 1));
            ShowAllIndexProduction(400d, number);

            // chkTableUpgrades selects the table that IndexHard reads from levelTable. The upgrade
            // check then runs for steps 3, 2 and 1 in that order, which leaves indexUpgrades at 1
            // when the block ends.
            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d);
            indexUpgrades = 2;
            CheckAllUpgrades(400d);
            indexUpgrades = 1;
            CheckAllUpgrades(400d);
            // Saving happens only after every value above has been updated for the new table.
            SavegoldWarning();
            SaveTableActive();
                // The guest button and its glow are revealed only by table 1, and only if the
                // button is still hidden.
                if (btnActiveGuest.gameObject.activeSelf == false) {
                    btnActiveGuest.gameObject.SetActive(true);
                    glowButton.SetActive(true);
                }
        }

        // Table 2 costs 700000. Its needs are 300·10^2 = 30000, its produces are 60000, and its
        // base is 400·35 = 14000.
        if ((number == 2 && totalGold >= 700000d) || (checkCurrencyUnlock && number == 2)) 
        {
            OpenTable(number, 700000d, 300d*Math.Pow(10, 2), 600d*Math.Pow(10, 2));
            ShowAllIndexProduction(400d*Math.Pow(35, 1), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 1));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 1));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 1));
            SavegoldWarning();
            SaveTableActive();
        }

        // Table 3 costs 3.43e7 and needs 300·10^3 = 300000. Its base is 400·35^2 = 490000.
        if ((number == 3 && totalGold >= 3.43e+7d) || (checkCurrencyUnlock && number == 3)) 
        {
            OpenTable(number, 3.43e+7d, 300d*Math.Pow(10, 3), 600d*Math.Pow(10, 3));
            ShowAllIndexProduction(400d*Math.Pow(35, 2), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 2));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 2));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 2));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 4 && totalGold >= 1.54e+9d) || (checkCurrencyUnlock && number == 4)) 
        {
            OpenTable(number, 1.54e+9d, 300d*Math.Pow(10, 4), 600d*Math.Pow(10, 4));
            ShowAllIndexProduction(400d*Math.Pow(35, 3), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 3));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 3));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 3));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 5 && totalGold >= 6.6e+10d) || (checkCurrencyUnlock && number == 5)) 
        {
            OpenTable(number, 6.6e+10d, 300d*Math.Pow(10, 5), 600d*Math.Pow(10, 5));
            ShowAllIndexProduction(400d*Math.Pow(35, 4), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 4));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 4));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 4));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 6 && totalGold >= 2.73e+12d) || (checkCurrencyUnlock && number == 6)) 
        {
            OpenTable(number, 2.73e+12d, 300d*Math.Pow(10, 6), 600d*Math.Pow(10, 6));
            ShowAllIndexProduction(400d*Math.Pow(35, 5), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 5));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 5));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 5));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 7 && totalGold >= 1.10e+14d) || (checkCurrencyUnlock && number == 7)) 
        {
            OpenTable(number, 1.10e+14d, 300d*Math.Pow(10, 7), 600d*Math.Pow(10, 7));
            ShowAllIndexProduction(400d*Math.Pow(35, 6), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 6));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 6));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 6));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 8 && totalGold >= 4.37e+15d) || (checkCurrencyUnlock && number == 8)) 
        {
            OpenTable(number, 4.37e+15d, 300d*Math.Pow(10, 8), 600d*Math.Pow(10, 8));
            ShowAllIndexProduction(400d*Math.Pow(35, 7), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 7));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 7));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 7));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 9 && totalGold >= 1.71e+17d) || (checkCurrencyUnlock && number == 9)) 
        {
            OpenTable(number, 1.71e+17d, 300d*Math.Pow(10, 9), 600d*Math.Pow(10, 9));
            ShowAllIndexProduction(400d*Math.Pow(35, 8), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 8));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 8));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 8));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 10 && totalGold >= 6.62e+18d) || (checkCurrencyUnlock && number == 10)) 
        {
            OpenTable(number, 6.62e+18d, 300d*Math.Pow(10, 10), 600d*Math.Pow(10, 10));
            ShowAllIndexProduction(400d*Math.Pow(35, 9), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 9));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 9));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 9));
            SavegoldWarning();
            SaveTableActive();
        }

        // From table 11 on, the price is written as a mantissa times a power of ten: 2.53e18·10^2
        // = 2.53e20. Needs are 300·10^11 = 3e13, and the base is 400·35^10, about 1.10e18.
        if ((number == 11 && totalGold >= 2.53e+18d * Math.Pow(10, 2)) || (checkCurrencyUnlock && number == 11)) 
        {
            OpenTable(number, 2.53e+18d * Math.Pow(10, 2), 300d*Math.Pow(10, 11), 600d*Math.Pow(10, 11));
            ShowAllIndexProduction(400d*Math.Pow(35, 10), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 10));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 10));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 10));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 12 && totalGold >= 9.65e+18d * Math.Pow(10, 3)) || (checkCurrencyUnlock && number == 12)) 
        {
            OpenTable(number, 9.65e+18d * Math.Pow(10, 3), 300d*Math.Pow(10, 12), 600d*Math.Pow(10, 12));
            ShowAllIndexProduction(400d*Math.Pow(35, 11), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 11));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 11));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 11));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 13 && totalGold >= 3.64e+18d * Math.Pow(10, 5)) || (checkCurrencyUnlock && number == 13)) 
        {
            OpenTable(number, 3.64e+18d * Math.Pow(10, 5), 300d*Math.Pow(10, 13), 600d*Math.Pow(10, 13));
            ShowAllIndexProduction(400d*Math.Pow(35, 12), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 12));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 12));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 12));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 14 && totalGold >= 1.37e+18d * Math.Pow(10, 7)) || (checkCurrencyUnlock && number == 14)) 
        {
            OpenTable(number, 1.37e+18d * Math.Pow(10, 7), 300d*Math.Pow(10, 14), 600d*Math.Pow(10, 14));
            ShowAllIndexProduction(400d*Math.Pow(35, 13), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 13));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 13));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 13));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 15 && totalGold >= 5.13e+18d * Math.Pow(10, 8)) || (checkCurrencyUnlock && number == 15)) 
        {
            OpenTable(number, 5.13e+18d * Math.Pow(10, 8), 300d*Math.Pow(10, 15), 600d*Math.Pow(10, 15));
            ShowAllIndexProduction(400d*Math.Pow(35, 14), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 14));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 14));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 14));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 16 && totalGold >= 1.91e+18d * Math.Pow(10, 10)) || (checkCurrencyUnlock && number == 16)) 
        {
            OpenTable(number, 1.91e+18d * Math.Pow(10, 10), 300d*Math.Pow(10, 16), 600d*Math.Pow(10, 16));
            ShowAllIndexProduction(400d*Math.Pow(35, 15), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 15));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 15));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 15));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 17 && totalGold >= 7.09e+18d * Math.Pow(10, 11)) || (checkCurrencyUnlock && number == 17)) 
        {
            OpenTable(number, 7.09e+18d * Math.Pow(10, 11), 300d*Math.Pow(10, 17), 600d*Math.Pow(10, 17));
            ShowAllIndexProduction(400d*Math.Pow(35, 16), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 16));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 16));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 16));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 18 && totalGold >= 2.48e+18d * Math.Pow(10, 13)) || (checkCurrencyUnlock && number == 18)) 
        {
            OpenTable(number, 2.48e+18d * Math.Pow(10, 13), 300d*Math.Pow(10, 18), 600d*Math.Pow(10, 18));
            ShowAllIndexProduction(400d*Math.Pow(35, 17), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 17));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 17));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 17));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 19 && totalGold >= 8.69e+18d * Math.Pow(10, 14)) || (checkCurrencyUnlock && number == 19)) 
        {
            OpenTable(number, 8.69e+18d * Math.Pow(10, 14), 300d*Math.Pow(10, 19), 600d*Math.Pow(10, 19));
            ShowAllIndexProduction(400d*Math.Pow(35, 18), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 18));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 18));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 18));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 20 && totalGold >= 3.04e+18d * Math.Pow(10, 16)) || (checkCurrencyUnlock && number == 20)) 
        {
            OpenTable(number, 3.04e+18d * Math.Pow(10, 16), 300d*Math.Pow(10, 20), 600d*Math.Pow(10, 20));
            ShowAllIndexProduction(400d*Math.Pow(35, 19), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 19));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 19));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 19));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 21 && totalGold >= 1.06e+18d * Math.Pow(10, 18)) || (checkCurrencyUnlock && number == 21)) 
        {
            OpenTable(number, 1.06e+18d * Math.Pow(10, 18), 300d*Math.Pow(10, 21), 600d*Math.Pow(10, 21));
            ShowAllIndexProduction(400d*Math.Pow(35, 20), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 20));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 20));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 20));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 22 && totalGold >= 3.72e+18d * Math.Pow(10, 19)) || (checkCurrencyUnlock && number == 22)) 
        {
            OpenTable(number, 3.72e+18d * Math.Pow(10, 19), 300d*Math.Pow(10, 22), 600d*Math.Pow(10, 22));
            ShowAllIndexProduction(400d*Math.Pow(35, 21), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 21));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 21));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 21));
            SavegoldWarning();
            SaveTableActive();
        }

        if ((number == 23 && totalGold >= 1.31e+18d * Math.Pow(10, 21)) || (checkCurrencyUnlock && number == 23)) 
        {
            OpenTable(number, 1.31e+18d * Math.Pow(10, 21), 300d*Math.Pow(10, 23), 600d*Math.Pow(10, 23));
            ShowAllIndexProduction(400d*Math.Pow(35, 22), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 22));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 22));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 22));
            SavegoldWarning();
            SaveTableActive();
        }

        // Table 24 is the last one, with a price of 4.56e18·10^22 = 4.56e40. OpenTable then
        // activates totalTable[25], so totalTable must hold at least 26 entries.
        if ((number == 24 && totalGold >= 4.56e+18d * Math.Pow(10, 22)) || (checkCurrencyUnlock && number == 24)) 
        {
            OpenTable(number, 4.56e+18d * Math.Pow(10, 22), 300d*Math.Pow(10, 24), 600d*Math.Pow(10, 24));
            ShowAllIndexProduction(400d*Math.Pow(35, 23), number);

            chkTableUpgrades = number;
            indexUpgrades = 3;
            CheckAllUpgrades(400d*Math.Pow(35, 23));
            indexUpgrades = 2;
            CheckAllUpgrades(400d*Math.Pow(35, 23));
            indexUpgrades = 1;
            CheckAllUpgrades(400d*Math.Pow(35, 23));
            SavegoldWarning();
            SaveTableActive();
        }

        // TypesTable runs on every call, including calls where no block ran because the gold was
        // too low.
        GameController.gameCtrl.TypesTable();
    }

    /// <summary>
    /// goldMinus is charged only when checkCurrencyUnlock is false. number indexes tables,
    /// originalNeeds, originalProduces and totalTable directly, and totalTable at number+1 as well,
    /// while ladder and unlockPlaform are indexed at number−1.
    /// </summary>
    public void OpenTable(int number, double goldMinus, double oriNeeds, double oriProduces)
    {
        GameController.gameCtrl.tablesUnlock.Add(GameController.gameCtrl.tables[number]);
        if (!checkCurrencyUnlock)
        {
            // The free path skips this subtraction entirely. With totalGold exactly equal to the
            // price, the result is 0.
            totalGold -= goldMinus;
        }

        // numberTable counts the unlocks made through this method.
        numberTable++;
        originalNeeds[number] = oriNeeds;
        originalProduces[number] = oriProduces;

        // Each increment is 7% of the starting value, but 1.07f is a float that widens to about
        // 1.0700000525. For table 1, needs of 3000 give an increment of about 210.00016 rather
        // than exactly 210.
        plusUpgrateNeeds[number] = (originalNeeds[number] * 1.07f) - originalNeeds[number];
        // The tableConvert line that follows is needs divided by 20, so table 1 gets 3000 / 20 =
        // 150.
        plusUpgradeProduces[number] = (originalProduces[number] * 1.07f) - originalProduces[number];
        //tableConvert
        tableConvert[number] = originalNeeds[number] / 20f;
        
        // ladder and the platform list are zero-based here, so table 1 uses element 0, while
        // totalTable is indexed by the table number itself.
        ladder[number - 1].gameObject.SetActive(true);

        // Child 0 of the table object is hidden and child 1 is shown. The next table's object is
        // then activated so it becomes visible as the following unlock.
        totalTable[number].transform.GetChild(0).gameObject.SetActive(false);
        totalTable[number].transform.GetChild(1).gameObject.SetActive(true);
        totalTable[number + 1].SetActive(true);

        EffUnlockTable();
        // The flag is cleared after the charge check above, so a free unlock covers this one table
        // only. Clearing it earlier would charge the gold.
        checkCurrencyUnlock = false;
        GameController.gameCtrl.IdleCash();
        SoundManager.sound.PlaySoundUnlockTable();

        BackGroundController._bg.unlockPlaform[number - 1].gameObject.SetActive(false);

        // When a save exists, it replaces the in-memory myData, so the new values are appended
        // onto the stored copy. Without a key, the current myData is used as it is.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }

        // Values are appended in unlock order. A list position matches the table number only when
        // tables are unlocked in sequence, for example table 1 lands at index 0 when it is
        // unlocked first.
        myData.originalNeeds.Add(originalNeeds[number]);
        myData.originalProduct.Add(originalProduces[number]);

        // The updated data is serialized and written back under the same key straight away.
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);

        // The tracking count is raised before it is reported, so starting from 0 the first unlock
        // reports 1.
        int newValue = TrackingForm.instance.TableUnlockCount + 1;
        TrackingForm.instance.TableUnlockCount = newValue;
        TrackingForm.instance.TableUnlock(newValue);
    }

    /// <summary>
    /// Maps the upgrade step to a level count: step 1 is 1 level, step 2 is 10, step 3 is 50 and
    /// step 4 is countLevel. Any other value calls nothing, so the upLevel flags keep whatever an
    /// earlier call left in them.
    /// </summary>
    public void CheckIndexHard()
    {
        switch(indexUpgrades)
        {
            case 1:
                IndexHard(1);
                break;
            case 2:
                IndexHard(10);
                break;
            case 3:
                IndexHard(50);
                break;
            case 4:
                // Step 4 takes its count from countLevel instead of a fixed number.
                IndexHard(countLevel);
                break;
        }
    }

    //int numb = number you wanna upgrade
    public void IndexHard(int numb)
    {
        //init
        upLevel10 = 1f;
        // Together with the line above, all eighteen flags return to 1, so only milestones crossed
        // by this call end up at 2.
        upLevel25 = 1f;
        upLevel50 = 1f;
        upLevel100 = 1f;
        upLevel150 = 1f;
        upLevel200 = 1f;
        upLevel250 = 1f;
        upLevel300 = 1f;
        upLevel350 = 1f;
        upLevel400 = 1f;
        upLevel450 = 1f;
        upLevel500 = 1f;
        upLevel550 = 1f;
        upLevel600 = 1f;
        upLevel650 = 1f;
        upLevel700 = 1f;
        upLevel750 = 1f;
        upLevel800 = 1f;

        // A milestone counts when the current level is below it and the level plus numb reaches
        // it. From level 8 with numb 10, the new level is 18, which crosses 10 only.
        if (levelTable[chkTableUpgrades] + numb >= 10 && levelTable[chkTableUpgrades] < 10)
        {
            upLevel10 = 2f;
        }

        // From level 20 with numb 10, the new level is 30, so 25 is crossed and 10 is not, because
        // 20 is already past it.
        if (levelTable[chkTableUpgrades] + numb >= 25 && levelTable[chkTableUpgrades] < 25)
        {
            upLevel25 = 2f;
        }

        // A large step can set several flags at once. From level 5 with numb 50, the new level is
        // 55, which sets the flags for 10, 25 and 50.
        if (levelTable[chkTableUpgrades] + numb >= 50 && levelTable[chkTableUpgrades] < 50)
        {
            upLevel50 = 2f;
        }

        // After 50, the milestones come every 50 levels up to 800. A level already sitting exactly
        // on a milestone, such as 100, does not count that milestone again, because the strict
        // less-than check fails.
        if (levelTable[chkTableUpgrades] + numb >= 100 && levelTable[chkTableUpgrades] < 100)
        {
            upLevel100 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 150 && levelTable[chkTableUpgrades] < 150)
        {
            upLevel150 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 200 && levelTable[chkTableUpgrades] < 200)
        {
            upLevel200 = 2f;
        }
        
        if (levelTable[chkTableUpgrades] + numb >= 250 && levelTable[chkTableUpgrades] < 250)
        {
            upLevel250 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 300 && levelTable[chkTableUpgrades] < 300)
        {
            upLevel300 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 350 && levelTable[chkTableUpgrades] < 350)
        {
            upLevel350 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 400 && levelTable[chkTableUpgrades] < 400)
        {
            upLevel400 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 450 && levelTable[chkTableUpgrades] < 450)
        {
            upLevel450 = 2f;
        }

        // From level 480 with numb 50, the new level is 530, which crosses 500 only.
        if (levelTable[chkTableUpgrades] + numb >= 500 && levelTable[chkTableUpgrades] < 500)
        {
            upLevel500 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 550 && levelTable[chkTableUpgrades] < 550)
        {
            upLevel550 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 600 && levelTable[chkTableUpgrades] < 600)
        {
            upLevel600 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 650 && levelTable[chkTableUpgrades] < 650)
        {
            upLevel650 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 700 && levelTable[chkTableUpgrades] < 700)
        {
            upLevel700 = 2f;
        }

        if (levelTable[chkTableUpgrades] + numb >= 750 && levelTable[chkTableUpgrades] < 750)
        {
            upLevel750 = 2f;
        }

        // 800 is the last milestone. A step that starts at or above 800 sets no flag, so every
        // multiplier stays at 1.
        if (levelTable[chkTableUpgrades] + numb >= 800 && levelTable[chkTableUpgrades] < 800)
        {
            upLevel800 = 2f;
        }
    }
}
