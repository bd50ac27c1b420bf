/*
 * Unlocks one of 23 numbered product slots when the player can afford it, spending totalGold and
 * swapping the slot's locked object for its upgrade object. ChangeProduct picks a fixed price by
 * index. On success it updates the active-product count, toggles the matching unLockProduct and
 * upGradeProduct entries, then hands off to ButtonChoiceProduct and the shared
 * ChoiceProductionInfor._choice instance. From slot 3 on, that instance is also told to unlock an
 * area, and slot 1 additionally moves the tutorial from step 8 to step 9 and saves it.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class TableController : MonoBehaviour
{
    /// <summary>
    /// Takes a 1-based slot index. Any value outside 1 to 23, including 0 and negatives, matches no
    /// case and the call changes nothing. The index is used directly on unLockProduct and
    /// upGradeProduct, so those arrays need an entry at every index that can be passed, which means
    /// at least 24 entries for slot 23. Nothing is returned and nothing here reports a shortfall,
    /// so when gold is short the only sign is that no object changes.
    /// </summary>
    public void ChangeProduct(int indexProduct)
    {
        // Every case repeats the same unlock steps with its own price literal. A change to those
        // steps has to be made in each case separately.
        switch (indexProduct)
        {
            // Slot 1 costs 6000 gold and is the only case tied to the tutorial.
            case 1:

                // The check uses >=, so exact funds are enough. With totalGold at 6000 the
                // purchase goes through and leaves 0. With 5999 the whole block is skipped,
                // including the tutorial step.
                if (
                    totalGold >= 6000
                    )
                {
                    // The tutorial moves on only when the purchase is affordable and the step is
                    // exactly 8. At any other step this block is skipped and the unlock still goes
                    // ahead.
                    if(Tutorial1.tutorial.tuto == 8)
                    {
                        Tutorial1.tutorial.tuto = 9;
                        // Reports the finished tutorial stage to the tracking singleton, passing
                        // both identifiers as literal strings, before the hint images are hidden.
                        TrackingForm.instance.CompleteTutorial("FTUE", "Tutorial6");
                        // Both hint objects are turned off together, so neither stays on screen
                        // once the step becomes 9.
                        tutoImg8.SetActive(false);
                        tutoImg9.SetActive(false);
                        // SaveAllTutorial is called after the step has been set to 9, so whatever
                        // it stores already includes the new step.
                        Tutorial1.tutorial.SaveAllTutorial();
                    }
                    // Runs on every successful call, whether or not gold is taken just below.
                    totalProductActive++;
                    // This test must run before upGradeProduct is activated a few lines down. If
                    // the order were swapped, the object would always be active here and no gold
                    // would ever be charged. Gold is charged only while the upgrade object is
                    // still inactive, but the affordability check above applies either way.
                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        // Example: a balance of 7000 becomes 1000.
                        totalGold -= 6000;
                    }
                    // Hides this slot's locked object, since the upgrade object takes its place
                    // next.
                    unLockProduct[indexProduct].SetActive(false);

                    // Turns on the first child before its parent, so the child is already active
                    // when the parent appears. GetChild(0) throws if the upgrade object has no
                    // children.
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    // Called with the same index only after the upgrade object and its first child
                    // are active.
                    ButtonChoiceProduct(indexProduct);
                    // The shared ChoiceProductionInfor instance is notified last, after this
                    // controller's gold, count and objects have changed. Slots 1 and 2 stop here,
                    // without the area unlock used from slot 3 onward.
                    ChoiceProductionInfor._choice.UnlockChosceProduct();

                }

                // An unaffordable slot 1 also arrives here with no side effect.
                break;

            // Slot 2 costs 50000 and repeats the slot 1 steps without the tutorial block.
            case 2:
                if (
                    totalGold >= 50000
                    )
                {
                    totalProductActive++;
                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 50000;
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();

                }
                break;
            // Slot 3 is the first case that also unlocks an area.
            case 3:
                // From here on, prices are written as a number times a power of ten built with
                // Math.Pow. For example, 122 * 10^4 is 1,220,000. Subtracting such a double with
                // -= below is only valid C# if totalGold is itself a double, and that is what lets
                // prices up to 1.2e44 be held.
                if (
                    totalGold >= 122 * (Math.Pow(10, 4))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        // The check and the subtraction use the same expression, so both work with
                        // the identical double value. A balance exactly at the price ends at 0.
                        totalGold -= 122 * (Math.Pow(10, 4));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    // UnlockAreaProduct always comes after UnlockChosceProduct, and every case
                    // from here through 23 keeps that order.
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 4:
                // Slot 4: 692 * 10^3 is 692,000 gold.
                if (
                    totalGold >= 692 * (Math.Pow(10, 3))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 692 * (Math.Pow(10, 3));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 5:
                // 3 * 10^9 is three billion, already above int's maximum of about 2.1 billion.
                if (
                    totalGold >= 3 * (Math.Pow(10, 9))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 3 * (Math.Pow(10, 9));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 6:
                // Slot 6: 160 * 10^9 is 1.6e11.
                if (
                    totalGold >= 160 * (Math.Pow(10, 9))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 160 * (Math.Pow(10, 9));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 7:
                // Slot 7: 10 * 10^12 is 1e13.
                if (
                    totalGold >= 10 * (Math.Pow(10, 12))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 10 * (Math.Pow(10, 12));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 8:
                // Slot 8: 18 * 10^12 is 1.8e13.
                if (
                    totalGold >= 18 * (Math.Pow(10, 12))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 18 * (Math.Pow(10, 12));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 9:
                // Slot 9: 700 * 10^12 is 7e14.
                if (
                    totalGold >= 700 * (Math.Pow(10, 12))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 700 * (Math.Pow(10, 12));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 10:
                // Slot 10: 10 * 10^15 is 1e16, above 2^53 (about 9e15). From this size on, a
                // double cannot represent every whole number exactly.
                if (
                    totalGold >= 10 * (Math.Pow(10, 15))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 10 * (Math.Pow(10, 15));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 11:
                // Slot 11: 300 * 10^15 is 3e17.
                if (
                    totalGold >= 300 * (Math.Pow(10, 15))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 300 * (Math.Pow(10, 15));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 12:
                // Slot 12: 18 * 10^18 is 1.8e19, beyond long's maximum of about 9.2e18, so only a
                // floating type can hold this price.
                if (
                    totalGold >= 18 * (Math.Pow(10, 18))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 18 * (Math.Pow(10, 18));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 13:
                // Slot 13: 90 * 10^21 is 9e22.
                if (
                    totalGold >= 90 * (Math.Pow(10, 21))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 90 * (Math.Pow(10, 21));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 14:
                // Slot 14: 10^24. A double keeps roughly 15 to 17 significant digits, so a balance
                // of this size is stored approximately, and the >= test compares those rounded
                // values.
                if (
                    totalGold >= 1 * (Math.Pow(10, 24))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 1 * (Math.Pow(10, 24));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 15:
                // Slot 15: 100 * 10^24 is 1e26.
                if (
                    totalGold >= 100 * (Math.Pow(10, 24))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 100 * (Math.Pow(10, 24));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 16:
                // Slot 16: 160 * 10^24 is 1.6e26.
                if (
                    totalGold >= 160 * (Math.Pow(10, 24))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 160 * (Math.Pow(10, 24));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 17:
                // Slot 17: 20 * 10^30 is 2e31.
                if (
                    totalGold >= 20 * (Math.Pow(10, 30))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 20 * (Math.Pow(10, 30));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 18:
                // Slot 18: 42 * 10^32 is 4.2e33.
                if (
                    totalGold >= 42 * (Math.Pow(10, 32))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 42 * (Math.Pow(10, 32));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 19:
                // Slot 19: 620 * 10^33 is 6.2e35.
                if (
                    totalGold >= 620 * (Math.Pow(10, 33))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 620 * (Math.Pow(10, 33));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 20:
                // Slot 20: 605 * 10^35 is 6.05e37.
                if (
                    totalGold >= 605 * (Math.Pow(10, 35))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 605 * (Math.Pow(10, 35));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 21:
                // Slot 21: 22 * 10^39 is 2.2e40.
                if (
                    totalGold >= 22 * (Math.Pow(10, 39))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 22 * (Math.Pow(10, 39));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 22:
                // Slot 22: 122 * 10^40 is 1.22e42.
                if (
                    totalGold >= 122 * (Math.Pow(10, 40))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 122 * (Math.Pow(10, 40));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                break;
            case 23:
                // Slot 23 has the highest price, 120 * 10^42 = 1.2e44, and needs both arrays to
                // have an entry at index 23.
                if (
                    totalGold >= 120 * (Math.Pow(10, 42))
                    )
                {
                    totalProductActive++;

                    if (!upGradeProduct[indexProduct].gameObject.activeSelf)
                    {
                        totalGold -= 120 * (Math.Pow(10, 42));
                    }

                    unLockProduct[indexProduct].SetActive(false);
                    upGradeProduct[indexProduct].transform.GetChild(0).gameObject.SetActive(true);
                    upGradeProduct[indexProduct].SetActive(true);
                    ButtonChoiceProduct(indexProduct);
                    ChoiceProductionInfor._choice.UnlockChosceProduct();
                    ChoiceProductionInfor._choice.UnlockAreaProduct();

                }
                // There is no default branch, so any index past 23 ends the switch here without
                // changing anything.
                break;


        }
    }
}
