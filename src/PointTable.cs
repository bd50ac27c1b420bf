/*
 * Runs one production table in a chain of tables. Every frame it spawns pooled moving items for
 * its product type, and every timeLoad seconds it converts this table's stock in TableController
 * (tableProduct, plus tableProduct2 for two-input types) into tableGold. Types come in groups of
 * four: 4k and 4k+1 draw a "Stone" input, 4k+2 takes the 4k item, and 4k+3 takes both the 4k and
 * the 4k+1 items. Start waits 0.5 s and then runs three calls in order: CheckSetOutProduct sets
 * isCheckOutProduct and the warning icons from the order of tables in tablesUnlock,
 * CheckInputProductData updates the selection UI, and CheckValueOfTabelData loads saved stats and
 * flags. After its own 0.6 s delay, Update resets this table's tableGold slot each time
 * isCheckOutProduct changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PointTable : MonoBehaviour
{
	/// <summary>
	/// Four waypoints, two for each character list. DellayAddPoint appends them to
	/// BackGroundController's ch1TranPaths and ch2TranPaths 0.6 s after each enable.
	/// </summary>
	public Transform evenPointChar1;
	public Transform oddPointChar1;
	public Transform evenPointChar2;
	public Transform oddPointChar2;

	/// <summary>
	/// Update sets this to 0 when isCheckOutProduct turns on and adds it back into the tableGold
	/// slot when the flag turns off. UpgradesTableChar2 copies it into tableGold at slot index.
	/// </summary>
	public double outProduct;

	/// <summary>
	/// UpgradesTableChar1 copies this into TableController's tableProduct at slot index.
	/// </summary>
	public double inProduct;

	/// <summary>
	/// UpgradesTableProduct2 copies this into tableProduct2 at slot index.
	/// </summary>
	public double inProduct2;

	/// <summary>
	/// Only the three UpgradesTable methods use this slot, and nothing in this class assigns it.
	/// indexTable, by contrast, is derived in Awake.
	/// </summary>
	public int index;

   
	/// <summary>
	/// Seconds left until Production's next conversion step. It starts at 2 and, after each step,
	/// is reset to 2 minus GameController's wolkingBoost.
	/// </summary>
	[HideInInspector]
	public float timeLoad = 2f;

	/// <summary>
	/// Per-item spawn countdowns, one for each item tag. Each one decreases only on frames where
	/// its Inss method is called, and it restarts at 0.3 s after a spawn, so an item of a given
	/// kind appears at most about every 0.3 s.
	/// </summary>
	[HideInInspector]
	public float timeFlour = 0.3f;

	[HideInInspector]
	public float timeLoaf = 0.3f;

	[HideInInspector]
	public float timeBaguette = 0.3f;

	[HideInInspector]
	public float timeCroissant = 0.3f;
	[HideInInspector]
	public float timeDoughnut = 0.3f;

	[HideInInspector]
	public float timeBiscuit = 0.3f;

	[HideInInspector]
	public float timeBiscotti = 0.3f;
	[HideInInspector]
	public float timeBrownie = 0.3f;

	[HideInInspector]
	public float timeMacaroon = 0.3f;

	[HideInInspector]
	public float timeMuffin = 0.3f;

	[HideInInspector]
	public float timeScone = 0.3f;
	[HideInInspector]
	public float timeWaffle = 0.3f;

	[HideInInspector]
	public float timePancake = 0.3f;

	[HideInInspector]
	public float timeMousse = 0.3f;

	[HideInInspector]
	public float timeCustard = 0.3f;
	[HideInInspector]
	public float timePudding = 0.3f;

	[HideInInspector]
	public float timeCreamPuff = 0.3f;

	/// <summary>
	/// The field for the item spawned with the "Cheesecake" pool tag. InssCheeseCake counts it down
	/// and resets it.
	/// </summary>
	[HideInInspector]
	public float timeChesseCake = 0.3f;

	[HideInInspector]
	public float timeFruitTart = 0.3f;
	[HideInInspector]
	public float timeApplePie = 0.3f;


	[HideInInspector]
	public float timePasty = 0.3f;

	[HideInInspector]
	public float timeSouffle = 0.3f;

	[HideInInspector]
	public float timeChiffon = 0.3f;
	[HideInInspector]
	public float timeFraisier = 0.3f;

	[HideInInspector]
	public float timeGateau = 0.3f;

	/// <summary>
	/// Delay before Update reacts to isCheckOutProduct changes. At 0.6 s it is longer than the 0.5
	/// s wait in DellayCheckOutPr, so under normal frame timing the first edge check sees the flags
	/// that coroutine set. The delay is counted down once and never restored.
	/// </summary>
	private float timeDellaySetOutProduct = 0.6f;

	
	/// <summary>
	/// Product type, 0 to 23. It picks the spawn branch, the price and conversion entries, the UI
	/// child and the dependency rules. It is also used directly as an index into btnChoice,
	/// upGradeProduct, numberConvertProduct, sellForProduct, valueProductUpgrades and child lists,
	/// so each of those needs at least typeProduct + 1 entries.
	/// </summary>
	public int typeProduct;


    /// <summary>
    /// The deserialised save. It is replaced from PlayerPrefs in Awake and again in
    /// CheckValueOfTabelData, so each of those reads the JSON stored at that moment.
    /// </summary>
    [HideInInspector]
    public Data myData = new Data();

    /// <summary>
    /// Slot for this table in every TableController per-table array, and the position read in
    /// tablesUnlock for the warning icons.
    /// </summary>
    public int indexTable;
    /// <summary>
    /// Backing field for the static table accessor. It is filled on first access and kept until
    /// that object is destroyed.
    /// </summary>
    private static PointTable _pointTable;
    /// <summary>
    /// Finds a PointTable lazily and caches it. When the scene has several tables, this returns
    /// whichever one FindObjectOfType finds, not necessarily the caller. The null test uses Unity's
    /// overloaded comparison, so a destroyed cached table triggers a new search.
    /// </summary>
    public static PointTable table {
        get {
            if (_pointTable == null) {
                _pointTable = FindObjectOfType<PointTable>();
            }
            return _pointTable;
        }
    }
    /// <summary>
    /// Runs before OnEnable and Start, so indexTable is set before either coroutine, Update or the
    /// checks use it.
    /// </summary>
    private void Awake()
    {
        // IndexOf returns -1 when this GameObject is not in GameController's tables list, and
        // every later access at indexTable would then throw.
        indexTable = GameController.gameCtrl.tables.IndexOf(gameObject);
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            // Refreshes the shared JSON string on SaveData as well as this table's myData copy.
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            // Restores the tutorial step globally. Several methods here gate on it: spawning needs
            // step 3, Production needs step 3, and the bubble needs step 9.
            Tutorial1.tutorial.tuto = myData.tuTorial;
            // Copies goldStart into valueProductUpgrades element by element, so the list must
            // already hold at least goldStart.Count entries. Indexing past its end throws, and
            // entries past goldStart.Count keep their existing values.
            for(int i = 0; i < myData.goldStart.Count; i++)
            {
                valueProductUpgrades[i] = myData.goldStart[i];
            }
        }
    }

    /// <summary>
    /// Set by CheckSetOutProduct when a matching dependent type is found in tablesUnlock, and
    /// replaced by the saved flag when a save exists. When true, ShowProduct_p1 sends base-type
    /// items on path 3 instead of 2, and Production adds unpriced amounts to tableGold.
    /// </summary>
    public bool isCheckOutProduct;

	/// <summary>
	/// The last isCheckOutProduct value Update acted on. Because Update compares the two, the
	/// tableGold reset happens once per change rather than every frame.
	/// </summary>
	public bool isCheckTg;

	/// <summary>
	/// CheckSetOutProduct shows these on two-step tables. The left icon appears when no 4k table
	/// sits at or before the slot. The right icon appears only on 4k+3 tables, when no 4k+1 table
	/// sits there.
	/// </summary>
	public GameObject warningLeft;
	public GameObject warningRight;
	/// <summary>
	/// BubbleProduct toggles this holder. It needs at least 25 children, because child 24 and child
	/// typeProduct are switched on.
	/// </summary>
	public GameObject bubbleProduct;
	/// <summary>
	/// Percentage bonus per product type, added on top of sellForProduct in Production. Awake
	/// restores it from the save's goldStart.
	/// </summary>
	public List<double> valueProductUpgrades;
	/// <summary>
	/// Every enable schedules another waypoint registration, so disabling and re-enabling the
	/// component appends the four transforms again.
	/// </summary>
	public virtual void OnEnable()
	{
         
		StartCoroutine(DellayAddPoint());
	}

	/// <summary>
	/// Starts the delayed setup once. Awake has already run, so indexTable is known.
	/// </summary>
	public virtual void Start()
	{
		StartCoroutine(DellayCheckOutPr());
	}

	/// <summary>
	/// The order of these calls matters. When a save exists, CheckValueOfTabelData runs last and
	/// replaces the isCheckOutProduct and isCheckTg that CheckSetOutProduct just computed, so the
	/// saved flags win over the recomputed ones.
	/// </summary>
	IEnumerator DellayCheckOutPr()
	{
		yield return new WaitForSeconds(0.5f);
		CheckSetOutProduct();
		CheckInputProductData();
        CheckValueOfTabelData();


    }
	/// <summary>
	/// Each frame, once the delay has run out, Update first handles a change of isCheckOutProduct,
	/// then spawns items, then advances the conversion timer. Example: when the flag flips from
	/// false to true, outProduct and tableGold[indexTable] become 0 and isCheckTg becomes true.
	/// Neither branch then runs until the flag flips back.
	/// </summary>
	public virtual void Update()
	{
		if (timeDellaySetOutProduct > 0)
		{
			timeDellaySetOutProduct -= Time.deltaTime;
		}
		else
		{
			if (!isCheckTg && isCheckOutProduct)
			{
				isCheckTg = true;
				outProduct = 0;

				// When forwarding begins, the slot restarts from zero. From then on Production
				// adds to it with the unpriced formula.
				TableController._table.tableGold[indexTable] = outProduct;

			}
			else if (isCheckTg && !isCheckOutProduct)
			{
				isCheckTg = false;
				// When forwarding stops, the slot is cleared and given outProduct. The rising edge
				// set outProduct to 0, so unless other code has written it since, the slot
				// restarts at 0.
				TableController._table.tableGold[indexTable] = 0;
				TableController._table.tableGold[indexTable] += outProduct;
			}
		}

		// Spawning runs before Production in the same frame, so both read the stock before this
		// frame's conversion step lowers it.
		ShowProduct_p1();

		
	
		Production();

		
	} 
	/// <summary>
	/// Shows the product bubble only from tutorial step 9 and hides it otherwise. Each pass of the
	/// loop turns one child off and then re-enables child typeProduct and child 24. After the loop,
	/// exactly those two are active; for example, type 5 with 26 children leaves children 5 and 24
	/// on.
	/// </summary>
	public void BubbleProduct()
    {
		if (Tutorial1.tutorial.tuto >=9)
        {
			bubbleProduct.SetActive(true);
				for (int j = 0; j < bubbleProduct.transform.childCount; j++)
				{
					bubbleProduct.transform.GetChild(j).gameObject.SetActive(false);
					bubbleProduct.transform.GetChild(typeProduct).gameObject.SetActive(true);
					bubbleProduct.transform.GetChild(24).gameObject.SetActive(true);
				}

			
        }
        else
        {
			bubbleProduct.SetActive(false);

		}

    }
	/// <summary>
	/// Restores this table's stats from the saved JSON and derives its upgrade steps. Without a
	/// save it does nothing. Every saved list must have an entry at indexTable. Example with
	/// originalNeeds 100: originalPower = 100/60 ≈ 1.667, plusUpgrateNeeds = 107 − 100 = 7,
	/// plusUpgradePower = 107/60 − 100/60 ≈ 0.117, tableConvert = 100/20 = 5.
	/// </summary>
	public void CheckValueOfTabelData()
    {
		if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
		{
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);

            TableController.table.originalNeeds[indexTable] = myData.originalNeeds[indexTable];
            TableController.table.originalProduces[indexTable] = myData.originalProduct[indexTable];
            // Power is needs divided by 60. The three plus values below are each 7 % of the
            // corresponding current value.
            TableController.table.originalPower[indexTable] = TableController.table.originalNeeds[indexTable] / 60;
            TableController.table.plusUpgrateNeeds[indexTable] = (TableController.table.originalNeeds[indexTable] * 1.07f) - TableController.table.originalNeeds[indexTable];
            TableController.table.plusUpgradeProduces[indexTable] = (TableController.table.originalProduces[indexTable] * 1.07f) - TableController.table.originalProduces[indexTable];
            TableController.table.plusUpgradePower[indexTable] = (TableController.table.originalNeeds[indexTable] * 1.07f) / 60 - TableController.table.originalPower[indexTable];
            // tableConvert, the most stock Production takes in one step, is one twentieth of the
            // needs.
            TableController.table.tableConvert[indexTable] = TableController.table.originalNeeds[indexTable] / 20;
            TableController.table.levelTable[indexTable] = myData.levelTable[indexTable];
            TableController.table.txtShowLevel[indexTable].text = "" + TableController.table.levelTable[indexTable];
            TableController.table.tableProduct[indexTable] = myData.tableProduct[indexTable];
            TableController.table.tableProduct2[indexTable] = myData.tableProduct2[indexTable];
            // Restores the stocks and the gold slot before the flags, so the next Update compares
            // the saved isCheckTg against the saved isCheckOutProduct.
            TableController.table.tableGold[indexTable] = myData.tableGold[indexTable];

            // These saved flags overwrite what CheckSetOutProduct computed a moment earlier in
            // DellayCheckOutPr.
            isCheckOutProduct = myData.isCheckOutProduct[indexTable];
            isCheckTg = myData.isCheckTg[indexTable];

        }
    }

	/// <summary>
	/// Updates TableController's UI for this table's type. It records setProduct, picks which input
	/// icon under showProductInput[indexTable] is visible, and highlights the selected btnChoice
	/// and upGradeProduct entries. Types with remainder 2 or 3 modulo 4 show child typeProduct as
	/// their input icon, while the others show child 0. Remainder-3 types also reveal the second
	/// stock text.
	/// </summary>
	public void CheckInputProductData()
	{

		// Remainder 0 or 1 modulo 4: only setProduct is recorded here. The block further down sets
		// their icon.
		if (typeProduct == 0 || typeProduct == 1 || typeProduct == 4 || typeProduct == 5 || typeProduct == 8 || typeProduct == 9 || typeProduct == 12 || typeProduct == 13 || typeProduct == 16 || typeProduct == 17 || typeProduct == 20 || typeProduct == 21)
		{
			TableController.table.setProduct[indexTable] = typeProduct;
		}

		if (typeProduct == 2 || typeProduct == 6 || typeProduct == 10 || typeProduct == 14 || typeProduct == 18 || typeProduct == 22)
		{
			TableController.table.setProduct[indexTable] = typeProduct;
			// Hides every input icon first, so only child typeProduct stays visible. This needs
			// more than typeProduct children under the holder.
			for (int k = 0; k < TableController.table.showProductInput[indexTable].transform.childCount; k++)
			{
				TableController.table.showProductInput[indexTable].transform.GetChild(k).gameObject.SetActive(false);
			}
			TableController.table.showProductInput[indexTable].transform.GetChild(typeProduct).gameObject.SetActive(true);
		}

		if (typeProduct == 3 || typeProduct == 7 || typeProduct == 11 || typeProduct == 15 || typeProduct == 19 || typeProduct == 23)
		{
			TableController.table.setProduct[indexTable] = typeProduct;
			for (int k = 0; k < TableController.table.showProductInput[indexTable].transform.childCount; k++)
			{
				TableController.table.showProductInput[indexTable].transform.GetChild(k).gameObject.SetActive(false);
			}
			TableController.table.showProductInput[indexTable].transform.GetChild(typeProduct).gameObject.SetActive(true);
			// Two-input types also show txtTableProduct2 for their second stock. Nothing in this
			// method hides it for other types.
			TableController.table.txtTableProduct2[indexTable].gameObject.SetActive(true);
		}

		// Clears every upgrade highlight before the one for typeProduct is set below.
		for (int i = 0; i < TableController.table.upGradeProduct.Count; i++)
		{
			TableController.table.upGradeProduct[i].transform.GetChild(0).gameObject.SetActive(false);
		}

		// On every choice button, child 0 goes off and child 1 on. The next lines reverse this for
		// typeProduct only, so that button alone has child 0 active.
		for (int i = 0; i < TableController.table.btnChoice.Count; i++)
		{
			TableController.table.btnChoice[i].transform.GetChild(0).gameObject.SetActive(false);
			TableController.table.btnChoice[i].transform.GetChild(1).gameObject.SetActive(true);
		}
		TableController.table.btnChoice[typeProduct].transform.GetChild(1).gameObject.SetActive(false);
		TableController.table.btnChoice[typeProduct].transform.GetChild(0).gameObject.SetActive(true);
		TableController.table.upGradeProduct[typeProduct].transform.GetChild(0).gameObject.SetActive(true);

		// This is the same set as the first branch above (remainder 0 or 1 modulo 4). These types
		// get input icon child 0.
		if (typeProduct != 3 && typeProduct != 2 && typeProduct != 6 && typeProduct != 7
			&& typeProduct != 10 && typeProduct != 11 && typeProduct != 14 && typeProduct != 15
			&& typeProduct != 18 && typeProduct != 19 && typeProduct != 22 && typeProduct != 23)
		{
			for (int k = 0; k < TableController.table.showProductInput[indexTable].transform.childCount; k++)
			{
				TableController.table.showProductInput[indexTable].transform.GetChild(k).gameObject.SetActive(false);
			}
			TableController.table.showProductInput[indexTable].transform.GetChild(0).gameObject.SetActive(true);
		}

		TableController.table.txtTableProduct[indexTable].gameObject.SetActive(true);
	}

	/// <summary>
	/// Picks, per type, which items to spawn this frame. Each Inss call only advances its own timer
	/// and spawns when the timer expires. Base types (remainder 0 or 1) need tableProduct stock:
	/// they spawn a Stone on path 1, and their own item on path 2, or on path 3 when
	/// isCheckOutProduct is set. Remainder-2 types spawn the 4k item on path 1 and their own item
	/// on path 2. Remainder-3 types need both stocks and spawn both base items on path 1.
	/// </summary>
	public virtual void ShowProduct_p1()
	{
		switch (typeProduct)
		{

			// Only type 0 is also gated on tutorial step 3 here. InssLoaf repeats that check, so
			// before step 3 a type 2 table spawns only croissants, and a type 3 table spawns
			// baguettes and doughnuts.
			case 0:
				if (Tutorial1.tutorial.tuto >= 3)
				{
					if (TableController._table.tableProduct[indexTable] > 0)
					{
						InssFlour();

						if (!isCheckOutProduct)
						{
							InssLoaf(2);
						}
						else
						{
							InssLoaf(3);
						}
					}
				}

				break;
			// Same pattern as type 0, without the tutorial gate: Stone in, Baguette out on path 2
			// or 3.
			case 1:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssBaguette(2);
					}
					else
					{
						InssBaguette(3);
					}
				}
				break;
			// Loaf comes in on path 1 as this table's input and Croissant leaves on path 2. Only
			// tableProduct is checked for this type.
			case 2:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssLoaf(1);
					InssCroissant(2);
				}
				break;
			// Both stocks must be positive. If either is zero, all three spawns stop, including
			// the timers' countdown.
			case 3:
				if (TableController._table.tableProduct[indexTable] > 0 && TableController._table.tableProduct2[indexTable] > 0)
				{
					InssLoaf(1);
					InssBaguette(1);
					InssDoughnut(2);
				}
				break;
			// Types 4 to 7 repeat the 0 to 3 pattern: Biscuit and Biscotti are the bases, Brownie
			// is made from Biscuit, and Macaroon from both.
			case 4:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssBiscuit(2);
					}
					else
					{
						InssBiscuit(3);
					}
				}
				break;
			case 5:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssBiscotti(2);
					}
					else
					{
						InssBiscotti(3);
					}
				}
				break;
			case 6:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssBiscuit(1);
					InssBrownie(2);
				}
				break;
			case 7:
				if (TableController._table.tableProduct[indexTable] > 0 && TableController._table.tableProduct2[indexTable] > 0)
				{
					InssBiscuit(1);
					InssBiscotti(1);
					InssMacaroon(2);
				}
				break;
			// Types 8 to 11 follow the same pattern: Muffin and Scone bases, Waffle from Muffin,
			// Pancake from both.
			case 8:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssMuffin(2);
					}
					else
					{
						InssMuffin(3);
					}
				}
				break;
			case 9:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();
					if (!isCheckOutProduct)
					{
						InssScone(2);
					}
					else
					{
						InssScone(3);
					}
				}
				break;
			case 10:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssMuffin(1);
					InssWaffle(2);
				}
				break;
			case 11:
				if (TableController._table.tableProduct[indexTable] > 0 && TableController._table.tableProduct2[indexTable] > 0)
				{
					InssMuffin(1);
					InssScone(1);
					InssPancake(2);
				}
				break;
			// Types 12 to 15 follow the same pattern: Mousse and Custard bases, Pudding from
			// Mousse, CreamPuff from both.
			case 12:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssMousse(2);
					}
					else
					{
						InssMousse(3);
					}
				}
				break;
			case 13:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssCustard(2);
					}
					else
					{
						InssCustard(3);
					}
				}
				break;
			case 14:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssMousse(1);
					InssPudding(2);
				}
				break;
			case 15:
				if (TableController._table.tableProduct[indexTable] > 0 && TableController._table.tableProduct2[indexTable] > 0)
				{
					InssMousse(1);
					InssCustard(1);
					InssCreamPuff(2);
				}
				break;
			// Types 16 to 19 follow the same pattern: Cheesecake and FruitTart bases, ApplePie
			// from Cheesecake, Pasty from both.
			case 16:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssCheeseCake(2);
					}
					else
					{
						InssCheeseCake(3);
					}
				}
				break;
			case 17:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssFruitTart(2);
					}
					else
					{
						InssFruitTart(3);
					}
				}
				break;
			case 18:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssCheeseCake(1);
					InssApplePie(2);
				}
				break;
			case 19:
				if (TableController._table.tableProduct[indexTable] > 0 && TableController._table.tableProduct2[indexTable] > 0)
				{
					InssCheeseCake(1);
					InssFruitTart(1);
					InssPasty(2);
				}
				break;
			// Types 20 to 23 follow the same pattern: Souffle and Chiffon bases, Fraisier from
			// Souffle, Gateau from both.
			case 20:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssSouffle(2);
					}
					else
					{
						InssSouffle(3);
					}
				}
				break;
			case 21:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssFlour();

					if (!isCheckOutProduct)
					{
						InssChiffon(2);
					}
					else
					{
						InssChiffon(3);
					}
				}
				break;
			case 22:
				if (TableController._table.tableProduct[indexTable] > 0)
				{
					InssSouffle(1);
					InssFraisier(2);
				}
				break;
			case 23:
				if (TableController._table.tableProduct[indexTable] > 0 && TableController._table.tableProduct2[indexTable] > 0)
				{
					InssSouffle(1);
					InssChiffon(1);
					InssGateau(2);
				}
				break;
		}
	}

	//********************************************   INSTANTIATE PRODUCT

	public void InssFlour()
	{
		// Counts down timeFlour on each frame this is called. When it expires, one Stone spawns on
		// path 1 at (x − 1.1, y + 0.3) and the timer restarts at 0.3 s. A frame longer than the
		// remaining time still yields a single spawn.
		if (timeFlour > 0)
		{
			timeFlour -= Time.deltaTime;
		}
		else
		{
			InstancePathProduct("Stone", new Vector3(transform.position.x - 1.1f, transform.position.y + 0.3f, 0), 1);

			timeFlour = 0.3f;
		}
	}
	/// <summary>
	/// Also gated on tutorial step 3. Path 1 starts at the left input spot (x − 1.1, y + 0.3) used
	/// by tables that consume Loaf. Paths 2 and 3 start below the table (y − 0.2) and differ only
	/// in the path number handed to the Stone. A pathMove outside 1 to 3 spawns nothing but still
	/// restarts the timer.
	/// </summary>
	public void InssLoaf(int pathMove)
	{
		if (Tutorial1.tutorial.tuto >= 3)
		{
			if (timeLoaf > 0)
			{
				timeLoaf -= Time.deltaTime;
			}
			else
			{
				switch (pathMove)
				{
					case 1:
						InstancePathProduct("Loaf", new Vector3(transform.position.x - 1.1f, transform.position.y + 0.3f, 0), 1);
						break;
					case 2:
						InstancePathProduct("Loaf", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
						break;
					case 3:
						InstancePathProduct("Loaf", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
						break;
				}
				timeLoaf = 0.3f;
			}

		}
	}

	/// <summary>
	/// Same layout as InssLoaf, without the tutorial gate. Its path 1 start is x − 0.8, so on a
	/// remainder-3 table the two inputs begin at different spots.
	/// </summary>
	public void InssBaguette(int pathMove)
	{
		if (timeBaguette > 0)
		{
			timeBaguette -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Baguette", new Vector3(transform.position.x - 0.8f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Baguette", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Baguette", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}

			timeBaguette = 0.3f;
		}
	}

	/// <summary>
	/// Output item. pathMove 2 spawns on path 2 and pathMove 4 on path 3, both below the table. Any
	/// other value spawns nothing but still restarts timeCroissant.
	/// </summary>
	public void InssCroissant(int pathMove)
	{
		if (timeCroissant > 0)
		{
			timeCroissant -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Croissant", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Croissant", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}

			timeCroissant = 0.3f;
		}
	}

	/// <summary>
	/// Same 2 → path 2 and 4 → path 3 mapping as InssCroissant, driven by timeDoughnut.
	/// </summary>
	public void InssDoughnut(int pathMove)
	{
		if (timeDoughnut > 0)
		{
			timeDoughnut -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Doughnut", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Doughnut", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}

			timeDoughnut = 0.3f;
		}
	}

	/// <summary>
	/// Three-path layout like InssLoaf, without the tutorial gate. The path 1 start is x − 1.1,
	/// like the other 4k base items.
	/// </summary>
	public void InssBiscuit(int pathMove)
	{
		if (timeBiscuit > 0)
		{
			timeBiscuit -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Biscuit", new Vector3(transform.position.x - 1.1f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Biscuit", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Biscuit", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeBiscuit = 0.3f;
		}
	}

	/// <summary>
	/// 4k+1 base item. Its path 1 start is x − 0.8, matching Baguette.
	/// </summary>
	public void InssBiscotti(int pathMove)
	{
		if (timeBiscotti > 0)
		{
			timeBiscotti -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Biscotti", new Vector3(transform.position.x - 0.8f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Biscotti", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Biscotti", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeBiscotti = 0.3f;
		}
	}
	/// <summary>
	/// Output of type 6. The mapping is 2 → path 2 and 4 → path 3.
	/// </summary>
	public void InssBrownie(int pathMove)
	{
		if (timeBrownie > 0)
		{
			timeBrownie -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Brownie", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Brownie", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeBrownie = 0.3f;
		}
	}
	/// <summary>
	/// Output of type 7, with the same mapping as InssBrownie on its own timer.
	/// </summary>
	public void InssMacaroon(int pathMove)
	{
		if (timeMacaroon > 0)
		{
			timeMacaroon -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Macaroon", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Macaroon", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeMacaroon = 0.3f;
		}
	}

	/// <summary>
	/// 4k base item for group 8 to 11. Path 1 starts at x − 1.1 and is used when a type 10 or 11
	/// table consumes it.
	/// </summary>
	public void InssMuffin(int pathMove)
	{
		if (timeMuffin > 0)
		{
			timeMuffin -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Muffin", new Vector3(transform.position.x - 1.1f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Muffin", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Muffin", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeMuffin = 0.3f;

		}
	}

	/// <summary>
	/// 4k+1 base item for group 8 to 11. Path 1 starts at x − 0.8 for type 11 tables.
	/// </summary>
	public void InssScone(int pathMove)
	{
		if (timeScone > 0)
		{
			timeScone -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Scone", new Vector3(transform.position.x - 0.8f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Scone", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Scone", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeScone = 0.3f;
		}
	}

	/// <summary>
	/// Output of type 10. The mapping is 2 → path 2 and 4 → path 3.
	/// </summary>
	public void InssWaffle(int pathMove)
	{
		if (timeWaffle > 0)
		{
			timeWaffle -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Waffle", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Waffle", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeWaffle = 0.3f;
		}
	}

	/// <summary>
	/// Output of type 11, with the same mapping on timePancake.
	/// </summary>
	public void InssPancake(int pathMove)
	{
		if (timePancake > 0)
		{
			timePancake -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Pancake", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Pancake", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timePancake = 0.3f;
		}
	}

	/// <summary>
	/// 4k base item for group 12 to 15, laid out like InssMuffin.
	/// </summary>
	public void InssMousse(int pathMove)
	{
		if (timeMousse > 0)
		{
			timeMousse -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Mousse", new Vector3(transform.position.x - 1.1f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Mousse", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Mousse", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeMousse = 0.3f;
		}
	}

	/// <summary>
	/// 4k+1 base item for group 12 to 15. Path 1 starts at x − 0.8.
	/// </summary>
	public void InssCustard(int pathMove)
	{
		if (timeCustard > 0)
		{
			timeCustard -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Custard", new Vector3(transform.position.x - 0.8f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Custard", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Custard", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeCustard = 0.3f;
		}
	}
	/// <summary>
	/// Output of type 14. The mapping is 2 → path 2 and 4 → path 3.
	/// </summary>
	public void InssPudding(int pathMove)
	{
		if (timePudding > 0)
		{
			timePudding -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Pudding", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Pudding", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timePudding = 0.3f;
		}
	}

	/// <summary>
	/// Output of type 15. The pool tag "CreamPuff" must match the pooled objects exactly.
	/// </summary>
	public void InssCreamPuff(int pathMove)
	{
		if (timeCreamPuff > 0)
		{
			timeCreamPuff -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("CreamPuff", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("CreamPuff", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeCreamPuff = 0.3f;
		}
	}

	/// <summary>
	/// 4k base item for group 16 to 19. It uses the timeChesseCake field and the pool tag
	/// "Cheesecake".
	/// </summary>
	public void InssCheeseCake(int pathMove)
	{
		if (timeChesseCake > 0)
		{
			timeChesseCake -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Cheesecake", new Vector3(transform.position.x - 1.1f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Cheesecake", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Cheesecake", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeChesseCake = 0.3f;
		}
	}
	/// <summary>
	/// 4k+1 base item for group 16 to 19. Path 1 starts at x − 0.8.
	/// </summary>
	public void InssFruitTart(int pathMove)
	{
		if (timeFruitTart > 0)
		{
			timeFruitTart -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("FruitTart", new Vector3(transform.position.x - 0.8f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("FruitTart", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("FruitTart", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeFruitTart = 0.3f;
		}
	}
	/// <summary>
	/// Output of type 18. The mapping is 2 → path 2 and 4 → path 3.
	/// </summary>
	public void InssApplePie(int pathMove)
	{
		if (timeApplePie > 0)
		{
			timeApplePie -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("ApplePie", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("ApplePie", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeApplePie = 0.3f;
		}
	}

	/// <summary>
	/// Output of type 19, with the same mapping on timePasty.
	/// </summary>
	public void InssPasty(int pathMove)
	{
		if (timePasty > 0)
		{
			timePasty -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Pasty", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Pasty", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timePasty = 0.3f;
		}
	}

	/// <summary>
	/// 4k base item for group 20 to 23. Path 1 starts at x − 1.1.
	/// </summary>
	public void InssSouffle(int pathMove)
	{
		if (timeSouffle > 0)
		{
			timeSouffle -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Souffle", new Vector3(transform.position.x - 1.1f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Souffle", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Souffle", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeSouffle = 0.3f;
		}
	}

	/// <summary>
	/// 4k+1 base item for group 20 to 23. Path 1 starts at x − 0.8.
	/// </summary>
	public void InssChiffon(int pathMove)
	{
		if (timeChiffon > 0)
		{
			timeChiffon -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 1:
					InstancePathProduct("Chiffon", new Vector3(transform.position.x - 0.8f, transform.position.y + 0.3f, 0), 1);
					break;
				case 2:
					InstancePathProduct("Chiffon", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 3:
					InstancePathProduct("Chiffon", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeChiffon = 0.3f;
		}
	}

	/// <summary>
	/// Output of type 22. The mapping is 2 → path 2 and 4 → path 3.
	/// </summary>
	public void InssFraisier(int pathMove)
	{
		if (timeFraisier > 0)
		{
			timeFraisier -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Fraisier", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Fraisier", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeFraisier = 0.3f;
		}
	}

	/// <summary>
	/// Output of type 23, with the same mapping on timeGateau.
	/// </summary>
	public void InssGateau(int pathMove)
	{
		if (timeGateau > 0)
		{
			timeGateau -= Time.deltaTime;
		}
		else
		{
			switch (pathMove)
			{
				case 2:
					InstancePathProduct("Gateau", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 2);
					break;
				case 4:
					InstancePathProduct("Gateau", new Vector3(transform.position.x, transform.position.y - 0.2f, 0), 3);
					break;
			}
			timeGateau = 0.3f;
		}
	}
	/// <summary>
	/// Takes an object from the shared pool by tag, places it and activates it, then tells its
	/// Stone component which table spawned it and which path to follow. The position is set before
	/// SetActive, so code that runs on activation already sees the spawn point. The pool must
	/// return an object carrying a Stone component, or the lines after the call throw.
	/// </summary>
	public void InstancePathProduct(string tag, Vector3 pos, int path)
	{
		var pd = ObjectPooler.sharedInstance.GetPooledObject(tag, null);

		pd.transform.position = pos;
		pd.SetActive(true);
		pd.GetComponent<Stone>().stoneIns = gameObject;
		pd.GetComponent<Stone>().pathMove = path;
	}

	/// <summary>
	/// Runs one conversion step every timeLoad seconds once the tutorial reaches step 3. One-input
	/// types take up to tableConvert units from tableProduct. Two-input types take up to
	/// tableConvert matched pairs, limited by the smaller stock. Each unit taken adds
	/// numberConvertProduct[type] times the boosted price to tableGold, except on a forwarding
	/// one-input table, where the price factor is left out.
	/// </summary>
	public virtual void Production()
	{
		if (Tutorial1.tutorial.tuto >= 3)
		{
			if (timeLoad > 0)
			{
				timeLoad -= Time.deltaTime;
			}
			else
			{
				// Remainder 0, 1 or 2 modulo 4: a single stock feeds the conversion.
				if (typeProduct != 3 && typeProduct != 7 && typeProduct != 11 && typeProduct != 15 && typeProduct != 19 && typeProduct != 23)
				{
					if (!isCheckOutProduct)
					{
						// Full step. Example: tableConvert 5, numberConvertProduct 2,
						// sellForProduct 10 and valueProductUpgrades 20 → the stock drops by 5 and
						// tableGold rises by 5 × 2 × (10 + 10 × 20 / 100) = 120.
						if (TableController.table.tableProduct[indexTable] >= TableController.table.tableConvert[indexTable])
						{
							TableController.table.tableProduct[indexTable] -= TableController.table.tableConvert[indexTable];
							TableController.table.tableGold[indexTable] += ((TableController.table.tableConvert[indexTable] * TableController.table.numberConvertProduct[typeProduct]) * (TableController.table.sellForProduct[typeProduct] + (TableController.table.sellForProduct[typeProduct] * valueProductUpgrades[typeProduct]) / 100));
						}
						else if (TableController.table.tableProduct[indexTable] > 0 && TableController.table.tableProduct[indexTable] < TableController.table.tableConvert[indexTable])
						{
							// A remainder below tableConvert is used up in one step. With the
							// numbers above, a stock of 3 adds 3 × 2 × 12 = 72 and leaves 0. A
							// stock of zero matches neither branch.
							TableController.table.tableGold[indexTable] += (TableController.table.tableProduct[indexTable] * TableController.table.numberConvertProduct[typeProduct]) * (TableController.table.sellForProduct[typeProduct] + (TableController.table.sellForProduct[typeProduct] * valueProductUpgrades[typeProduct]) / 100);
							TableController.table.tableProduct[indexTable] -= TableController.table.tableProduct[indexTable];
						}
					}
					else
					{
						// Forwarding table: the same amounts are taken, but tableGold grows by
						// units × numberConvertProduct only. Taking 5 with a factor of 2 adds 10.
						if (TableController.table.tableProduct[indexTable] >= TableController.table.tableConvert[indexTable])
						{
							TableController.table.tableProduct[indexTable] -= TableController.table.tableConvert[indexTable];
							TableController.table.tableGold[indexTable] += (TableController.table.tableConvert[indexTable] * TableController.table.numberConvertProduct[typeProduct]);
						}
						else if (TableController.table.tableProduct[indexTable] > 0 && TableController.table.tableProduct[indexTable] < TableController.table.tableConvert[indexTable])
						{
							TableController.table.tableGold[indexTable] += (TableController.table.tableProduct[indexTable] * TableController.table.numberConvertProduct[typeProduct]);
							TableController.table.tableProduct[indexTable] -= TableController.table.tableProduct[indexTable];
						}
					}
				}
				else if (typeProduct == 3 || typeProduct == 7 || typeProduct == 11 || typeProduct == 15 || typeProduct == 19 || typeProduct == 23)
				{
					// Two-input types never check isCheckOutProduct and always use the priced
					// formula. Nothing happens unless both stocks are positive. The pairs taken
					// equal min(tableProduct, tableProduct2, tableConvert), and both stocks drop
					// by that count.
					if (TableController.table.tableProduct[indexTable] > 0 && TableController.table.tableProduct2[indexTable] > 0)
					{
						if (TableController.table.tableProduct[indexTable] >= TableController.table.tableConvert[indexTable] && TableController.table.tableProduct2[indexTable] >= TableController.table.tableConvert[indexTable])
						{
							TableController.table.tableProduct[indexTable] -= TableController.table.tableConvert[indexTable];
							TableController.table.tableProduct2[indexTable] -= TableController.table.tableConvert[indexTable];
							TableController.table.tableGold[indexTable] += ((TableController.table.tableConvert[indexTable] * TableController.table.numberConvertProduct[typeProduct]) * (TableController.table.sellForProduct[typeProduct] + (TableController.table.sellForProduct[typeProduct] * valueProductUpgrades[typeProduct]) / 100));

						}
						else if (TableController.table.tableProduct[indexTable] >= TableController.table.tableConvert[indexTable] && TableController.table.tableProduct2[indexTable] < TableController.table.tableConvert[indexTable])
						{
							// Second stock short: its whole amount is sold as pairs, and the same
							// count comes off the first stock. Example: convert 5, stocks 8 and 2
							// → 2 pairs sold, and the stocks become 6 and 0.
							TableController.table.tableGold[indexTable] += (TableController.table.tableProduct2[indexTable] * TableController.table.numberConvertProduct[typeProduct]) * (TableController.table.sellForProduct[typeProduct] + (TableController.table.sellForProduct[typeProduct] * valueProductUpgrades[typeProduct]) / 100);
							TableController.table.tableProduct[indexTable] -= TableController.table.tableProduct2[indexTable];
							TableController.table.tableProduct2[indexTable] = 0;
						}
						else if (TableController.table.tableProduct2[indexTable] >= TableController.table.tableConvert[indexTable] && TableController.table.tableProduct[indexTable] < TableController.table.tableConvert[indexTable])
						{
							// Mirror case, first stock short. Example: stocks 1 and 9 with convert
							// 5 → 1 pair sold, and the stocks become 0 and 8.
							TableController.table.tableGold[indexTable] += (TableController.table.tableProduct[indexTable] * TableController.table.numberConvertProduct[typeProduct]) * (TableController.table.sellForProduct[typeProduct] + (TableController.table.sellForProduct[typeProduct] * valueProductUpgrades[typeProduct]) / 100);
							TableController.table.tableProduct2[indexTable] -= TableController.table.tableProduct[indexTable];
							TableController.table.tableProduct[indexTable] = 0;

						}
						else if ((TableController.table.tableProduct[indexTable] < TableController.table.tableConvert[indexTable]) && (TableController.table.tableProduct2[indexTable] < TableController.table.tableConvert[indexTable]))
						{
							// Both stocks short: the smaller one sets the count, and on a tie the
							// else branch runs and leaves both at 0. Example: stocks 3 and 4 with
							// convert 5 → 3 pairs sold, and the stocks become 0 and 1.
							if (TableController.table.tableProduct[indexTable] < TableController.table.tableProduct2[indexTable])
							{
								TableController.table.tableGold[indexTable] += (TableController.table.tableProduct[indexTable] * TableController.table.numberConvertProduct[typeProduct]) * (TableController.table.sellForProduct[typeProduct] + (TableController.table.sellForProduct[typeProduct] * valueProductUpgrades[typeProduct]) / 100);
								TableController.table.tableProduct2[indexTable] -= TableController.table.tableProduct[indexTable];
								TableController.table.tableProduct[indexTable] = 0;

							}
							else
							{
								TableController.table.tableGold[indexTable] += (TableController.table.tableProduct2[indexTable] * TableController.table.numberConvertProduct[typeProduct]) * (TableController.table.sellForProduct[typeProduct] + (TableController.table.sellForProduct[typeProduct] * valueProductUpgrades[typeProduct]) / 100);
								TableController.table.tableProduct[indexTable] -= TableController.table.tableProduct2[indexTable];
								TableController.table.tableProduct2[indexTable] = 0;
							}
						}
					}
				}
				// The timer restarts whether or not anything was converted. Example: wolkingBoost
				// 0.5 gives 1.5 s between steps. A boost of 2 or more leaves timeLoad at or below
				// 0, so a step runs every frame.
				timeLoad = 2f - GameController.gameCtrl.wolkingBoost;
			}
		}
	}

	/// <summary>
	/// Scans GameController's tablesUnlock by position. For base types it sets isCheckOutProduct,
	/// and for two-step types it sets the warning icons, always comparing types from the same group
	/// of four. The groups 0–3, 4–7, 8–11, 12–15, 16–19 and 20–23 use the same logic with the type
	/// numbers shifted by 4. Every case reads tablesUnlock at indexTable, so that slot must exist,
	/// and each scanned object needs a PointTable component.
	/// </summary>
	public virtual void CheckSetOutProduct()
	{
		switch (typeProduct)
		{
			// For a 4k table, the scan runs from indexTable onward, and the first 4k+2 table sets
			// the flag true. If a 4k+3 table comes first, the flag is true when a 4k+2 table lies
			// at or after it, or a 4k+1 table lies anywhere before it. Example: order [0,3] with
			// indexTable 0 ends false, while [1,0,3] with indexTable 1 ends true.
			case 0:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 2)
					{
						isCheckOutProduct = true;
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 3)
						{
							// x starts at the 4k+3 table's own position, so the inner search for
							// 4k+1 runs at least once. Its result stands unless a 4k+2 table turns
							// up later.
							for (int x = GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); x < GameController.gameCtrl.tablesUnlock.Count; x++)
							{

								if (GameController.gameCtrl.tablesUnlock[x].GetComponent<PointTable>().typeProduct == 2)
								{
									isCheckOutProduct = true;
									break;
								}
								else
								{
									// Each pass sets the flag false until a 4k+1 table is found
									// before the 4k+3 slot. The break leaves only this innermost
									// loop.
									for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
									{
										if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 1)
										{
											isCheckOutProduct = true;
											break;
										}
										else
										{
											isCheckOutProduct = false;
										}
									}
								}
							}
							// Ends the outer scan at the first 4k+3 table.
							break;
						}
						else
						{
							// Any other type keeps the flag false and the scan moves on, so a list
							// with no 4k+2 or 4k+3 entry ends false.
							isCheckOutProduct = false;
						}
					}
				}
				// Base tables never show either warning.
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// For a 4k+1 table, only the first later 4k+3 table matters; a 4k+2 table has no
			// effect. The flag is true when a 4k table lies anywhere before that 4k+3 table.
			// Example: [0,1,3] with indexTable 1 → true, while [1,3] with indexTable 0 → false.
			case 1:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 3)
					{
						for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
						{
							if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 0)
							{
								isCheckOutProduct = true;
								break;
							}
							else
							{
								isCheckOutProduct = false;
							}
						}
						break;
					}
					else
					{
						isCheckOutProduct = false;
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// 4k+2 tables never forward. warningLeft is shown unless a 4k table sits in slots 0 to
			// indexTable; the loop turns it on at each non-matching slot and off at the first
			// match. Example: [1,0,2] with indexTable 2 turns it on at slot 0 and off at slot 1.
			case 2:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 0)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 0)
						{
							GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// Same left-warning rule with type 0. In addition, warningRight is shown unless a type
			// 1 table sits at or before indexTable.
			case 3:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 0)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 0)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
					}
				}

				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 1)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 1)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(true);
					}
				}
				break;








			// Same logic as case 0 for group 4–7: type 6 is the direct consumer, 7 the two-input
			// consumer, and 5 its partner.
			case 4:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 6)
					{
						isCheckOutProduct = true;
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 7)
						{
							for (int x = GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); x < GameController.gameCtrl.tablesUnlock.Count; x++)
							{

								if (GameController.gameCtrl.tablesUnlock[x].GetComponent<PointTable>().typeProduct == 6)
								{
									isCheckOutProduct = true;
									break;
								}
								else
								{
									for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
									{
										if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 5)
										{
											isCheckOutProduct = true;
											break;
										}
										else
										{
											isCheckOutProduct = false;
										}
									}
								}
							}
							break;
						}
						else
						{
							isCheckOutProduct = false;
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;
			// Same logic as case 1 for group 4–7. A later type 7 with a type 4 before it sets the
			// flag.
			case 5:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 7)
					{
						for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
						{
							if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 4)
							{
								isCheckOutProduct = true;
								break;
							}
							else
							{
								isCheckOutProduct = false;
							}
						}
						break;
					}
					else
					{
						isCheckOutProduct = false;
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// Same logic as case 2: the left warning depends on a type 4 table at or before this
			// slot.
			case 6:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 4)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 4)
						{
							GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// Same logic as case 3: type 4 drives the left warning and type 5 the right.
			case 7:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 4)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 4)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
					}
				}

				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 5)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 5)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(true);
					}
				}
				break;
			// Same logic as case 0 for group 8–11: consumers 10 and 11, partner 9.
			case 8:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 10)
					{
						isCheckOutProduct = true;
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 11)
						{
							for (int x = GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); x < GameController.gameCtrl.tablesUnlock.Count; x++)
							{

								if (GameController.gameCtrl.tablesUnlock[x].GetComponent<PointTable>().typeProduct == 10)
								{
									isCheckOutProduct = true;
									break;
								}
								else
								{
									for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
									{
										if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 9)
										{
											isCheckOutProduct = true;
											break;
										}
										else
										{
											isCheckOutProduct = false;
										}
									}
								}
							}
							break;
						}
						else
						{
							isCheckOutProduct = false;
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// Same logic as case 1: a later type 11 with a type 8 before it sets the flag.
			case 9:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 11)
					{
						for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
						{
							if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 8)
							{
								isCheckOutProduct = true;
								break;
							}
							else
							{
								isCheckOutProduct = false;
							}
						}
						break;
					}
					else
					{
						isCheckOutProduct = false;
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// Left warning unless a type 8 table sits at or before this slot.
			case 10:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 8)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 8)
						{
							GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// Type 8 drives the left warning and type 9 the right.
			case 11:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 8)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 8)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
					}
				}

				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 9)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 9)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(true);
					}
				}
				break;

			// Same logic as case 0 for group 12–15: consumers 14 and 15, partner 13.
			case 12:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 14)
					{
						isCheckOutProduct = true;
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 15)
						{
							for (int x = GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); x < GameController.gameCtrl.tablesUnlock.Count; x++)
							{

								if (GameController.gameCtrl.tablesUnlock[x].GetComponent<PointTable>().typeProduct == 14)
								{
									isCheckOutProduct = true;
									break;
								}
								else
								{
									for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
									{
										if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 13)
										{
											isCheckOutProduct = true;
											break;
										}
										else
										{
											isCheckOutProduct = false;
										}
									}
								}
							}
							break;
						}
						else
						{
							isCheckOutProduct = false;
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// A later type 15 with a type 12 before it sets the flag.
			case 13:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 15)
					{
						for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
						{
							if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 12)
							{
								isCheckOutProduct = true;
								break;
							}
							else
							{
								isCheckOutProduct = false;
							}
						}
						break;
					}
					else
					{
						isCheckOutProduct = false;
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// Left warning unless a type 12 table sits at or before this slot.
			case 14:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 12)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 12)
						{
							GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// Type 12 drives the left warning and type 13 the right.
			case 15:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 12)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 12)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
					}
				}

				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 13)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 13)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(true);
					}
				}
				break;
			// Same logic as case 0 for group 16–19: consumers 18 and 19, partner 17.
			case 16:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 18)
					{
						isCheckOutProduct = true;
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 19)
						{
							for (int x = GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); x < GameController.gameCtrl.tablesUnlock.Count; x++)
							{

								if (GameController.gameCtrl.tablesUnlock[x].GetComponent<PointTable>().typeProduct == 18)
								{
									isCheckOutProduct = true;
									break;
								}
								else
								{
									for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
									{
										if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 17)
										{
											isCheckOutProduct = true;
											break;
										}
										else
										{
											isCheckOutProduct = false;
										}
									}
								}
							}
							break;
						}
						else
						{
							isCheckOutProduct = false;
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// A later type 19 with a type 16 before it sets the flag.
			case 17:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 19)
					{
						for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
						{
							if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 16)
							{
								isCheckOutProduct = true;
								break;
							}
							else
							{
								isCheckOutProduct = false;
							}
						}
						break;
					}
					else
					{
						isCheckOutProduct = false;
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// Left warning unless a type 16 table sits at or before this slot.
			case 18:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 16)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 16)
						{
							GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// Type 16 drives the left warning and type 17 the right.
			case 19:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 16)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 16)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
					}
				}

				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 17)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 17)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(true);
					}
				}
				break;
			// Same logic as case 0 for group 20–23: consumers 22 and 23, partner 21.
			case 20:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 22)
					{
						isCheckOutProduct = true;
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 23)
						{
							for (int x = GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); x < GameController.gameCtrl.tablesUnlock.Count; x++)
							{

								if (GameController.gameCtrl.tablesUnlock[x].GetComponent<PointTable>().typeProduct == 22)
								{
									isCheckOutProduct = true;
									break;
								}
								else
								{
									for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
									{
										if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 21)
										{
											isCheckOutProduct = true;
											break;
										}
										else
										{
											isCheckOutProduct = false;
										}
									}
								}
							}
							break;
						}
						else
						{
							isCheckOutProduct = false;
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// A later type 23 with a type 20 before it sets the flag.
			case 21:
				for (int i = indexTable; i < GameController.gameCtrl.tablesUnlock.Count; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 23)
					{
						for (int j = 0; j < GameController.gameCtrl.tablesUnlock.IndexOf(GameController.gameCtrl.tablesUnlock[i]); j++)
						{
							if (GameController.gameCtrl.tablesUnlock[j].GetComponent<PointTable>().typeProduct == 20)
							{
								isCheckOutProduct = true;
								break;
							}
							else
							{
								isCheckOutProduct = false;
							}
						}
						break;
					}
					else
					{
						isCheckOutProduct = false;
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
				break;

			// Left warning unless a type 20 table sits at or before this slot.
			case 22:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 20)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else
					{
						if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 20)
						{
							GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
						}
					}
				}
				GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);

				break;

			// Type 20 drives the left warning and type 21 the right.
			case 23:
				isCheckOutProduct = false;
				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 20)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 20)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningLeft.SetActive(true);
					}
				}

				for (int i = 0; i <= indexTable; i++)
				{
					if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct == 21)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(false);
						break;
					}
					else if (GameController.gameCtrl.tablesUnlock[i].GetComponent<PointTable>().typeProduct != 21)
					{
						GameController.gameCtrl.tablesUnlock[indexTable].GetComponent<PointTable>().warningRight.SetActive(true);
					}
				}
				break;
		}

	}

	/// <summary>
	/// Waits 0.6 s, then appends this table's waypoints, even before odd, to each character's list.
	/// Tables whose coroutines finish earlier therefore contribute earlier entries.
	/// </summary>
	IEnumerator DellayAddPoint()
	{
		yield return new WaitForSeconds(0.6f);
		BackGroundController.backGr.ch1TranPaths.Add(evenPointChar1);
		BackGroundController.backGr.ch1TranPaths.Add(oddPointChar1);
		BackGroundController.backGr.ch2TranPaths.Add(evenPointChar2);
		BackGroundController.backGr.ch2TranPaths.Add(oddPointChar2);
	}

	/// <summary>
	/// Writes outProduct into tableGold at slot index, not indexTable. The two refer to this table
	/// only when index holds its position.
	/// </summary>
	public virtual void UpgradesTableChar2()
	{
		TableController._table.tableGold[index] = outProduct;
	}

	/// <summary>
	/// Writes inProduct into tableProduct at slot index, overwriting that stock outright.
	/// </summary>
	public virtual void UpgradesTableChar1()
	{
		TableController._table.tableProduct[index] = inProduct;
	}

	/// <summary>
	/// Writes inProduct2 into tableProduct2 at slot index, the second stock used by two-input
	/// types.
	/// </summary>
	public virtual void UpgradesTableProduct2()
	{
		TableController._table.tableProduct2[index] = inProduct2;
	}

 
	
}
