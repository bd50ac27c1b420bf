using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Prices one table unlock in gold and in diamonds. OnEnable starts DellayCheck, which after 0.8 s
/// divides the 1.06E+36 gold cost by idleCash and by 3. Update enables or disables both buttons
/// against the player's totalGold and totalDiamond. BtnUnlockTable pays the diamond price and opens
/// table 21.
/// </summary>
public class TableDiamond22 : MonoBehaviour
{
    public Text txtDiamondUnlock;
    public Button unlockDiamond, unlockGold;
    /// <summary>
    /// Zero before DellayCheck runs. The &gt; 0 test in Update leaves the diamond button disabled
    /// until a price exists.
    /// </summary>
    double diamondUnlock = 0;

    private void OnEnable()
    {
        StartCoroutine(DellayCheck());
    }
    void Start()
    {
    }

    void Update()
    {
        if (TableController.table.totalGold >= (1.060000E+18 * Math.Pow(10, 18)) && !unlockGold.interactable)
        {
            unlockGold.interactable = true;
        }
        if (TableController.table.totalGold < (1.060000E+18 * Math.Pow(10, 18)) && unlockGold.interactable)
        {
            unlockGold.interactable = false;
        }

        if (GameController.gameCtrl.totalDiamond >= diamondUnlock && !unlockDiamond.interactable && diamondUnlock > 0)
        {
            unlockDiamond.interactable = true;
        }
        if (GameController.gameCtrl.totalDiamond < diamondUnlock && unlockDiamond.interactable)
        {
            unlockDiamond.interactable = false;
        }
    }

    IEnumerator DellayCheck()
    {
        yield return new WaitForSeconds(0.8f);
        // For example, idleCash 1E+32 gives 1.06E+36 / 1E+32 / 3 ≈ 3533 diamonds. A price of 9999
        // or more leaves the button hidden.
        diamondUnlock = (1.060000E+18 * Math.Pow(10, 18)) / GameController.gameCtrl.idleCash / 3;
        if (diamondUnlock > 0 && diamondUnlock < 9999)
        {
            unlockDiamond.gameObject.SetActive(true);
            txtDiamondUnlock.text = "" + Utilities.ConvertCash(diamondUnlock);
        }
    }

    public void BtnUnlockTable()
    {
        if (GameController.gameCtrl.totalDiamond >= diamondUnlock)
        {
            TableController.table.checkCurrencyUnlock = true;
            GameController.gameCtrl.totalDiamond -= diamondUnlock;
            TableController.table.ButtonOpenTable(21);
        }
    }
}
