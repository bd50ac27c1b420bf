/*
 * Opens and closes the table's modal dialogs (production, change product, upgrade product and
 * shop) and fills the production dialog's labels and upgrade sliders. Each opener sets the
 * camera's dragSpeed to 0, and each closer sets it back to 3 and re-enables the settings, shop and
 * boost buttons while leaving the map button disabled. OnDialogProduction records the chosen table
 * in chkTableUpgrades, which OnDialogChangeProduct does not reset. ShowSliderUpgrade maps the
 * table's level onto banded sliders using indexUpgrades and countLevel. Fixed tutorial steps are
 * advanced and saved when certain dialogs open or close.
 */
using UnityEngine;
using DG.Tweening;
using System;
using UnityEngine.UI;
using UnityEngine.Events;

public partial class TableController : MonoBehaviour
{
    /// <summary>
    /// Static, so one value starting at 1 is shared by every TableController instance.
    /// </summary>
    public static int totalProductActive = 1;

    //show dialog production
    public void OnDialogProduction(int indexTable)
    {
        // Opens the production dialog for table indexTable: it marks a popup as open, plays the
        // dialog sound, disables the top-bar buttons, fills the labels and sliders for that table,
        // then sets the upgrade button's look from the level cap of 800 and freezes camera drag.
        chkPopup = true;
        SoundManager.sound.PlaySoundDialogOn();
        // All four buttons stay disabled until a close method runs; the close methods re-enable
        // only settings, shop and boost.
        GameController.gameCtrl.btnSetting.interactable = false;
        GameController.gameCtrl.btnShop.interactable = false;
        GameController.gameCtrl.btnBoost.interactable = false;
        GameController.gameCtrl.btnMap.interactable = false;
        Tutorial();
        // Table n from 1 to 24 gets a base upgrade cost of 400 × 35^(n−1), so each table costs 35
        // times the one before it. For example, table 3 gives 400 × 1225 = 490000. An index with
        // no case leaves the labels as they were but still opens the dialog below.
        switch (indexTable)
        {
            //Kitchen has original cost = 40
            case 0:
                // Table 0 fills its labels here instead of through ShowAllIndexProduction, with a
                // fixed base cost of 40.
                txtLevelWorkStation.text = "Kitchen Level " + levelTable[0];

                // The cost is reset only while it is below the original cost, so a cost that
                // upgrades have already raised keeps its value. Unlike ShowAllIndexProduction,
                // this branch always forces indexUpgrades back to 1 when it resets the cost.
                if (crrGoldUpgrades[0] < originalCostUpgrades[0])
                {
                    crrGoldUpgrades[0] = 40;
                    indexUpgrades = 1;
                    txtGoldUpgrade.text = " " + Utilities.ConvertCash(crrGoldUpgrades[0]);
                }

                // Needs and produces are shown per minute and power per second; each "+" label
                // shows the matching plus-upgrade array entry for this table.
                txtTotalNeeds.text = Utilities.ConvertCash(originalNeeds[0]) + "/min";
                txtNeedsPlus.text = "+" + Utilities.ConvertCash(plusUpgrateNeeds[0]) + "/min";

                txtTotalProduces.text = Utilities.ConvertCash(originalProduces[0]) + "/min";
                txtProducesPlus.text = "+" + Utilities.ConvertCash(plusUpgradeProduces[0]) + "/min";

                txtTotalPower.text = Utilities.ConvertCash(originalPower[0]) + "/s";
                txtPowerPlus.text = "+" + Utilities.ConvertCash(plusUpgradePower[0]) + "/s";
                ShowSliderUpgrade(0);

                dialogProduction.SetActive(true);
                chkTableUpgrades = indexTable;
                break;

            case 1:
                // Table 1 uses the base cost of 400 with no multiplier.
                ShowAllIndexProduction(400, indexTable);
                break;
            case 2:
                // 400 × 35 = 14000.
                ShowAllIndexProduction(400 * Math.Pow(35, 1), indexTable);
                break;
            case 3:
                ShowAllIndexProduction(400 * Math.Pow(35, 2), indexTable);
                break;
            case 4:
                ShowAllIndexProduction(400 * Math.Pow(35, 3), indexTable);
                break;
            case 5:
                ShowAllIndexProduction(400 * Math.Pow(35, 4), indexTable);
                break;
            case 6:
                ShowAllIndexProduction(400 * Math.Pow(35, 5), indexTable);
                break;
            case 7:
                ShowAllIndexProduction(400 * Math.Pow(35, 6), indexTable);
                break;
            case 8:
                ShowAllIndexProduction(400 * Math.Pow(35, 7), indexTable);
                break;
            case 9:
                ShowAllIndexProduction(400 * Math.Pow(35, 8), indexTable);
                break;
            case 10:
                ShowAllIndexProduction(400 * Math.Pow(35, 9), indexTable);
                break;
            case 11:
                ShowAllIndexProduction(400 * Math.Pow(35, 10), indexTable);
                break;
            case 12:
                ShowAllIndexProduction(400 * Math.Pow(35, 11), indexTable);
                break;
            case 13:
                ShowAllIndexProduction(400 * Math.Pow(35, 12), indexTable);
                break;
            case 14:
                ShowAllIndexProduction(400 * Math.Pow(35, 13), indexTable);
                break;
            case 15:
                ShowAllIndexProduction(400 * Math.Pow(35, 14), indexTable);
                break;
            case 16:
                ShowAllIndexProduction(400 * Math.Pow(35, 15), indexTable);
                break;
            case 17:
                ShowAllIndexProduction(400 * Math.Pow(35, 16), indexTable);
                break;
            case 18:
                ShowAllIndexProduction(400 * Math.Pow(35, 17), indexTable);
                break;
            case 19:
                ShowAllIndexProduction(400 * Math.Pow(35, 18), indexTable);
                break;
            case 20:
                ShowAllIndexProduction(400 * Math.Pow(35, 19), indexTable);
                break;
            case 21:
                ShowAllIndexProduction(400 * Math.Pow(35, 20), indexTable);
                break;
            case 22:
                ShowAllIndexProduction(400 * Math.Pow(35, 21), indexTable);
                break;
            case 23:
                ShowAllIndexProduction(400 * Math.Pow(35, 22), indexTable);
                break;
            case 24:
                // Math.Pow returns a double, so even 35^23 stays well inside double range.
                ShowAllIndexProduction(400 * Math.Pow(35, 23), indexTable);
                break;
        }
        // Activating the dialog and recording the table after the switch means every index opens
        // the dialog. Later methods such as OnDialogChangeProduct and the level checks below read
        // chkTableUpgrades.
        dialogProduction.SetActive(true);

        chkTableUpgrades = indexTable;

        // Level 800 is the cap. Exactly one of the two branches runs, because the second test is
        // the complement of the first.
        if (levelTable[chkTableUpgrades] >= 800)
        {
            // Each pass hides child i and then shows child 3 again. The net result is that every
            // child is hidden except child 3, and the button is disabled. GetChild(3) needs at
            // least four children.
            for (int i = 0; i < btnUpgrades.transform.childCount; i++)
            {
                btnUpgrades.interactable = false;
                btnUpgrades.transform.GetChild(i).gameObject.SetActive(false);
                btnUpgrades.transform.GetChild(3).gameObject.SetActive(true);
            }
        }
        else if (levelTable[chkTableUpgrades] < 800)
        {
            // This is the reverse: every child is shown except child 3, and the button becomes
            // clickable again.
            for (int i = 0; i < btnUpgrades.transform.childCount; i++)
            {
                btnUpgrades.interactable = true;
                btnUpgrades.transform.GetChild(i).gameObject.SetActive(true);
                btnUpgrades.transform.GetChild(3).gameObject.SetActive(false);
            }
        }

        // Stops camera dragging so that touches on the dialog do not pan the scene; the close
        // methods restore a speed of 3.
        DragCameraControll.camera.dragSpeed = 0;

        // Runs after the labels and chkTableUpgrades are set, so the product images and extra text
        // refer to the table just opened.
        ShowImgChoiceProduct();
        GetExtraText();
    }

