/*
 * Drives the tutorial unlock of table 1 for 750 gold or a diamond price. Start restores the saved
 * tutorial step and shows or hides both buttons depending on whether idleCash has reached 200.
 * Update reveals the buttons once that happens and enables the diamond button only while tuto is
 * at least 6 and the price lies between 0 and 9999. DellayCheck computes the diamond price.
 * BtnUnlockTable moves the tutorial to step 8, saves it, spends the diamonds and opens table 1.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TableDiamond2 : MonoBehaviour
{
    public Text txtDiamondUnlock;
    public Button unlockDiamond, unlockGold;
    double diamondUnlock = 0;
    public GameObject tutoImg7;
    Data myData = new Data();

    private void OnEnable()
    {
        StartCoroutine(DellayCheck());
    }
    void Start()
    {
        // Loads the saved tuTorial step so the tuto gates in Update and DellayCheck reflect the
        // player's progress. Without a saved key, the current tuto value is kept.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            Tutorial1.tutorial.tuto = myData.tuTorial;
        }
        if (GameController.gameCtrl.idleCash >= 200)
        {
            tutoImg7.SetActive(true);
            unlockDiamond.gameObject.SetActive(true);
            unlockGold.gameObject.SetActive(true);
        }
        if (GameController.gameCtrl.idleCash < 200)
        {
            unlockDiamond.gameObject.SetActive(false);
            unlockGold.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (TableController.table.totalGold >= 750 && !unlockGold.interactable)
        {
            unlockGold.interactable = true;
        }
        if (TableController.table.totalGold < 750 && unlockGold.interactable)
        {
            unlockGold.interactable = false;
        }

        if (GameController.gameCtrl.totalDiamond >= diamondUnlock && !unlockDiamond.interactable && Tutorial1.tutorial.tuto >= 6 && GameController.gameCtrl.idleCash >= 200 && diamondUnlock < 9999 && diamondUnlock > 0)
        {
            unlockDiamond.interactable = true;
        }
        if (GameController.gameCtrl.totalDiamond < diamondUnlock && unlockDiamond.interactable)
        {
            unlockDiamond.interactable = false;
        }

        // Testing unlockGold's activeSelf reveals both buttons only once, the first time idleCash
        // reaches 200 after Start hid them.
        if (GameController.gameCtrl.idleCash >= 200 && !unlockGold.gameObject.activeSelf)
        {
            unlockDiamond.gameObject.SetActive(true);
            unlockGold.gameObject.SetActive(true);
        }
        if (GameController.gameCtrl.idleCash >= 200 && TableController.table.totalGold >= 750)
        {
            tutoImg7.SetActive(true);
        }
    }   

    IEnumerator DellayCheck()
    {
        // Unity runs Start after OnEnable, so this wait lets Start restore tuto before it is read
        // below.
        yield return new WaitForSeconds(0.8f);
        // For example, idleCash 250 gives 750 / 250 / 3 = 1 diamond.
        diamondUnlock = 750 / GameController.gameCtrl.idleCash / 3;
        
        if (diamondUnlock > 0 && diamondUnlock < 9999)
        {
            if (Tutorial1.tutorial.tuto >= 7 && GameController.gameCtrl.idleCash >= 200)
            {
                unlockDiamond.gameObject.SetActive(true);
            }
            txtDiamondUnlock.text = "" + Utilities.ConvertCash(diamondUnlock);
        }
    }

    public void BtnUnlockTable()
    {
        if (GameController.gameCtrl.totalDiamond >= diamondUnlock)
        {
            // Sets the tutorial past the >= 6 and >= 7 gates and saves it before the diamonds are
            // spent and table 1 opens.
            Tutorial1.tutorial.tuto = 8;
            TrackingForm.instance.CompleteTutorial("FTUE", "Tutorial5");
            Tutorial1.tutorial.SaveAllTutorial();
            TableController.table.checkCurrencyUnlock = true;
            GameController.gameCtrl.totalDiamond -= diamondUnlock;
            TableController.table.ButtonOpenTable(1);            
        }
    }
}
