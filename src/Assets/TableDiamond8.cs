/*
 * Lets one table be unlocked with gold or diamonds. Update enables the gold button while
 * TableController.table.totalGold is at least 110000000000000, and the diamond button while
 * diamonds cover diamondUnlock. On each enable, a coroutine waits 0.8 seconds, sets that price
 * from idleCash, and shows the diamond button only if the price lies between 0 and 9999.
 * BtnUnlockTable pays the price and opens table 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TableDiamond8 : MonoBehaviour {

	public Text txtDiamondUnlock;
	public Button unlockDiamond;
	public Button unlockGold;
	double diamondUnlock = 0;



	void OnEnable(){

		StartCoroutine(DellayCheck());
	}

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		if (TableController.table.totalGold >= 110000000000000) {
			if (unlockGold.interactable==false) {
				unlockGold.interactable=true;
			}
		}
		if (TableController.table.totalGold < 110000000000000) {
			if (unlockGold.interactable==true) {
				unlockGold.interactable=false;
			}
		}
		if (GameController.gameCtrl.totalDiamond >= diamondUnlock && unlockDiamond.interactable==false && diamondUnlock > 0) {
			unlockDiamond.interactable=true;
		}
		if (GameController.gameCtrl.totalDiamond < diamondUnlock && unlockDiamond.interactable==true) {
			unlockDiamond.interactable=false;		}
	}

	IEnumerator DellayCheck(){
		yield return new WaitForSeconds (0.8f);
		// For example, an idleCash of 10000000000 gives 11000 / 3, about 3667 diamonds, which is
		// within the shown range.
		diamondUnlock = 110000000000000 / GameController.gameCtrl.idleCash/3;
		if (diamondUnlock > 0 && diamondUnlock < 9999) {
			unlockDiamond.gameObject.SetActive (true);
			txtDiamondUnlock.text = "" + Utilities.ConvertCash (diamondUnlock);
		}
	}
	public void BtnUnlockTable(){
		if (GameController.gameCtrl.totalDiamond >= diamondUnlock) {
			TableController.table.checkCurrencyUnlock = true;
			GameController.gameCtrl.totalDiamond -= diamondUnlock;
			TableController.table.ButtonOpenTable (7);
		}
	}
}