    //Show production of worksation
    public void ShowAllIndexProduction(double originalCost, int indexTable)
    {
        // Fills the production labels for tables 1 to 24. The level label reads "Kitchen Level"
        // for every table.
        txtLevelWorkStation.text = "Kitchen Level " + levelTable[indexTable];

        // As for table 0, the cost is replaced only while the current cost is below the stored
        // original cost.
        if (crrGoldUpgrades[indexTable] < originalCostUpgrades[indexTable])
        {
            // The inner test repeats the outer one, so only indexUpgrades <= 0 decides it. Any
            // upgrade mode already chosen (1 to 4) is kept.
            if (crrGoldUpgrades[indexTable] < originalCostUpgrades[indexTable] && indexUpgrades <= 0)
            {
                indexUpgrades = 1;
            }
            // The reset uses the caller's computed cost, not originalCostUpgrades[indexTable].
            crrGoldUpgrades[indexTable] = originalCost;
            txtGoldUpgrade.text = " " + Utilities.ConvertCash(crrGoldUpgrades[indexTable]);
        }

        txtTotalNeeds.text = Utilities.ConvertCash(originalNeeds[indexTable]) + "/min";
        txtNeedsPlus.text = "+" + Utilities.ConvertCash(plusUpgrateNeeds[indexTable]) + "/min";

        txtTotalProduces.text = Utilities.ConvertCash(originalProduces[indexTable]) + "/min";
        txtProducesPlus.text = "+" + Utilities.ConvertCash(plusUpgradeProduces[indexTable]) + "/min";

        txtTotalPower.text = Utilities.ConvertCash(originalPower[indexTable]) + "/s";
        txtPowerPlus.text = "+" + Utilities.ConvertCash(plusUpgradePower[indexTable]) + "/s";

        // Refreshes the sliders with whatever indexUpgrades now holds.
        ShowSliderUpgrade(indexTable);
    }

