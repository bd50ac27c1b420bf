/*
 * Handles the upgrade panel for one production table. The four step buttons pick how many levels a
 * purchase covers (1, 10, 50 or countLevel) by setting indexUpgrades. ShowIndexWorkStation
 * previews the needs, produces and power rates for that step, and IndexCount applies the step to
 * the stored per-table arrays and redraws the same six texts. Rate math uses 1.07 raised to the
 * step size, times the product of the upLevel10 to upLevel800 factors, and power totals are needs
 * divided by 60, turning a per-minute rate into a per-second one. While the production dialog is
 * open, the step buttons also pass a per-table base cost to CheckAllUpgrades, and TableConvert
 * stores a twentieth of a table's needs.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TableController : MonoBehaviour
{
	//index Show Panel Number
	public void ShowIndexWorkStation(int index)
	{
		// Nothing is stored here: each branch matches one step size in indexUpgrades and shows the
		// current rate beside the gain that step would add. The gain is original × 1.07^steps ×
		// every upLevel factor − original, so needs of 100/min with all upLevel factors at 1 show
		// +7/min in this x1 branch. A value of indexUpgrades outside 1 to 4 changes no text and
		// only reaches CheckIndexHard.
		if (indexUpgrades == 1) {
			// The total lines show the stored values as they are, so only the Plus lines depend on
			// which step is selected.
			txtTotalNeeds.text = Utilities.ConvertCash (originalNeeds [index]) + "/min";
            txtNeedsPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * 1.07f * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalNeeds[index]) + "/min";
            txtTotalProduces.text = Utilities.ConvertCash (originalProduces [index]) + "/min";
            txtProducesPlus.text = "+" + Utilities.ConvertCash(originalProduces[index] * 1.07f * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalProduces[index]) + "/min";
            // The power total is the needs rate over 60, so 600/min of needs shows as 10/s.
            txtTotalPower.text = Utilities.ConvertCash (originalNeeds [index] / 60) + "/s";
            // The power gain scales needs by the step factor, converts it to per second, then
            // subtracts the stored originalPower[index]. When originalPower holds needs / 60, as
            // IndexCount keeps it, this equals the needs gain divided by 60.
            txtPowerPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * 1.07f * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 / 60 - originalPower[index]) + "/s";
        }
        if(indexUpgrades == 2) {
			txtTotalNeeds.text = Utilities.ConvertCash (originalNeeds [index]) + "/min";
            // Ten levels at 7% compound: 1.07^10 is about 1.967, so 100/min of needs with unit
            // upLevel factors previews about +96.7/min. System.Math.Pow returns a double, so this
            // product is computed in double precision.
            txtNeedsPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * System.Math.Pow(1.07f, 10) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalNeeds[index]) + "/min";
            txtTotalProduces.text = Utilities.ConvertCash (originalProduces [index]) + "/min";
            txtProducesPlus.text = "+" + Utilities.ConvertCash(originalProduces[index] * System.Math.Pow(1.07f, 10) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalProduces[index]) + "/min";
            txtTotalPower.text = Utilities.ConvertCash (originalNeeds [index] / 60) + "/s";
            txtPowerPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * System.Math.Pow(1.07f, 10) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 / 60 - originalPower[index]) + "/s";
        }
        if(indexUpgrades == 3) {
            txtTotalNeeds.text = Utilities.ConvertCash(originalNeeds[index]) + "/min";
            // Fifty levels: 1.07^50 is about 29.46, so 100/min previews roughly +2846/min before
            // the upLevel factors are applied.
            txtNeedsPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * System.Math.Pow(1.07f, 50) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalNeeds[index]) + "/min";
            txtTotalProduces.text = Utilities.ConvertCash(originalProduces[index]) + "/min";
            txtProducesPlus.text = "+" + Utilities.ConvertCash(originalProduces[index] * System.Math.Pow(1.07f, 50) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalProduces[index]) + "/min";
            txtTotalPower.text = Utilities.ConvertCash(originalNeeds[index] / 60) + "/s";
            txtPowerPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * System.Math.Pow(1.07f, 50) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 / 60 - originalPower[index]) + "/s";
        }
        // The max step uses countLevel as the exponent. With countLevel at 0 the 1.07 term becomes
        // 1, and only the upLevel factors are left to make the gain.
        if (indexUpgrades == 4)
        {
            txtTotalNeeds.text = Utilities.ConvertCash(originalNeeds[index]) + "/min";
            txtNeedsPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * System.Math.Pow(1.07f, countLevel) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalNeeds[index]) + "/min";
            txtTotalProduces.text = Utilities.ConvertCash(originalProduces[index]) + "/min";
            txtProducesPlus.text = "+" + Utilities.ConvertCash(originalProduces[index] * System.Math.Pow(1.07f, countLevel) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 - originalProduces[index]) + "/min";
            txtTotalPower.text = Utilities.ConvertCash(originalNeeds[index] / 60) + "/s";
            txtPowerPlus.text = "+" + Utilities.ConvertCash(originalNeeds[index] * System.Math.Pow(1.07f, countLevel) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800 / 60 - originalPower[index]) + "/s";

        }
        // Called after the texts are written, for every indexUpgrades value, including values that
        // no branch above matched.
        CheckIndexHard();
	}

    //tính số lượng bạn muốn để mua (1,10,50,cho đến tối đa thì mua được)
    public void IndexCount(int number)
	{
		// Unlike ShowIndexWorkStation, this writes back into the per-table arrays, so each call
		// compounds. Running it twice at x1 raises needs by 1.07 twice: 100 → 107 → 114.49 with
		// unit upLevel factors. The branches are separate ifs rather than else-ifs, but
		// indexUpgrades is not changed inside them, so at most one branch runs.
		if (indexUpgrades == 1) {
			// New needs = old × 1.07 × all upLevel factors. The next line then measures one more
			// step from this new value using 1.07 alone, without the upLevel factors: 107 × 1.07 −
			// 107 = 7.49.
			originalNeeds [number] = originalNeeds [number] * 1.07f * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgrateNeeds [number] = originalNeeds [number] * 1.07f - originalNeeds [number];

			originalProduces [number] = originalProduces [number] * 1.07f * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgradeProduces [number] = originalProduces [number] * 1.07f - originalProduces [number];

			// Power is rederived from the updated needs instead of being scaled separately, so it
			// stays equal to needs / 60 after every purchase.
			originalPower [number] = originalNeeds [number] / 60;
			plusUpgradePower [number] = originalNeeds [number] * 1.07f / 60 - originalPower [number];

			// These texts read the stored arrays, so they show the value after the purchase and
			// the gain for one more step of the same size.
			txtTotalNeeds.text = Utilities.ConvertCash (originalNeeds [number]) + "/min";
			txtNeedsPlus.text = "+" + Utilities.ConvertCash (plusUpgrateNeeds [number]) + "/min";

			txtTotalProduces.text = Utilities.ConvertCash (originalProduces [number]) + "/min";
			txtProducesPlus.text = "+" + Utilities.ConvertCash (plusUpgradeProduces [number]) + "/min";

			txtTotalPower.text = Utilities.ConvertCash (originalPower [number]) + "/s";
			txtPowerPlus.text = "+" + Utilities.ConvertCash (plusUpgradePower [number]) + "/s";
		} if (indexUpgrades == 2) {
			// Same pattern as the x1 branch, with 1.07^10 (about 1.967) as the step factor for
			// both the stored value and the next-step gain.
			originalNeeds [number] = originalNeeds [number] * System.Math.Pow(1.07f, 10) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgrateNeeds [number] = originalNeeds [number] * System.Math.Pow(1.07f, 10) - originalNeeds [number];

			originalProduces [number] = originalProduces [number] * System.Math.Pow(1.07f, 10) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgradeProduces [number] = originalProduces [number] * System.Math.Pow(1.07f, 10) - originalProduces [number];

			originalPower [number] = originalNeeds [number] / 60;
			plusUpgradePower [number] = originalNeeds [number] * System.Math.Pow(1.07f, 10) / 60 - originalPower [number];

			txtTotalNeeds.text = Utilities.ConvertCash (originalNeeds [number]) + "/min";
			txtNeedsPlus.text = "+" + Utilities.ConvertCash (plusUpgrateNeeds [number]) + "/min";

			txtTotalProduces.text = Utilities.ConvertCash (originalProduces [number]) + "/min";
			txtProducesPlus.text = "+" + Utilities.ConvertCash (plusUpgradeProduces [number]) + "/min";

			txtTotalPower.text = Utilities.ConvertCash (originalPower [number]) + "/s";
			txtPowerPlus.text = "+" + Utilities.ConvertCash (plusUpgradePower [number]) + "/s";
		} if (indexUpgrades == 3) {
			// Same pattern with 1.07^50, about 29.46. From 100/min with unit upLevel factors,
			// needs becomes about 2946/min, and the next-step gain is about 2946 × 28.46, close to
			// 83,800/min.
			originalNeeds [number] = originalNeeds [number] * System.Math.Pow(1.07f, 50) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgrateNeeds [number] = originalNeeds [number] * System.Math.Pow(1.07f, 50) - originalNeeds [number];

			originalProduces [number] = originalProduces [number] * System.Math.Pow(1.07f, 50) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgradeProduces [number] = originalProduces [number] * System.Math.Pow(1.07f, 50) - originalProduces [number];

			originalPower [number] = originalNeeds [number] / 60;
			plusUpgradePower [number] = originalNeeds [number] * System.Math.Pow(1.07f, 50) / 60 - originalPower [number];

			txtTotalNeeds.text = Utilities.ConvertCash (originalNeeds [number]) + "/min";
			txtNeedsPlus.text = "+" + Utilities.ConvertCash (plusUpgrateNeeds [number]) + "/min";

			txtTotalProduces.text = Utilities.ConvertCash (originalProduces [number]) + "/min";
			txtProducesPlus.text = "+" + Utilities.ConvertCash (plusUpgradeProduces [number]) + "/min";

			txtTotalPower.text = Utilities.ConvertCash (originalPower [number]) + "/s";
			txtPowerPlus.text = "+" + Utilities.ConvertCash (plusUpgradePower [number]) + "/s";
        } 
		// countLevel is the exponent here. The plus arrays are filled as in the other branches,
		// but the gain texts below recompute the same expressions directly instead of reading
		// those arrays.
		if (indexUpgrades == 4) {
			originalNeeds [number] = originalNeeds [number] * System.Math.Pow(1.07f, countLevel) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgrateNeeds [number] = originalNeeds [number] * System.Math.Pow (1.07f, countLevel) - originalNeeds [number];

			originalProduces [number] = originalProduces [number] * System.Math.Pow (1.07f, countLevel) * upLevel10 * upLevel25 * upLevel50 * upLevel100 * upLevel150 * upLevel200 * upLevel250 * upLevel300 * upLevel350 * upLevel400 * upLevel450 * upLevel500 * upLevel550 * upLevel600 * upLevel650 * upLevel700 * upLevel750 * upLevel800;
			plusUpgradeProduces [number] = originalProduces [number] * System.Math.Pow (1.07f, countLevel) - originalProduces [number];

			originalPower [number] = originalNeeds [number] / 60;
			plusUpgradePower [number] = originalNeeds [number] * System.Math.Pow (1.07f, countLevel) / 60 - originalPower [number];

			// These gains are taken from the needs, produces and power that were just updated, so
			// they describe one more countLevel step beyond the purchase just made.
			txtNeedsPlus.text = "+" + Utilities.ConvertCash (originalNeeds [number] * System.Math.Pow (1.07f, countLevel) - originalNeeds [number]) + "/min";
			txtProducesPlus.text = "+" + Utilities.ConvertCash (originalProduces [number] * System.Math.Pow (1.07f, countLevel) - originalProduces [number]) + "/min";
			txtPowerPlus.text = "+" + Utilities.ConvertCash (originalNeeds [number] * System.Math.Pow (1.07f, countLevel) / 60 - originalPower [number]) + "/s";


			// Totals are written after the gains here, the reverse of the other branches. Both
			// read the same updated arrays, so the order does not change what is shown.
			txtTotalNeeds.text = Utilities.ConvertCash (originalNeeds [number]) + "/min";
			txtTotalProduces.text = Utilities.ConvertCash (originalProduces [number]) + "/min";
			txtTotalPower.text = Utilities.ConvertCash (originalPower [number]) + "/s";
		}
        // Runs for every indexUpgrades value, after any array update and text refresh above.
        CheckIndexHard();
    }

	/// <summary>
	/// Stores one twentieth of the selected table's needs in tableConvert at the same index; needs
	/// of 400 give 20.
	/// </summary>
	public void TableConvert()
	{
		// Every case repeats tableConvert[k] = originalNeeds[k] / 20 with its own k. The switch
		// therefore limits the write to tables 0 to 24, and any other chkTableUpgrades leaves
		// tableConvert unchanged.
		switch (chkTableUpgrades) {
		case 0:
			tableConvert [0] = originalNeeds [0] / 20;
			break;
		case 1:
			tableConvert [1] = originalNeeds [1] / 20;
			break;
		case 2:
			tableConvert [2] = originalNeeds [2] / 20;
			break;
		case 3:
			tableConvert [3] = originalNeeds [3] / 20;
			break;
		case 4:
			tableConvert [4] = originalNeeds [4] / 20;
			break;
		case 5:
			tableConvert [5] = originalNeeds [5] / 20;
			break;
		case 6:
			tableConvert [6] = originalNeeds [6] / 20;
			break;
		case 7:
			tableConvert [7] = originalNeeds [7] / 20;
			break;
		case 8:
			tableConvert [8] = originalNeeds [8] / 20;
			break;
		case 9:
			tableConvert [9] = originalNeeds [9] / 20;
			break;
		case 10:
			tableConvert [10] = originalNeeds [10] / 20;
			break;
		case 11:
			tableConvert [11] = originalNeeds [11] / 20;
			break;
		case 12:
			tableConvert [12] = originalNeeds [12] / 20;
			break;
		case 13:
			tableConvert [13] = originalNeeds [13] / 20;
			break;
		case 14:
			tableConvert [14] = originalNeeds [14] / 20;
			break;
		case 15:
			tableConvert [15] = originalNeeds [15] / 20;
			break;
		case 16:
			tableConvert [16] = originalNeeds [16] / 20;
			break;
		case 17:
			tableConvert [17] = originalNeeds [17] / 20;
			break;
		case 18:
			tableConvert [18] = originalNeeds [18] / 20;
			break;
		case 19:
			tableConvert [19] = originalNeeds [19] / 20;
			break;
		case 20:
			tableConvert [20] = originalNeeds [20] / 20;
			break;
		case 21:
			tableConvert [21] = originalNeeds [21] / 20;
			break;
		case 22:
			tableConvert [22] = originalNeeds [22] / 20;
			break;
		case 23:
			tableConvert [23] = originalNeeds [23] / 20;
			break;
		case 24:
			tableConvert [24] = originalNeeds [24] / 20;
			break;
		}
	}

	/// <summary>
	/// Selects the single-level step. Only the x1 highlight is left active, indexUpgrades becomes 1
	/// for ShowIndexWorkStation and IndexCount, and GetExtraText runs whether or not the cost check
	/// below happens.
	/// </summary>
	public void UpgradeX1()
	{
		imgX1.SetActive (true);
		imgX10.SetActive (false);
		imgX50.SetActive (false);
		imgXmax.SetActive (false);

		indexUpgrades = 1;

		// The cost check runs only while the production dialog is open and the selected table is
		// below level 800. At 800 or above, the step is still selected but CheckAllUpgrades is
		// skipped. Because && short-circuits, levelTable is indexed only when the dialog is
		// active.
		if (dialogProduction.activeSelf && (levelTable [chkTableUpgrades] < 800)) {
			// Base cost per table is 40 for table 0, 400 for table 1, and 400 × 35^(k − 1) for
			// table k from 2 up. Table 2 gets 400 × 35 = 14,000 and table 3 gets 400 × 35² =
			// 490,000. A table index outside 0 to 24 calls nothing.
			switch (chkTableUpgrades) {
			case 0:
				CheckAllUpgrades (40);
				break;
			case 1:
				CheckAllUpgrades (400);
				break;
			case 2:
				CheckAllUpgrades (400 * System.Math.Pow (35, 4 - 3));
				break;
			case 3:
				CheckAllUpgrades (400 * System.Math.Pow (35, 5 - 3));
				break;
			case 4:
				CheckAllUpgrades (400 * System.Math.Pow (35, 6 - 3));
				break;
			case 5:
				CheckAllUpgrades (400 * System.Math.Pow (35, 7 - 3));
				break;
			case 6:
				CheckAllUpgrades (400 * System.Math.Pow (35, 8 - 3));
				break;
			case 7:
				CheckAllUpgrades (400 * System.Math.Pow (35, 9 - 3));
				break;
			case 8:
				CheckAllUpgrades (400 * System.Math.Pow (35, 10 - 3));
				break;
			case 9:
				CheckAllUpgrades (400 * System.Math.Pow (35, 11 - 3));
				break;
			case 10:
				CheckAllUpgrades (400 * System.Math.Pow (35, 12 - 3));
				break;
			case 11:
				CheckAllUpgrades (400 * System.Math.Pow (35, 13 - 3));
				break;
			case 12:
				CheckAllUpgrades (400 * System.Math.Pow (35, 14 - 3));
				break;
			case 13:
				CheckAllUpgrades (400 * System.Math.Pow (35, 15 - 3));
				break;
			case 14:
				CheckAllUpgrades (400 * System.Math.Pow (35, 16 - 3));
				break;
			case 15:
				CheckAllUpgrades (400 * System.Math.Pow (35, 17 - 3));
				break;
			case 16:
				CheckAllUpgrades (400 * System.Math.Pow (35, 18 - 3));
				break;
			case 17:
				CheckAllUpgrades (400 * System.Math.Pow (35, 19 - 3));
				break;
			case 18:
				CheckAllUpgrades (400 * System.Math.Pow (35, 20 - 3));
				break;
			case 19:
				CheckAllUpgrades (400 * System.Math.Pow (35, 21 - 3));
				break;
			case 20:
				CheckAllUpgrades (400 * System.Math.Pow (35, 22 - 3));
				break;
			case 21:
				CheckAllUpgrades (400 * System.Math.Pow (35, 23 - 3));
				break;
			case 22:
				CheckAllUpgrades (400 * System.Math.Pow (35, 24 - 3));
				break;
			case 23:
				CheckAllUpgrades (400 * System.Math.Pow (35, 25 - 3));
				break;
			case 24:
				CheckAllUpgrades (400 * System.Math.Pow (35, 26 - 3));
				break;
			}
		}

		GetExtraText ();
	}

	/// <summary>
	/// Selects the ten-level step (indexUpgrades 2), with the same highlight switching, guard and
	/// GetExtraText call as UpgradeX1.
	/// </summary>
	public void UpgradeX10()
	{
		imgX1.SetActive (false);
		imgX10.SetActive (true);
		imgX50.SetActive (false);
		imgXmax.SetActive (false);

		indexUpgrades = 2;

		if (dialogProduction.activeSelf && (levelTable [chkTableUpgrades] < 800)) {
			// The exponents are written as (k + 1) − 2 instead of (k + 2) − 3, but they give the
			// same 400 × 35^(k − 1) costs as UpgradeX1. All four step buttons therefore pass equal
			// values for a given table.
			switch (chkTableUpgrades) {
			case 0:
				CheckAllUpgrades (40);
				break;
			case 1:
				CheckAllUpgrades (400);
				break;
			case 2:
				CheckAllUpgrades (400 * System.Math.Pow (35, 3 - 2));
				break;
			case 3:
				CheckAllUpgrades (400 * System.Math.Pow (35, 4 - 2));
				break;
			case 4:
				CheckAllUpgrades (400 * System.Math.Pow (35, 5 - 2));
				break;
			case 5:
				CheckAllUpgrades (400 * System.Math.Pow (35, 6 - 2));
				break;
			case 6:
				CheckAllUpgrades (400 * System.Math.Pow (35, 7 - 2));
				break;
			case 7:
				CheckAllUpgrades (400 * System.Math.Pow (35, 8 - 2));
				break;
			case 8:
				CheckAllUpgrades (400 * System.Math.Pow (35, 9 - 2));
				break;
			case 9:
				CheckAllUpgrades (400 * System.Math.Pow (35, 10 - 2));
				break;
			case 10:
				CheckAllUpgrades (400 * System.Math.Pow (35, 11 - 2));
				break;
			case 11:
				CheckAllUpgrades (400 * System.Math.Pow (35, 12 - 2));
				break;
			case 12:
				CheckAllUpgrades (400 * System.Math.Pow (35, 13 - 2));
				break;
			case 13:
				CheckAllUpgrades (400 * System.Math.Pow (35, 14 - 2));
				break;
			case 14:
				CheckAllUpgrades (400 * System.Math.Pow (35, 15 - 2));
				break;
			case 15:
				CheckAllUpgrades (400 * System.Math.Pow (35, 16 - 2));
				break;
			case 16:
				CheckAllUpgrades (400 * System.Math.Pow (35, 17 - 2));
				break;
			case 17:
				CheckAllUpgrades (400 * System.Math.Pow (35, 18 - 2));
				break;
			case 18:
				CheckAllUpgrades (400 * System.Math.Pow (35, 19 - 2));
				break;
			case 19:
				CheckAllUpgrades (400 * System.Math.Pow (35, 20 - 2));
				break;
			case 20:
				CheckAllUpgrades (400 * System.Math.Pow (35, 21 - 2));
				break;
			case 21:
				CheckAllUpgrades (400 * System.Math.Pow (35, 22 - 2));
				break;
			case 22:
				CheckAllUpgrades (400 * System.Math.Pow (35, 23 - 2));
				break;
			case 23:
				CheckAllUpgrades (400 * System.Math.Pow (35, 24 - 2));
				break;
			case 24:
				CheckAllUpgrades (400 * System.Math.Pow (35, 25 - 2));
				break;
			}
		}

		GetExtraText ();

		// At level 791 a ten-level step would reach 801, past the 800 used by the guard above, so
		// the upgrade button is disabled; 790 + 10 = 800 leaves it enabled. This check indexes
		// levelTable even when the dialog is closed, and nothing in this method enables the button
		// again.
		if(levelTable [chkTableUpgrades] >= 791)
		{
			btnUpgrades.interactable = false;
		}
	}

	/// <summary>
	/// Selects the fifty-level step (indexUpgrades 3). Its cost handling matches UpgradeX10 case by
	/// case.
	/// </summary>
	public void UpgradeX50()
	{
		imgX1.SetActive (false);
		imgX10.SetActive (false);
		imgX50.SetActive (true);
		imgXmax.SetActive (false);

		indexUpgrades = 3;

		if (dialogProduction.activeSelf && (levelTable [chkTableUpgrades] < 800)) {
			switch (chkTableUpgrades) {
			case 0:
				CheckAllUpgrades (40);
				break;
			case 1:
				CheckAllUpgrades (400);
				break;
			case 2:
				CheckAllUpgrades (400 * System.Math.Pow (35, 3 - 2));
				break;
			case 3:
				CheckAllUpgrades (400 * System.Math.Pow (35, 4 - 2));
				break;
			case 4:
				CheckAllUpgrades (400 * System.Math.Pow (35, 5 - 2));
				break;
			case 5:
				CheckAllUpgrades (400 * System.Math.Pow (35, 6 - 2));
				break;
			case 6:
				CheckAllUpgrades (400 * System.Math.Pow (35, 7 - 2));
				break;
			case 7:
				CheckAllUpgrades (400 * System.Math.Pow (35, 8 - 2));
				break;
			case 8:
				CheckAllUpgrades (400 * System.Math.Pow (35, 9 - 2));
				break;
			case 9:
				CheckAllUpgrades (400 * System.Math.Pow (35, 10 - 2));
				break;
			case 10:
				CheckAllUpgrades (400 * System.Math.Pow (35, 11 - 2));
				break;
			case 11:
				CheckAllUpgrades (400 * System.Math.Pow (35, 12 - 2));
				break;
			case 12:
				CheckAllUpgrades (400 * System.Math.Pow (35, 13 - 2));
				break;
			case 13:
				CheckAllUpgrades (400 * System.Math.Pow (35, 14 - 2));
				break;
			case 14:
				CheckAllUpgrades (400 * System.Math.Pow (35, 15 - 2));
				break;
			case 15:
				CheckAllUpgrades (400 * System.Math.Pow (35, 16 - 2));
				break;
			case 16:
				CheckAllUpgrades (400 * System.Math.Pow (35, 17 - 2));
				break;
			case 17:
				CheckAllUpgrades (400 * System.Math.Pow (35, 18 - 2));
				break;
			case 18:
				CheckAllUpgrades (400 * System.Math.Pow (35, 19 - 2));
				break;
			case 19:
				CheckAllUpgrades (400 * System.Math.Pow (35, 20 - 2));
				break;
			case 20:
				CheckAllUpgrades (400 * System.Math.Pow (35, 21 - 2));
				break;
			case 21:
				CheckAllUpgrades (400 * System.Math.Pow (35, 22 - 2));
				break;
			case 22:
				CheckAllUpgrades (400 * System.Math.Pow (35, 23 - 2));
				break;
			case 23:
				CheckAllUpgrades (400 * System.Math.Pow (35, 24 - 2));
				break;
			case 24:
				CheckAllUpgrades (400 * System.Math.Pow (35, 25 - 2));
				break;
			}
		}

		GetExtraText ();

		// Same cutoff for fifty levels: 751 + 50 = 801 passes 800, while 750 + 50 = 800 does not,
		// so the button is disabled from 751 upward.
		if(levelTable [chkTableUpgrades] >= 751)
		{
			btnUpgrades.interactable = false;
		}
	}

	/// <summary>
	/// Selects the max step (indexUpgrades 4), whose level count comes from countLevel in
	/// ShowIndexWorkStation and IndexCount. Unlike the x10 and x50 buttons, this method never
	/// disables btnUpgrades itself.
	/// </summary>
	public void UpgradeMax()
	{
		imgX1.SetActive (false);
		imgX10.SetActive (false);
		imgX50.SetActive (false);
		imgXmax.SetActive (true);

		indexUpgrades = 4;

		// Same guard as the other step buttons: an open production dialog and a selected table
		// below level 800.
		if (dialogProduction.activeSelf && (levelTable [chkTableUpgrades] < 800)) {
			switch (chkTableUpgrades) {
			case 0:
				CheckAllUpgrades (40);
				break;
			case 1:
				CheckAllUpgrades (400);
				break;
			case 2:
				CheckAllUpgrades (400 * System.Math.Pow (35, 3 - 2));
				break;
			case 3:
				CheckAllUpgrades (400 * System.Math.Pow (35, 4 - 2));
				break;
			case 4:
				CheckAllUpgrades (400 * System.Math.Pow (35, 5 - 2));
				break;
			case 5:
				CheckAllUpgrades (400 * System.Math.Pow (35, 6 - 2));
				break;
			case 6:
				CheckAllUpgrades (400 * System.Math.Pow (35, 7 - 2));
				break;
			case 7:
				CheckAllUpgrades (400 * System.Math.Pow (35, 8 - 2));
				break;
			case 8:
				CheckAllUpgrades (400 * System.Math.Pow (35, 9 - 2));
				break;
			case 9:
				CheckAllUpgrades (400 * System.Math.Pow (35, 10 - 2));
				break;
			case 10:
				CheckAllUpgrades (400 * System.Math.Pow (35, 11 - 2));
				break;
			case 11:
				CheckAllUpgrades (400 * System.Math.Pow (35, 12 - 2));
				break;
			case 12:
				CheckAllUpgrades (400 * System.Math.Pow (35, 13 - 2));
				break;
			case 13:
				CheckAllUpgrades (400 * System.Math.Pow (35, 14 - 2));
				break;
			case 14:
				CheckAllUpgrades (400 * System.Math.Pow (35, 15 - 2));
				break;
			case 15:
				CheckAllUpgrades (400 * System.Math.Pow (35, 16 - 2));
				break;
			case 16:
				CheckAllUpgrades (400 * System.Math.Pow (35, 17 - 2));
				break;
			case 17:
				CheckAllUpgrades (400 * System.Math.Pow (35, 18 - 2));
				break;
			case 18:
				CheckAllUpgrades (400 * System.Math.Pow (35, 19 - 2));
				break;
			case 19:
				CheckAllUpgrades (400 * System.Math.Pow (35, 20 - 2));
				break;
			case 20:
				CheckAllUpgrades (400 * System.Math.Pow (35, 21 - 2));
				break;
			case 21:
				CheckAllUpgrades (400 * System.Math.Pow (35, 22 - 2));
				break;
			case 22:
				CheckAllUpgrades (400 * System.Math.Pow (35, 23 - 2));
				break;
			case 23:
				CheckAllUpgrades (400 * System.Math.Pow (35, 24 - 2));
				break;
			case 24:
				CheckAllUpgrades (400 * System.Math.Pow (35, 25 - 2));
				break;
			}
		}

		// Refreshes the extra text after the step choice, even when the guard above skipped the
		// cost check.
		GetExtraText ();
	}
}
