/*
 * Keeps a product-choice panel in step with the progress held in TableController and
 * WareHouseController. When the panel is enabled, it hides the buy images and lock overlays of
 * products that are already active. It also hides the area locks whose product and import counts
 * are reached, and fills in the sale price labels. After that, every frame it refreshes those
 * prices and turns each visible unlock button on or off by comparing total gold with that button's
 * fixed cost. The Inspector lists are read purely by index, so their order must match the product
 * order used by TableController and PointTable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChoiceProductionInfor : MonoBehaviour
{
	/// <summary>
	/// Set in Start to the instance that started; this is kept apart from the instance cached
	/// behind the choice property.
	/// </summary>
	public static ChoiceProductionInfor _choice;
	/// <summary>
	/// Read at indexes 0 to 23 in UnlockChosceProduct, so it needs 24 entries once
	/// totalProductActive reaches 23.
	/// </summary>
	public List<GameObject> imgBuyProduct;
	/// <summary>
	/// Index 0 is never touched; only entries 1 to 5 are hidden, by UnlockAreaProduct.
	/// </summary>
	public List<GameObject> unlockAreaProduct;
	/// <summary>
	/// Paired by index with upGradeProduct: for each product below totalProductActive, this lock is
	/// hidden and the matching upgrade view is shown.
	/// </summary>
	public List<GameObject> unLockProduct;
	public List<GameObject> upGradeProduct;
	/// <summary>
	/// Only indexes 0 to 22 have a cost in CheckImageUnlockProduct; any later buttons are never
	/// changed there.
	/// </summary>
	public List<Button> btnUnlockProduct;
	/// <summary>
	/// SellFor writes indexes 0 to 23 every frame, so this list needs at least 24 labels.
	/// </summary>
	public List<Text> txtSellfor;
	/// <summary>
	/// Backing field for choice, filled on the first read.
	/// </summary>
	private static ChoiceProductionInfor _choicePr;

	public static ChoiceProductionInfor choice
	{
		get
		{
			// The scene is searched only while nothing is cached, so later reads return the stored
			// reference; if no such component exists, the result stays null and the search repeats
			// on the next read.
			if (_choicePr == null)
				_choicePr = FindObjectOfType<ChoiceProductionInfor>();
			return _choicePr;
		}
	}

	public void OnEnable()
	{
		// Runs on every enable, so progress made while the panel was hidden shows up when it
		// reopens.
		UnlockChosceProduct();
		UnlockAreaProduct();
		SellFor();
	}
	public void SellFor()
	{
		// The product count is fixed at 24, so sellForProduct and valueProductUpgrades must also
		// hold at least 24 values.
		for (int i = 0; i < 24; i++)
		{
			// The price is the base sale value raised by the upgrade percentage: a base of 200
			// with an upgrade of 15 gives 200 + 200 * 15 / 100 = 230. Dividing by 100d keeps this
			// step in floating point, so a fractional bonus is not cut off.
			txtSellfor[i].text= "" + Utilities.ConvertCashChooseProduct(TableController.table.sellForProduct[i]+ (TableController.table.sellForProduct[i] * PointTable.table.valueProductUpgrades[i] / 100d));
		}
	}
	private void Update()
	{
		// Both run every frame, so button states and prices follow gold and upgrade changes made
		// elsewhere without needing any event.
		CheckImageUnlockProduct();
		SellFor();
    }
	public void CheckImageUnlockProduct()
	{
		// Each index has its own cost in the switch below; the comparison runs against the current
		// total gold on every call.
		for (int i = 0; i < btnUnlockProduct.Count; i++)
		{
			switch (i)
			{
				case 0:
					// Hidden buttons are skipped and keep whatever interactable state they last
					// had.
					if (btnUnlockProduct[0].gameObject.activeSelf)
					{
						// The button is enabled once gold reaches 6000 and disabled again if gold
						// falls below it. Each branch also checks the current state, so
						// interactable is only written when it actually changes.
						if (TableController.table.totalGold >= 6000 && btnUnlockProduct[0].interactable == false)
							btnUnlockProduct[0].interactable = true;
						else if (TableController.table.totalGold < 6000 && btnUnlockProduct[0].interactable == true)
							btnUnlockProduct[0].interactable = false;
					}
					break;
				case 1:
					if (btnUnlockProduct[1].gameObject.activeSelf)
					{
						// Same pattern with a cost of 50,000 gold.
						if (TableController.table.totalGold >= 50000 && btnUnlockProduct[1].interactable == false)
							btnUnlockProduct[1].interactable = true;
						else if (TableController.table.totalGold < 50000 && btnUnlockProduct[1].interactable == true)
							btnUnlockProduct[1].interactable = false;
					}
					break;
				case 2:
					if (btnUnlockProduct[2].gameObject.activeSelf)
					{
						// Costs built with Math.Pow are compared as doubles; 122 * 10^4 here is
						// 1,220,000 gold.
						if (TableController.table.totalGold >= 122 * System.Math.Pow(10, 4) && btnUnlockProduct[2].interactable == false)
							btnUnlockProduct[2].interactable = true;
						else if (TableController.table.totalGold < 122 * System.Math.Pow(10, 4) && btnUnlockProduct[2].interactable == true)
							btnUnlockProduct[2].interactable = false;
					}
					break;
				case 3:
					if (btnUnlockProduct[3].gameObject.activeSelf)
					{
						// 692 * 10^3 is 692,000 gold.
						if (TableController.table.totalGold >= 692 * System.Math.Pow(10, 3) && btnUnlockProduct[3].interactable == false)
							btnUnlockProduct[3].interactable = true;
						else if (TableController.table.totalGold < 692 * System.Math.Pow(10, 3) && btnUnlockProduct[3].interactable == true)
							btnUnlockProduct[3].interactable = false;
					}
					break;
				case 4:
					if (btnUnlockProduct[4].gameObject.activeSelf)
					{
						// 3 * 10^9 is 3,000,000,000 gold; costs further down grow to 120 * 10^42.
						if (TableController.table.totalGold >= 3 * System.Math.Pow(10, 9) && btnUnlockProduct[4].interactable == false)
							btnUnlockProduct[4].interactable = true;
						else if (TableController.table.totalGold < 3 * System.Math.Pow(10, 9) && btnUnlockProduct[4].interactable == true)
							btnUnlockProduct[4].interactable = false;
					}
					break;
				case 5:
					if (btnUnlockProduct[5].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 160 * System.Math.Pow(10, 9) && btnUnlockProduct[5].interactable == false)
							btnUnlockProduct[5].interactable = true;
						else if (TableController.table.totalGold < 160 * System.Math.Pow(10, 9) && btnUnlockProduct[5].interactable == true)
							btnUnlockProduct[5].interactable = false;
					}
					break;
				case 6:
					if (btnUnlockProduct[6].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 10 * System.Math.Pow(10, 12) && btnUnlockProduct[6].interactable == false)
							btnUnlockProduct[6].interactable = true;
						else if (TableController.table.totalGold < 10 * System.Math.Pow(10, 12) && btnUnlockProduct[6].interactable == true)
							btnUnlockProduct[6].interactable = false;
					}
					break;
				case 7:
					if (btnUnlockProduct[7].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 18 * System.Math.Pow(10, 12) && btnUnlockProduct[7].interactable == false)
							btnUnlockProduct[7].interactable = true;
						else if (TableController.table.totalGold < 18 * System.Math.Pow(10, 12) && btnUnlockProduct[7].interactable == true)
							btnUnlockProduct[7].interactable = false;
					}
					break;
				case 8:
					if (btnUnlockProduct[8].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 700 * System.Math.Pow(10, 12) && btnUnlockProduct[8].interactable == false)
							btnUnlockProduct[8].interactable = true;
						else if (TableController.table.totalGold < 700 * System.Math.Pow(10, 12) && btnUnlockProduct[8].interactable == true)
							btnUnlockProduct[8].interactable = false;
					}
					break;
				case 9:
					if (btnUnlockProduct[9].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 10 * System.Math.Pow(10, 15) && btnUnlockProduct[9].interactable == false)
							btnUnlockProduct[9].interactable = true;
						else if (TableController.table.totalGold < 10 * System.Math.Pow(10, 15) && btnUnlockProduct[9].interactable == true)
							btnUnlockProduct[9].interactable = false;
					}
					break;
				case 10:
					if (btnUnlockProduct[10].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 300 * System.Math.Pow(10, 15) && btnUnlockProduct[10].interactable == false)
							btnUnlockProduct[10].interactable = true;
						else if (TableController.table.totalGold < 300 * System.Math.Pow(10, 15) && btnUnlockProduct[10].interactable == true)
							btnUnlockProduct[10].interactable = false;
					}
					break;
				case 11:
					if (btnUnlockProduct[11].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 18 * System.Math.Pow(10, 18) && btnUnlockProduct[11].interactable == false)
							btnUnlockProduct[11].interactable = true;
						else if (TableController.table.totalGold < 18 * System.Math.Pow(10, 18) && btnUnlockProduct[11].interactable == true)
							btnUnlockProduct[11].interactable = false;
					}
					break;
				case 12:
					if (btnUnlockProduct[12].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 90 * System.Math.Pow(10, 21) && btnUnlockProduct[12].interactable == false)
							btnUnlockProduct[12].interactable = true;
						else if (TableController.table.totalGold < 90 * System.Math.Pow(10, 21) && btnUnlockProduct[12].interactable == true)
							btnUnlockProduct[12].interactable = false;
					}
					break;
				case 13:
					if (btnUnlockProduct[13].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 1 * System.Math.Pow(10, 24) && btnUnlockProduct[13].interactable == false)
							btnUnlockProduct[13].interactable = true;
						else if (TableController.table.totalGold < 1 * System.Math.Pow(10, 24) && btnUnlockProduct[13].interactable == true)
							btnUnlockProduct[13].interactable = false;
					}
					break;
				case 14:
					if (btnUnlockProduct[14].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 100 * System.Math.Pow(10, 24) && btnUnlockProduct[14].interactable == false)
							btnUnlockProduct[14].interactable = true;
						else if (TableController.table.totalGold < 100 * System.Math.Pow(10, 24) && btnUnlockProduct[14].interactable == true)
							btnUnlockProduct[14].interactable = false;
					}
					break;
				case 15:
					if (btnUnlockProduct[15].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 160 * System.Math.Pow(10, 24) && btnUnlockProduct[15].interactable == false)
							btnUnlockProduct[15].interactable = true;
						else if (TableController.table.totalGold < 160 * System.Math.Pow(10, 24) && btnUnlockProduct[15].interactable == true)
							btnUnlockProduct[15].interactable = false;
					}
					break;
				case 16:
					if (btnUnlockProduct[16].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 20 * System.Math.Pow(10, 30) && btnUnlockProduct[16].interactable == false)
							btnUnlockProduct[16].interactable = true;
						else if (TableController.table.totalGold < 20 * System.Math.Pow(10, 30) && btnUnlockProduct[16].interactable == true)
							btnUnlockProduct[16].interactable = false;
					}
					break;
				case 17:
					if (btnUnlockProduct[17].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 42 * System.Math.Pow(10, 32) && btnUnlockProduct[17].interactable == false)
							btnUnlockProduct[17].interactable = true;
						else if (TableController.table.totalGold < 42 * System.Math.Pow(10, 32) && btnUnlockProduct[17].interactable == true)
							btnUnlockProduct[17].interactable = false;
					}
					break;
				case 18:
					if (btnUnlockProduct[18].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 620 * System.Math.Pow(10, 33) && btnUnlockProduct[18].interactable == false)
							btnUnlockProduct[18].interactable = true;
						else if (TableController.table.totalGold < 620 * System.Math.Pow(10, 33) && btnUnlockProduct[18].interactable == true)
							btnUnlockProduct[18].interactable = false;
					}
					break;
				case 19:
					if (btnUnlockProduct[19].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 605 * System.Math.Pow(10, 35) && btnUnlockProduct[19].interactable == false)
							btnUnlockProduct[19].interactable = true;
						else if (TableController.table.totalGold < 605 * System.Math.Pow(10, 35) && btnUnlockProduct[19].interactable == true)
							btnUnlockProduct[19].interactable = false;
					}
					break;
				case 20:
					if (btnUnlockProduct[20].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 22 * System.Math.Pow(10, 39) && btnUnlockProduct[20].interactable == false)
							btnUnlockProduct[20].interactable = true;
						else if (TableController.table.totalGold < 22 * System.Math.Pow(10, 39) && btnUnlockProduct[20].interactable == true)
							btnUnlockProduct[20].interactable = false;
					}
					break;
				case 21:
					if (btnUnlockProduct[21].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 122 * System.Math.Pow(10, 40) && btnUnlockProduct[21].interactable == false)
							btnUnlockProduct[21].interactable = true;
						else if (TableController.table.totalGold < 122 * System.Math.Pow(10, 40) && btnUnlockProduct[21].interactable == true)
							btnUnlockProduct[21].interactable = false;
					}
					break;
				case 22:
					if (btnUnlockProduct[22].gameObject.activeSelf)
					{
						if (TableController.table.totalGold >= 120 * System.Math.Pow(10, 42) && btnUnlockProduct[22].interactable == false)
							btnUnlockProduct[22].interactable = true;
						else if (TableController.table.totalGold < 120 * System.Math.Pow(10, 42) && btnUnlockProduct[22].interactable == true)
							btnUnlockProduct[22].interactable = false;
					}
					break;
			}
		}

	}
	void Start()
	{
		// Publishes this instance in the static _choice field once the component has started.
		_choice = this;
	}
	/// <summary>
	/// Only hides locks and shows upgrades, never the reverse, so a product that has been opened
	/// stays shown as opened while the panel lives.
	/// </summary>
	public void UnlockChosceProduct()
	{
		// The bound is inclusive. With totalProductActive at 3, buy images 0 to 3 are hidden,
		// while locks 0 to 2 are hidden and upgrade views 0 to 2 are shown. So the next product
		// loses its buy image but keeps its lock.
		for (int i = 0; i <= TableController.totalProductActive; i++)
		{
			// Stops the inclusive bound from reading past the 24th buy image.
			if (i<24)
			{
				imgBuyProduct[i].gameObject.SetActive(false);
			}
			// Only products that are already active switch to the upgrade view.
			if (i< TableController.totalProductActive)
			{
				unLockProduct[i].gameObject.SetActive(false);
				upGradeProduct[i].gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Hides area lock overlays whose requirements are met and never shows one again.
	/// </summary>
	public void UnlockAreaProduct()
	{
		// None of the checks inside use i, so each pass gives the same result; with
		// totalProductActive at 0 they still run once.
		for (int i = 0; i <= TableController.totalProductActive; i++)
		{
			// Area k opens once totalProductActive reaches 4k - 1 and at least k imports are
			// unlocked. For example, with 7 active products and 2 imports, areas 1 and 2 are
			// hidden and area 3 stays locked.
			if (TableController.totalProductActive >= 3 && WareHouseController.wareHouse.totalImportsUnlock > 0) //import 1
			{
				unlockAreaProduct[1].gameObject.SetActive(false);
			}
			if (TableController.totalProductActive >= 7 && WareHouseController.wareHouse.totalImportsUnlock > 1) //import 2
			{
				unlockAreaProduct[2].gameObject.SetActive(false);
			}
			if (TableController.totalProductActive >= 11 && WareHouseController.wareHouse.totalImportsUnlock > 2) //import 3
			{
				unlockAreaProduct[3].gameObject.SetActive(false);
			}
			if (TableController.totalProductActive >= 15 && WareHouseController.wareHouse.totalImportsUnlock > 3) //import 4
			{
				unlockAreaProduct[4].gameObject.SetActive(false);
			}
			if (TableController.totalProductActive >= 19 && WareHouseController.wareHouse.totalImportsUnlock > 4) //import 5
			{
				unlockAreaProduct[5].gameObject.SetActive(false);
			}
		}
	}
}