    //off dialog production
    public void OffDialogProduction()
    {
        // Closes the production dialog. The map button is set to false here as well, so it stays
        // disabled after closing.
        GameController.gameCtrl.btnSetting.interactable = true;
        GameController.gameCtrl.btnShop.interactable = true;
        GameController.gameCtrl.btnBoost.interactable = true;
        GameController.gameCtrl.btnMap.interactable = false;
        DragCameraControll.camera.dragSpeed = 3;
        // Runs before the tutorial check and before the dialog is hidden.
        SavegoldWarning();

        //Tutorial 1 
        if (Tutorial1.tutorial.tuto == 6)
        {
            // Moves the tutorial from step 6 to step 7 only when it is exactly at 6. The step is
            // saved at once so it persists.
            Tutorial1.tutorial.tuto = 7;
            Tutorial1.tutorial.SaveAllTutorial();
        }

        // The dialog is hidden last, after buttons, drag speed and tutorial state are restored.
        dialogProduction.SetActive(false);
    }

    //show Ondialog produce product
    public void OndialogChangeProductBubble(int indexTable)
    {
        // Opens the change-product dialog directly from a table, recording indexTable itself
        // instead of relying on an earlier production dialog.
        SoundManager.sound.PlaySoundDialogOn();
        chkTableUpgrades = indexTable;
        DragCameraControll.camera.dragSpeed = 0;

        //Tutorial 1 
        if (Tutorial1.tutorial.tuto == 8 && totalGold >= 6000 && tutoImg9.activeSelf == false)
        {
            tutoImg9.SetActive(true);
        }
        if (Tutorial1.tutorial.tuto < 8 || totalGold < 6000)
        {
            tutoImg9.SetActive(false);
        }

        // Opened before ShowImgChoiceProduct so the refreshed images belong to a visible dialog.
        dialogChangeProduct.SetActive(true);
        ShowImgChoiceProduct();
    }

    public void OnDialogChangeProduct()
    {
        // Switches from the production dialog to the change-product dialog. No sound plays and
        // chkTableUpgrades is not set, so it keeps the table recorded when the production dialog
        // opened.
        if (dialogProduction.activeSelf == true)
        {
            dialogProduction.SetActive(false);
        }
        //Tutorial 1 
        if (Tutorial1.tutorial.tuto == 8 && totalGold >= 6000 && tutoImg9.activeSelf == false)
        {
            tutoImg9.SetActive(true);
        }
        if (Tutorial1.tutorial.tuto < 8 || totalGold < 6000)
        {
            tutoImg9.SetActive(false);
        }

        // Camera drag is already 0 when coming from the production dialog; setting it again also
        // covers a direct call.
        DragCameraControll.camera.dragSpeed = 0;
        dialogChangeProduct.SetActive(true);
        ShowImgChoiceProduct();
    }

    public void OffDialogChangeProduct()
    {
        // Closes the change-product dialog, shows the rate panel and refreshes the product images
        // before restoring the buttons and camera.
        dialogChangeProduct.SetActive(false);

        GameController.gameCtrl.RatePanel();

        ShowImgChoiceProduct();
        GameController.gameCtrl.btnSetting.interactable = true;
        GameController.gameCtrl.btnShop.interactable = true;
        GameController.gameCtrl.btnBoost.interactable = true;
        GameController.gameCtrl.btnMap.interactable = false;
        // Calls IdleCash on close, as OffDialogUpgradeProduct does; the production and shop
        // closers do not.
        GameController.gameCtrl.IdleCash();
        DragCameraControll.camera.dragSpeed = 3;
    }
    public void OnDialogUpgradeProduct()
    {
        // Swaps the change-product dialog for the upgrade-product dialog. The top-bar buttons are
        // left as they are.
        dialogChangeProduct.SetActive(false);
        DragCameraControll.camera.dragSpeed = 0;
        dialogUpgradesProduct.SetActive(true);
    }
    public void OffDialogUpgradeProduct()
    {
        // Closes the upgrade dialog with the same button, IdleCash and drag restoration as
        // OffDialogChangeProduct, but without RatePanel or an image refresh.
        dialogUpgradesProduct.SetActive(false);
        GameController.gameCtrl.btnSetting.interactable = true;
        GameController.gameCtrl.btnShop.interactable = true;
        GameController.gameCtrl.btnBoost.interactable = true;
        GameController.gameCtrl.btnMap.interactable = false;
        GameController.gameCtrl.IdleCash();
        DragCameraControll.camera.dragSpeed = 3;
    }

    public void OnDialogShop()
    {
        // Opens the shop with a click sound, disabling the top-bar buttons and freezing camera
        // drag.
        SoundManager.sound.PlayClickButton();
        GameController.gameCtrl.btnSetting.interactable = false;
        GameController.gameCtrl.btnShop.interactable = false;
        GameController.gameCtrl.btnBoost.interactable = false;
        GameController.gameCtrl.btnMap.interactable = false;
        //Tutorial 1
        if (Tutorial1.tutorial.tuto == 11)
        {
            // Advances the tutorial from step 11 to step 12 only when it is exactly at 11, and
            // saves it at once.
            Tutorial1.tutorial.tuto = 12;
            Tutorial1.tutorial.SaveAllTutorial();
        }

        dialogShop.SetActive(true);
        DragCameraControll.camera.dragSpeed = 0;
    }
    public void OffDialogShop()
    {
        // Closes the shop and restores buttons and drag; no tutorial step changes here.
        GameController.gameCtrl.btnSetting.interactable = true;
        GameController.gameCtrl.btnShop.interactable = true;
        GameController.gameCtrl.btnBoost.interactable = true;
        GameController.gameCtrl.btnMap.interactable = false;
        dialogShop.SetActive(false);
        DragCameraControll.camera.dragSpeed = 3;
    }

    //show slider upgrades
    public void ShowSliderUpgrade(int indexTable)
    {
        // Sets two sliders from the table's level. slTotalUpgrades shows progress inside the
        // current level band: 1–9 with max 9, 10–24 with 15, 25–49 with 25, then 50-wide bands up
        // to 799, each measured from the band start. slCrrUpgrades shows a target for upgrade mode
        // indexUpgrades. The band tests do not overlap, so at most one block runs. maxValue is
        // always set before value because Unity's Slider clamps value to its current range.
        if (levelTable[indexTable] < 10)
        {
            slTotalUpgrades.maxValue = 9;
            // Level 1 gives 0, so the first band counts from level 1, not 0.
            slTotalUpgrades.value = levelTable[indexTable] - 1;
            // Modes 1 to 4 choose slCrrUpgrades' offset from the band start: mode 1 is one level
            // ahead, mode 2 about 10 ahead, mode 3 about 50 ahead, and mode 4 adds countLevel. Any
            // other value leaves slCrrUpgrades unchanged.
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 9;
                slCrrUpgrades.value = levelTable[indexTable];
            }
            else if (indexUpgrades == 2)
            {
                // Here the max is 10 while the total slider's max is 9. For example, level 5 gives
                // 15, which the slider clamps to 10.
                slCrrUpgrades.maxValue = 10;
                slCrrUpgrades.value = levelTable[indexTable] + 10;
            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 10;
                slCrrUpgrades.value = levelTable[indexTable] + 50;
            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 10;

                // countLevel is added to the raw level because this band has no start offset to
                // subtract.
                slCrrUpgrades.value = levelTable[indexTable] + countLevel;
            }
        }
        if(levelTable[indexTable] >= 10 && levelTable[indexTable] < 25)
        {
            // Example at level 12: slTotalUpgrades is 2 of 15; mode 1 gives 3, mode 2 gives 12,
            // and mode 3 gives 52, clamped to 15.
            slTotalUpgrades.maxValue = 15;
            slTotalUpgrades.value = levelTable[indexTable] - 10;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 15;
                slCrrUpgrades.value = levelTable[indexTable] - 9;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 15;

                slCrrUpgrades.value = levelTable[indexTable];
            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 15;

                slCrrUpgrades.value = levelTable[indexTable] + 40;
            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 15;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 10;
            }
        }
        // The band is 25 levels wide; mode 2 subtracts 15, so it sits 10 above the total slider.
        if (levelTable[indexTable] >= 25 && levelTable[indexTable] < 50)
        {
            slTotalUpgrades.maxValue = 25;
            slTotalUpgrades.value = levelTable[indexTable] - 25;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 25;
                slCrrUpgrades.value = levelTable[indexTable] - 24;
            }

            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 25;

                slCrrUpgrades.value = levelTable[indexTable] - 15;
            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 25;

                slCrrUpgrades.value = levelTable[indexTable] + 25;
            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 25;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 25;
            }

        }
        // From here on, every band is 50 wide with max 50, and the offsets follow the same pattern
        // of +1, +10, +50 and +countLevel from the band start.
        if (levelTable[indexTable] >= 50 && levelTable[indexTable] < 100)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 50;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 49;
            }

            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 40;
            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable];
            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 50;
            }
        }
        // Example at level 123: slTotalUpgrades is 23; mode 1 gives 24, mode 2 gives 33, mode 3
        // gives 73 (clamped to 50), and mode 4 gives 23 + countLevel.
        if (levelTable[indexTable] >= 100 && levelTable[indexTable] < 150)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 100;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 99;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 90;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 50;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 100;

            }
        }
        // The same pattern applies with a band start of 150.
        if (levelTable[indexTable] >= 150 && levelTable[indexTable] < 200)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 150;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 149;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 140;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 100;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 150;

            }
        }
        if (levelTable[indexTable] >= 200 && levelTable[indexTable] < 250)
        {

            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 200;


            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 199;

            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 190;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 150;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 200;

            }
        }
        // The same pattern applies with a band start of 250.
        if (levelTable[indexTable] >= 250 && levelTable[indexTable] < 300)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 250;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 249;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 240;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 200;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 250;

            }
        }

        if (levelTable[indexTable] >= 300 && levelTable[indexTable] < 350)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 300;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 299;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 290;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 250;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 300;

            }
        }
        if (levelTable[indexTable] >= 350 && levelTable[indexTable] < 400)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 350;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 349;

            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 340;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 300;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 350;

            }
        }

        // The same pattern applies with a band start of 400.
        if (levelTable[indexTable] >= 400 && levelTable[indexTable] < 450)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 400;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 399;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 390;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 350;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 400;

            }
        }

        if (levelTable[indexTable] >= 450 && levelTable[indexTable] < 500)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 450;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 449;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 440;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 400;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 450;

            }
        }

        if (levelTable[indexTable] >= 500 && levelTable[indexTable] < 550)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 500;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 499;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 490;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 450;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 500;

            }
        }

        // The same pattern applies with a band start of 550.
        if (levelTable[indexTable] >= 550 && levelTable[indexTable] < 600)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 550;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 549;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 540;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 500;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 550;

            }
        }
        if (levelTable[indexTable] >= 600 && levelTable[indexTable] < 650)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 600;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 599;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 590;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 550;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 600;

            }
        }
        if (levelTable[indexTable] >= 650 && levelTable[indexTable] < 700)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 650;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 649;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 640;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 600;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 650;

            }
        }

        // The same pattern applies with a band start of 700.
        if (levelTable[indexTable] >= 700 && levelTable[indexTable] < 750)
        {
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 700;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 699;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 690;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 650;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 700;

            }
        }
        // The last band stops below 800, which OnDialogProduction treats as the cap.
        if (levelTable[indexTable] >= 750 && levelTable[indexTable] < 800)
        { 
            slTotalUpgrades.maxValue = 50;
            slTotalUpgrades.value = levelTable[indexTable] - 750;

            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 749;
            }
            else if (indexUpgrades == 2)
            {
                slCrrUpgrades.maxValue = 50;
                slCrrUpgrades.value = levelTable[indexTable] - 740;

            }
            else if (indexUpgrades == 3)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] - 700;

            }
            else if (indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 50;

                slCrrUpgrades.value = levelTable[indexTable] + countLevel - 750;

            }
        }

        // At exactly 800, both sliders are set to 1 of 1 (full). Above 800, no block matches and
        // both sliders keep their previous values.
        if (levelTable[indexTable] == 800)
        {
            slTotalUpgrades.maxValue = 1;
            slTotalUpgrades.value = 1;
            if (indexUpgrades == 1)
            {
                slCrrUpgrades.maxValue = 1;
                slCrrUpgrades.value = 1;

            }
            else if (indexUpgrades == 2 || indexUpgrades == 3 || indexUpgrades == 4)
            {
                slCrrUpgrades.maxValue = 1;

                slCrrUpgrades.value = 1;
            }
        }
    }
}
