/*
 * Runs a carrier character that walks a list of path points with DOTween, loads the warehouse's
 * total capacity at the storage, and on the way down splits what it carries among the tables it
 * touches while collecting their output into intermediate stocks for later tables. MovingDown and
 * MovingUp each tween one segment; their OnComplete callbacks move the index i, turn back at the
 * last point, and after a 2-second rest at point 0 start the next trip at point 1.
 * OnTriggerEnter2D picks a coroutine by the table's typeProduct; that coroutine sets isMove so the
 * walk stops, does the transfer after a delay, and then calls NextMovingDown itself to resume.
 * Update only sanitises stocks, drives the progress slider and text, spawns pooled particle
 * objects chosen by chkInssResources and chkOutResources2, and swaps to the return animation when
 * the load shows empty. The numberTable counters, cleared whenever i is 0, let each share be what
 * is left divided by the tables not yet served on the current trip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Unity calls OnEnable, Start, Update and the 2D trigger callbacks on this component, and every
/// movement step after the first comes from tween callbacks and coroutines rather than from Update.
/// </summary>
public class Char1 : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Start, so code that reads it before this component's Start has run sees
    /// null; char1 below looks the instance up instead.
    /// </summary>
    public static Char1 _ch1;
    /// <summary>
    /// Shows the formatted showTextProductChar1 every frame; it is disabled when the carrier
    /// switches to runBack and enabled again on entering the storage.
    /// </summary>
    public Text txtProduction;

    /// <summary>
    /// Progress bar for a load or pickup: reset and shown when one starts, filled by Time.deltaTime
    /// in Update, and hidden once it reaches maxValue, so maxValue is measured in seconds.
    /// </summary>
    public Slider timeLoadChar1;

    private static Char1 _char1;

    public static Char1 char1
    {
        get
        {
            // Unity overloads the bool test on Objects so that both a null and a destroyed cache
            // count as false, which makes a destroyed instance get looked up again.
            if (!_char1)
            {
                // FindObjectOfType returns the first active Char1 it finds, which is a separate
                // lookup from _ch1 and can pick a different instance when several exist.
                _char1 = FindObjectOfType<Char1>();
            }

            return _char1;
        }
    }

    /// <summary>
    /// Used as the DOMove duration in seconds for each path segment, so a larger value means slower
    /// walking; CheckAllSpeed overwrites it every 3 seconds.
    /// </summary>
    public float walkSpeed;
    /// <summary>
    /// Countdown shared by InsstanceMaterial and InsstanceProductStore; whichever call finds it at
    /// or below 0 spawns one object and resets it to 0.4, so the first expiry uses this initial
    /// value and later ones the reset value.
    /// </summary>
    public float timeStay = 0.3f;
    public DOTweenPath tw;
    /// <summary>
    /// Spine component whose track 0 carries every animation set in this class and whose
    /// Skeleton.FlipX mirrors the character toward the next point.
    /// </summary>
    public SkeletonAnimation allAnim;

    /// <summary>
    /// The three pickup animations are interchangeable; every place that plays one chooses with
    /// Random.Range(0, 3), whose int upper bound is exclusive, giving 0, 1 or 2.
    /// </summary>
    [SpineAnimation] public string idle;

    [SpineAnimation] public string pickup;

    [SpineAnimation] public string pickup2;

    [SpineAnimation] public string pickup3;

    /// <summary>
    /// Any of the three run animations marks a loaded walk; Update tests the current name against
    /// all three to decide when to switch to runBack.
    /// </summary>
    [SpineAnimation] public string runStart;

    [SpineAnimation] public string runStart2;

    [SpineAnimation] public string runStart3;

    /// <summary>
    /// Played for the whole return trip by MovingUp, and also during a downward walk once the
    /// displayed load reaches 0.
    /// </summary>
    [SpineAnimation] public string runBack;

    /// <summary>
    /// Chooses what Update spawns while walking down: 1 spawns FlourResource, 2 to 19 spawn one or
    /// two intermediate materials, and 0 or any other value spawns nothing; set on entering a table
    /// and cleared on leaving it.
    /// </summary>
    public int chkInssResources;

    /// <summary>
    /// Countdown for InsstanceOutproduct2, reset to 0.3 after each spawned output object.
    /// </summary>
    public float timeOutProduct2 = 0.3f;

    public Transform beginPoint;
    /// <summary>
    /// Points walked in index order; replaced by BackGroundController's list once walking starts.
    /// Even indices show the skeleton flipped and odd ones unflipped.
    /// </summary>
    public List<Transform> tranPaths;

    /// <summary>
    /// Index of the point currently being walked to: it rises on the way down, falls on the way
    /// back, and goes to 1 after the rest at point 0.
    /// </summary>
    [HideInInspector] public int i;

    /// <summary>
    /// Free room in the carrier: 0 right after loading at the storage, raised by each share
    /// delivered, and lowered by table output picked up, which is capped at this value.
    /// </summary>
    [HideInInspector] public double capa;

    /// <summary>
    /// Base stock loaded from the warehouse's total capacity and split among the tables counted in
    /// the base divisor; it is replaced, not added to, at each storage visit.
    /// </summary>
    [HideInInspector] public double productStore;

    /// <summary>
    /// Intermediate stocks, each filled from a table's outProduct and split among the tables that
    /// consume it; unlike productStore they carry over between trips, and ErrorTrap turns NaN,
    /// infinite or negative values into 0.
    /// </summary>
    [HideInInspector] public double loaf;

    [HideInInspector] public double baguette;

    [HideInInspector] public double biscuit;

    [HideInInspector] public double biscotti;

    [HideInInspector] public double muffin;

    [HideInInspector] public double scone;

    [HideInInspector] public double mousse;

    [HideInInspector] public double custard;

    [HideInInspector] public double cheeseCake;

    [HideInInspector] public double fruitTart;

    [HideInInspector] public double souffle;

    [HideInInspector] public double chiffon;

    /// <summary>
    /// Total shown to the player: set to the full load at the storage, lowered by each delivered
    /// share and raised by each pickup, so it tracks productStore plus every intermediate stock.
    /// </summary>
    [HideInInspector] public double showTextProductChar1;

    /// <summary>
    /// True from the first MovingDown of a trip until MovingUp; table transfers and material
    /// particles only happen while it is set.
    /// </summary>
    public bool isMoveDown;
    /// <summary>
    /// Set while a table coroutine works; DellayNextMove does nothing while it is true, so the
    /// coroutine's own NextMovingDown call is what resumes the walk.
    /// </summary>
    public bool isMove;

    /// <summary>
    /// Counts tables served from productStore on this trip; the base share divides productStore by
    /// the six summed table counts minus this value.
    /// </summary>
    [HideInInspector] public int numberTable1;

    /// <summary>
    /// numberTable2 and numberTable3 count served loaf-only and loaf-plus-baguette tables; their
    /// sum is taken off the loaf divisor, and numberTable3 alone off the baguette divisor.
    /// </summary>
    [HideInInspector] public int numberTable2;

    [HideInInspector] public int numberTable3;

    /// <summary>
    /// The later pairs follow the same scheme: 4 and 5 for biscuit and biscotti, 6 and 7 for muffin
    /// and scone, 8 and 9 for mousse and custard, 10 and 11 for cheeseCake and fruitTart, 12 and 13
    /// for souffle and chiffon.
    /// </summary>
    [HideInInspector] public int numberTable4;

    [HideInInspector] public int numberTable5;

    [HideInInspector] public int numberTable6;

    [HideInInspector] public int numberTable7;

    [HideInInspector] public int numberTable8;

    [HideInInspector] public int numberTable9;

    [HideInInspector] public int numberTable10;

    [HideInInspector] public int numberTable11;

    [HideInInspector] public int numberTable12;

    [HideInInspector] public int numberTable13;

    /// <summary>
    /// True while inside the storage trigger; Update then spawns stones through
    /// InsstanceProductStore at the timeStay pace.
    /// </summary>
    public bool isStore;

    /// <summary>
    /// Selects which output child Update spawns while collecting: values 1 to 12 show child 0 to
    /// 11, 0 stops spawning, and leaving a table sets it back to 0.
    /// </summary>
    [HideInInspector] public int chkOutResources2;

    /// <summary>
    /// Button and panel are shown by OnEnable only when the saved tutorial step is 0 or less, and
    /// hidden by DellayMoveThefirt once the live step reaches 1.
    /// </summary>
    public Button btnTutorial1;
    public GameObject tut1;
    /// <summary>
    /// Holds the progress read in OnEnable; when nothing is saved it keeps the values of a freshly
    /// constructed Data.
    /// </summary>
    private Data myData = new Data();

    /// <summary>
    /// Reads saved progress as JSON from PlayerPrefs, pushes the saved tutorial step into
    /// Tutorial1, shows or hides the tutorial UI from it, and resets the bar and facing. It runs on
    /// every enable, so re-enabling the object reloads the saved step.
    /// </summary>
    private void OnEnable()
    {
        // Without the key, myData stays as constructed and Tutorial1's step is left unchanged.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            // JsonUtility fills a new Data from the stored string; SaveData keeps a copy of the
            // raw string in jsonData as well.
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            Tutorial1.tutorial.tuto = myData.tuTorial;
        }

        // Only the saved value decides here; a step of 0 or below shows both tutorial objects, any
        // higher step hides them.
        if (myData.tuTorial <= 0)
        {
            tut1.SetActive(true);
            btnTutorial1.gameObject.SetActive(true);
        }
        else
        {
            tut1.SetActive(false);
            btnTutorial1.gameObject.SetActive(false);
        }

        // A re-enabled carrier starts with no visible load bar and unflipped, whatever state it
        // was in when disabled.
        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(false);
        allAnim.Skeleton.FlipX = false;
    }

    /// <summary>
    /// Starts the wait for the tutorial and the repeating speed check, records the static
    /// reference, and plays a random pickup animation while the carrier stands still.
    /// </summary>
    private void Start()
    {
        // Walking begins only through this coroutine, which polls every 0.6 seconds until the
        // tutorial step is at least 1.
        StartCoroutine(DellayMoveThefirt());
        _ch1 = this;
        // StartCoroutine runs CheckAllSpeed up to its first yield at once, so walkSpeed is
        // computed before the 0.6-second wait in DellayMoveThefirt ends and the first tween reads
        // it.
        StartCoroutine(CheckAllSpeed());
        // Same random choice as elsewhere: 0 plays pickup, 1 pickup2, 2 pickup3.
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }
    }

    /// <summary>
    /// Per-frame work that moves nothing: it sanitises stocks, updates the text and bar, spawns
    /// particles for the current transfer, and swaps to runBack when the displayed load runs out.
    /// </summary>
    private void Update()
    {
        // Runs first so the text and the empty check below never see NaN, infinity or a negative
        // total.
        ErrorTrap();

        // Utilities.ConvertCash formats the total; the empty string prefix only makes the result a
        // string expression.
        txtProduction.text = "" + Utilities.ConvertCash(showTextProductChar1);
        // Slider.value is clamped to maxValue, so repeated += lands exactly on maxValue and the
        // equality test below can fire; with maxValue 2 at 60 frames a second that takes about 120
        // frames.
        if (timeLoadChar1.value < timeLoadChar1.maxValue && timeLoadChar1.gameObject.activeSelf)
        {
            timeLoadChar1.value += Time.deltaTime;
        }

        // Also true for a bar that was hidden while already at maxValue; in either case it is
        // reset to 0 and hidden in the same frame.
        if (timeLoadChar1.value == timeLoadChar1.maxValue)
        {
            timeLoadChar1.value = 0;
            timeLoadChar1.gameObject.SetActive(false);
        }

        // Particles are spawned at the timer pace of InsstanceMaterial, not once per frame, and
        // only on the way down.
        if (isMoveDown)
        {
            // The values match those set in OnTriggerEnter2D: 1 for flour, then for each pair of
            // intermediates one value for the first, one for the second and one for both.
            switch (chkInssResources)
            {
                case 1:
                    InsstanceMaterial("FlourResource");
                    break;

                case 2:
                    InsstanceMaterial("LoafResource");
                    break;

                case 3:
                    InsstanceMaterial("BaguetteResource");
                    break;

                // Both calls share timeStay, so the timer drains twice per frame and each expiry
                // spawns the material of whichever call finds it at or below 0.
                case 4:
                    InsstanceMaterial("LoafResource");
                    InsstanceMaterial("BaguetteResource");
                    break;

                case 5:
                    InsstanceMaterial("BiscuitResource");
                    break;

                case 6:
                    InsstanceMaterial("BiscottiResource");
                    break;

                case 7:
                    InsstanceMaterial("BiscuitResource");
                    InsstanceMaterial("BiscottiResource");
                    break;

                case 8:
                    InsstanceMaterial("MuffinResource");
                    break;

                case 9:
                    InsstanceMaterial("SconeResource");
                    break;

                case 10:
                    InsstanceMaterial("MuffinResource");
                    InsstanceMaterial("SconeResource");
                    break;

                case 11:
                    InsstanceMaterial("MousseResource");
                    break;

                case 12:
                    InsstanceMaterial("CustardResource");
                    break;

                case 13:
                    InsstanceMaterial("MousseResource");
                    InsstanceMaterial("CustardResource");
                    break;

                case 14:
                    InsstanceMaterial("CheeseCakeResource");
                    break;

                case 15:
                    InsstanceMaterial("FruitTartResource");
                    break;

                case 16:
                    InsstanceMaterial("CheeseCakeResource");
                    InsstanceMaterial("FruitTartResource");
                    break;

                case 17:
                    InsstanceMaterial("SouffleResource");
                    break;

                case 18:
                    InsstanceMaterial("ChiffonResource");
                    break;

                case 19:
                    InsstanceMaterial("SouffleResource");
                    InsstanceMaterial("ChiffonResource");
                    break;
            }

            // Output particles run on their own 0.3-second timer, separate from the material
            // timer, and only while walking down.
            if (chkOutResources2 != 0)
            {
                InsstanceOutproduct2();
            }
        }

        // Checked outside the isMoveDown block, so stones keep spawning in the storage even when
        // the carrier is standing there between trips.
        if (isStore)
        {
            InsstanceProductStore();
        }

        // Only the three run animations trigger the switch; once runBack plays the name no longer
        // matches, so this runs once per empty walk and leaves isMoveDown and the running tween
        // untouched.
        if (showTextProductChar1 <= 0)
        {
            if (allAnim.AnimationName == runStart || allAnim.AnimationName == runStart2 ||
                allAnim.AnimationName == runStart3)
            {
                showTextProductChar1 = 0;
                allAnim.state.SetAnimation(0, runBack, true);
                txtProduction.enabled = false;
            }
        }
    }

    /// <summary>
    /// Resets each stock that is NaN or infinite to 0, and also any negative one except
    /// productStore, which only gets the NaN and infinity check. In double arithmetic a positive
    /// share divided by 0 is infinity and 0 divided by 0 is NaN, and this keeps such values out of
    /// the display and the transfers.
    /// </summary>
    public void ErrorTrap()
    {
        // Only NaN and infinity are cleared here; a negative productStore passes through
        // unchanged.
        if (double.IsInfinity(productStore) || double.IsNaN(productStore))
        {
            productStore = 0;
        }

        if (double.IsInfinity(loaf) || double.IsNaN(loaf) || loaf < 0)
        {
            loaf = 0;
        }

        if (double.IsInfinity(baguette) || double.IsNaN(baguette) || baguette < 0)
        {
            baguette = 0;
        }

        if (double.IsInfinity(biscuit) || double.IsNaN(biscuit) || biscuit < 0)
        {
            biscuit = 0;
        }

        if (double.IsInfinity(biscotti) || double.IsNaN(biscotti) || biscotti < 0)
        {
            biscotti = 0;
        }

        if (double.IsInfinity(muffin) || double.IsNaN(muffin) || muffin < 0)
        {
            muffin = 0;
        }

        if (double.IsInfinity(scone) || double.IsNaN(scone) || scone < 0)
        {
            scone = 0;
        }

        if (double.IsInfinity(mousse) || double.IsNaN(mousse) || mousse < 0)
        {
            mousse = 0;
        }

        if (double.IsInfinity(custard) || double.IsNaN(custard) || custard < 0)
        {
            custard = 0;
        }

        if (double.IsInfinity(cheeseCake) || double.IsNaN(cheeseCake) || cheeseCake < 0)
        {
            cheeseCake = 0;
        }

        if (double.IsInfinity(fruitTart) || double.IsNaN(fruitTart) || fruitTart < 0)
        {
            fruitTart = 0;
        }

        if (double.IsInfinity(souffle) || double.IsNaN(souffle) || souffle < 0)
        {
            souffle = 0;
        }

        if (double.IsInfinity(chiffon) || double.IsNaN(chiffon) || chiffon < 0)
        {
            chiffon = 0;
        }

        // Clamping the displayed total to 0 still satisfies the <= 0 test in Update, so a negative
        // total also switches the carrier to runBack.
        if (double.IsInfinity(showTextProductChar1) || double.IsNaN(showTextProductChar1) || showTextProductChar1 < 0)
        {
            showTextProductChar1 = 0;
        }
    }

    /// <summary>
    /// Polls every 0.6 seconds until Tutorial1's step reaches 1, then hides the tutorial UI, adopts
    /// the background's path list and makes the first MovingDown call with i at 0. Each retry
    /// starts a new coroutine and lets the current one end.
    /// </summary>
    private IEnumerator DellayMoveThefirt()
    {
        yield return new WaitForSeconds(0.6f);
        // Reads the live step held by Tutorial1, which OnEnable seeded from the save and table
        // contact can raise to 2.
        if (Tutorial1.tutorial.tuto >= 1)
        {
            tut1.SetActive(false);
            btnTutorial1.gameObject.SetActive(false);
            // Assigning the list copies the reference, so this carrier walks the same List object
            // BackGroundController holds.
            tranPaths = BackGroundController.backGr.ch1TranPaths;
            MovingDown();
        }
        else
        {
            // Restarting through StartCoroutine instead of looping means only one instance is
            // waiting at any time.
            StartCoroutine(DellayMoveThefirt());
        }
    }

    /// <summary>
    /// Starts one downward segment toward tranPaths[i] with a random run animation; OnComplete
    /// calls NextMovingDown, which moves i on. At i 0 the move takes zero seconds, so the carrier
    /// snaps to the start point, and every served-table counter is cleared for the new trip.
    /// </summary>
    public void MovingDown()
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, runStart, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, runStart2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, runStart3, true);
                break;
        }

        // Set before the tween starts so Update begins material spawning and table triggers do
        // transfers for the whole segment.
        isMoveDown = true;
        // IndexOf returns the first slot holding this transform, which equals i when the list has
        // no repeats; even slots flip the skeleton and odd ones do not, so the facing alternates
        // from point to point.
        if (tranPaths.IndexOf(tranPaths[i]) % 2 == 0)
        {
            allAnim.Skeleton.FlipX = true;
        }
        else
        {
            allAnim.Skeleton.FlipX = false;
        }

        // Only the very first call of a session reaches this with i at 0; later trips start at i 1
        // after NextMovingUp.
        if (i == 0)
        {
            numberTable1 = 0;
            numberTable2 = 0;
            numberTable3 = 0;
            numberTable4 = 0;
            numberTable5 = 0;
            numberTable6 = 0;
            numberTable7 = 0;
            numberTable8 = 0;
            numberTable9 = 0;
            numberTable10 = 0;
            numberTable11 = 0;
            numberTable12 = 0;
            numberTable13 = 0;
            // Zero duration snaps the carrier to point 0, and its OnComplete still leads into
            // NextMovingDown and on to point 1.
            transform.DOMove(tranPaths[0].position, 0).SetEase(Ease.Linear).OnComplete(NextMovingDown);
        }
        else
        {
            // walkSpeed is read here as the segment duration, so a value changed by CheckAllSpeed
            // affects the next segment, not the running one.
            transform.DOMove(tranPaths[i].position, walkSpeed).SetEase(Ease.Linear).OnComplete(NextMovingDown);
        }
    }

    /// <summary>
    /// Starts one return segment toward tranPaths[i]: hides the text, plays runBack, clears
    /// isMoveDown so tables touched on the way back only get inProduct reset, and has
    /// GameController run TypesTable at each step.
    /// </summary>
    public void MovingUp()
    {
        txtProduction.enabled = false;
        allAnim.state.SetAnimation(0, runBack, true);
        isMoveDown = false;

        GameController.gameCtrl.TypesTable();
        // Same parity rule as MovingDown, so the character faces the same way at a given point in
        // both directions of travel.
        if (tranPaths.IndexOf(tranPaths[i]) % 2 == 0)
        {
            allAnim.Skeleton.FlipX = true;
        }
        else
        {
            allAnim.Skeleton.FlipX = false;
        }

        // Arriving at point 0 on the way back clears the counters so the next trip divides by the
        // full table counts again.
        if (i == 0)
        {
            numberTable1 = 0;
            numberTable2 = 0;
            numberTable3 = 0;
            numberTable4 = 0;
            numberTable5 = 0;
            numberTable6 = 0;
            numberTable7 = 0;
            numberTable8 = 0;
            numberTable9 = 0;
            numberTable10 = 0;
            numberTable11 = 0;
            numberTable12 = 0;
            numberTable13 = 0;
        }

        // OnComplete goes to NextMovingUp, which keeps stepping back until point 0.
        transform.DOMove(tranPaths[i].position, walkSpeed).SetEase(Ease.Linear).OnComplete(NextMovingUp);
    }

    /// <summary>
    /// Decides the next downward step after a segment or a table finishes. With walkSpeed at or
    /// below 0.5 it first waits 0.05 seconds; otherwise it runs at once inside its caller. Example
    /// with 3 points: i 1 becomes 2 and MovingDown; at i 2, which equals Count - 1, i becomes 1 and
    /// MovingUp starts the return.
    /// </summary>
    private IEnumerator DellayNextMove()
    {
        if (walkSpeed <= 0.5f)
        {
            yield return new WaitForSeconds(0.05f);
        }

        // While a table coroutine holds isMove, nothing happens here; that coroutine calls
        // NextMovingDown again after clearing isMove.
        if (!isMove)
        {
            if (i < tranPaths.Count - 1)
            {
                i++;
                MovingDown();
            }
            else
            {
                // Stepping back one before MovingUp makes the return start toward the
                // second-to-last point instead of re-walking to the last.
                i--;
                MovingUp();
            }
        }
    }

    /// <summary>
    /// Serves both as the downward tween's OnComplete and as the last call of every table
    /// coroutine, so both routes pass through the isMove check in DellayNextMove.
    /// </summary>
    private void NextMovingDown()
    {
        StartCoroutine(DellayNextMove());
    }

    /// <summary>
    /// Continues the return: steps i down while it is above 0; at point 0 it sets i to 1 and starts
    /// the next trip after Dellay's rest. Example with 3 points: i 1 becomes 0 and MovingUp; then
    /// at 0, i becomes 1 and the rest begins.
    /// </summary>
    private void NextMovingUp()
    {
        if (i > 0)
        {
            i--;
            MovingUp();
        }
        else
        {
            i++;
            StartCoroutine(Dellay());
        }
    }

    /// <summary>
    /// Two-second pause at the start point before MovingDown walks to point 1 again.
    /// </summary>
    private IEnumerator Dellay()
    {
        yield return new WaitForSeconds(2);
        MovingDown();
    }

    /// <summary>
    /// Takes a pooled Stone, puts it at a fixed world position rather than near the carrier,
    /// activates it and records this carrier's GameObject in its stoneIns field; called at the
    /// timer pace while in the storage.
    /// </summary>
    public void InsStoneLeft()
    {
        GameObject objStone = ObjectPooler.sharedInstance.GetPooledObject("Stone");
        objStone.transform.position = new Vector3(-2.1f, 1.45f, 0);
        objStone.SetActive(true);
        // The pooled object must carry a Stone component for this assignment.
        objStone.GetComponent<Stone>().stoneIns = gameObject;
    }

    /// <summary>
    /// Takes a pooled object by tag and shows it 0.1 to the right of and 0.3 above the carrier; a
    /// carrier at (1, 2, 0) gives (1.1, 2.3, 0). Unlike InsStoneLeft it records no owner.
    /// </summary>
    public void InsStoneMiddle(string tag)
    {
        GameObject objStone = ObjectPooler.sharedInstance.GetPooledObject(tag);
        objStone.transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y + 0.3f,
            transform.position.z);
        objStone.SetActive(true);
    }

    /// <summary>
    /// Frame timer: lowers timeOutProduct2 by Time.deltaTime and, once it is at or below 0, spawns
    /// one output object and resets it to 0.3, giving roughly one object every 0.3 seconds plus a
    /// frame.
    /// </summary>
    public void InsstanceOutproduct2()
    {
        if (timeOutProduct2 > 0)
        {
            timeOutProduct2 -= Time.deltaTime;
        }
        else
        {
            InsOutProduct2();
            timeOutProduct2 = 0.3f;
        }
    }

    /// <summary>
    /// Spawns one pooled OutputMaterial2 at 0.6 to the right of and 0.3 above the carrier, links it
    /// to this carrier, hides all its children, then shows only child chkOutResources2 - 1, so one
    /// prefab carries every output look. Values outside 1 to 12 leave every child hidden.
    /// </summary>
    public void InsOutProduct2()
    {
        GameObject outputMaterial = ObjectPooler.sharedInstance.GetPooledObject("OutputMaterial2");
        outputMaterial.transform.position = new Vector3(transform.position.x + 0.6f, transform.position.y + 0.3f,
            transform.position.z);
        outputMaterial.SetActive(true);
        outputMaterial.GetComponent<OutPutMaterial>().outPutMaterial = gameObject;
        // A reused pooled object may still have a child active from an earlier spawn, so every
        // child is switched off before one is chosen.
        for (int j = 0; j < outputMaterial.transform.childCount; j++)
        {
            outputMaterial.transform.GetChild(j).gameObject.SetActive(false);
        }

        // Example: chkOutResources2 3, set while collecting biscuit, shows child 2.
        switch (chkOutResources2)
        {
            case 1:
                outputMaterial.transform.GetChild(0).gameObject.SetActive(true);
                break;

            case 2:
                outputMaterial.transform.GetChild(1).gameObject.SetActive(true);
                break;

            case 3:
                outputMaterial.transform.GetChild(2).gameObject.SetActive(true);
                break;

            case 4:
                outputMaterial.transform.GetChild(3).gameObject.SetActive(true);
                break;

            case 5:
                outputMaterial.transform.GetChild(4).gameObject.SetActive(true);
                break;

            case 6:
                outputMaterial.transform.GetChild(5).gameObject.SetActive(true);
                break;

            case 7:
                outputMaterial.transform.GetChild(6).gameObject.SetActive(true);
                break;

            case 8:
                outputMaterial.transform.GetChild(7).gameObject.SetActive(true);
                break;

            case 9:
                outputMaterial.transform.GetChild(8).gameObject.SetActive(true);
                break;

            case 10:
                outputMaterial.transform.GetChild(9).gameObject.SetActive(true);
                break;

            case 11:
                outputMaterial.transform.GetChild(10).gameObject.SetActive(true);
                break;

            case 12:
                outputMaterial.transform.GetChild(11).gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Recomputes walkSpeed every 3 seconds as (3 - totalWalkSpeed / 2) / speedBoost and halves it
    /// when the result is 0.6 or more. Example: totalWalkSpeed 2 and speedBoost 1 give 2, halved to
    /// 1 second per segment; totalWalkSpeed 4 and speedBoost 2 give 0.5, which is kept.
    /// </summary>
    private IEnumerator CheckAllSpeed()
    {
        walkSpeed = (float)((3 - WareHouseController._wh.totalWalkSpeed / 2) / GameController.gameCtrl.speedBoost);
        if (walkSpeed >= 0.6f)
        {
            walkSpeed /= 2;
        }

        yield return new WaitForSeconds(3);
        // Starts a fresh coroutine rather than looping; each instance ends after starting the
        // next, so only one is ever waiting.
        StartCoroutine(CheckAllSpeed());
    }

    /// <summary>
    /// Waits for the warehouse's one-shot Active animation to finish, then loops its Idle_02
    /// animation.
    /// </summary>
    private IEnumerator DellayAnimWareHouse(float time, Collider2D cl2d)
    {
        yield return new WaitForSeconds(time);
        cl2d.GetComponent<WareHouseSpine>().allAnim.state.SetAnimation(0, "Idle_02", true);
    }

    /// <summary>
    /// Dispatches on the other collider's tag: Storage loads the carrier, TableImage starts the
    /// matching transfer coroutine while walking down, and Stone is switched off on contact; any
    /// other tag does nothing.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        switch (other.gameObject.tag)
        {
            case "Storage":
                // Counts storage entries not yet matched by an exit, so OnTriggerExit2D only
                // returns the warehouse to Idle_01 once the count is back to 0.
                WareHouseController.wareHouse.chkAnimWareHouse++;

                // The carrier is unflipped while loading, whatever facing the last segment left it
                // with.
                allAnim.Skeleton.FlipX = false;
                timeLoadChar1.value = 0;
                timeLoadChar1.gameObject.SetActive(true);
                txtProduction.enabled = true;
                // Lets Update spawn storage stones until OnTriggerExit2D clears it.
                isStore = true;
                switch (Random.Range(0, 3))
                {
                    case 0:
                        allAnim.state.SetAnimation(0, pickup, true);
                        break;

                    case 1:
                        allAnim.state.SetAnimation(0, pickup2, true);
                        break;

                    case 2:
                        allAnim.state.SetAnimation(0, pickup3, true);
                        break;
                }

                // Loading fills to the warehouse total: capa, productStore and the display all
                // start at totalCapacity and capa then drops to 0, meaning no free room. Example:
                // totalCapacity 120 gives productStore 120, display 120 and capa 0. The
                // intermediate stocks are left as they were.
                capa = WareHouseController._wh.totalCapacity;
                productStore = WareHouseController._wh.totalCapacity;
                showTextProductChar1 = WareHouseController._wh.totalCapacity;
                capa -= productStore;

                // Only an idle warehouse starts the Active animation; its duration, read from
                // track 0 right after SetAnimation, times the switch to Idle_02.
                if (other.GetComponent<WareHouseSpine>().allAnim.AnimationName == "Idle_01")
                {
                    other.GetComponent<WareHouseSpine>().allAnim.state.SetAnimation(0, "Active", false);

                    float time = other.GetComponent<WareHouseSpine>().allAnim.AnimationState.GetCurrent(0).Animation
                        .duration;

                    StartCoroutine(DellayAnimWareHouse(time, other));
                }

                break;

            case "TableImage":
                // Clears the table's inProduct on every contact, including on the way back when no
                // transfer follows.
                other.GetComponent<PointTable>().inProduct = 0;

                // Any table contact with a step of 0 to 2 sets the step to 2 and saves it, so
                // touching a table completes that tutorial stage.
                if (Tutorial1.tutorial.tuto <= 2)
                {
                    Tutorial1.tutorial.tuto = 2;
                    Tutorial1.tutorial.SaveAllTutorial();
                }
                
                // typeProduct comes in groups of four per product line: 0 and 1 take productStore
                // and may hand back output, 2 takes the first intermediate, and 3 takes both; 4 to
                // 7, 8 to 11 and so on repeat the pattern. When there is nothing to give, isMove
                // stays false and the walk passes the table without stopping.
                if (isMoveDown)
                {
                    switch (other.GetComponent<PointTable>().typeProduct)
                    {
                        case 0:
                            if (productStore > 0)
                            {
                                // Set before the coroutine starts so the tween's OnComplete, if it
                                // arrives during the transfer, finds isMove true and does not
                                // advance.
                                isMove = true;
                                // Flour particles stand for the base stock in every group's first
                                // two cases.
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct0(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 1:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct1(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 2:
                            if (loaf > 0)
                            {
                                isMove = true;
                                chkInssResources = 2;
                                StartCoroutine(DellayTypesProduct2(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 3:
                            // Entered when either stock is positive; the coroutine then divides
                            // both stocks whether or not each is positive.
                            if (loaf > 0 || baguette > 0)
                            {
                                isMove = true;
                                // chkInssResources picks the particles from the positive stocks:
                                // loaf only 2, baguette only 3, both 4.
                                if (loaf > 0 && baguette <= 0)
                                {
                                    chkInssResources = 2;
                                }
                                else if (baguette > 0 && loaf <= 0)
                                {
                                    chkInssResources = 3;
                                }
                                else if (baguette > 0 && loaf > 0)
                                {
                                    chkInssResources = 4;
                                }

                                StartCoroutine(DellayTypesProduct3(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 4:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct4(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 5:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct5(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 6:
                            if (biscuit > 0)
                            {
                                isMove = true;
                                chkInssResources = 5;
                                StartCoroutine(DellayTypesProduct6(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 7:
                            if (biscuit > 0 || biscotti > 0)
                            {
                                isMove = true;
                                // Same choice for biscuit and biscotti: 5, 6 or 7.
                                if (biscuit > 0 && biscotti <= 0)
                                {
                                    chkInssResources = 5;
                                }
                                else if (biscotti > 0 && biscuit <= 0)
                                {
                                    chkInssResources = 6;
                                }
                                else if (biscotti > 0 && biscuit > 0)
                                {
                                    chkInssResources = 7;
                                }

                                StartCoroutine(DellayTypesProduct7(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 8:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct8(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 9:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct9(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 10:
                            if (muffin > 0)
                            {
                                isMove = true;
                                chkInssResources = 8;
                                StartCoroutine(DellayTypesProduct10(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 11:
                            if (muffin > 0 || scone > 0)
                            {
                                isMove = true;
                                // Same choice for muffin and scone: 8, 9 or 10.
                                if (muffin > 0 && scone <= 0)
                                {
                                    chkInssResources = 8;
                                }
                                else if (scone > 0 && muffin <= 0)
                                {
                                    chkInssResources = 9;
                                }
                                else if (scone > 0 && muffin > 0)
                                {
                                    chkInssResources = 10;
                                }

                                StartCoroutine(DellayTypesProduct11(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 12:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct12(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 13:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct13(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 14:
                            if (mousse > 0)
                            {
                                isMove = true;
                                chkInssResources = 11;
                                StartCoroutine(DellayTypesProduct14(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 15:
                            if (mousse > 0 || custard > 0)
                            {
                                isMove = true;
                                // Same choice for mousse and custard: 11, 12 or 13.
                                if (mousse > 0 && custard <= 0)
                                {
                                    chkInssResources = 11;
                                }
                                else if (custard > 0 && mousse <= 0)
                                {
                                    chkInssResources = 12;
                                }
                                else if (custard > 0 && mousse > 0)
                                {
                                    chkInssResources = 13;
                                }

                                StartCoroutine(DellayTypesProduct15(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 16:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct16(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 17:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct17(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 18:
                            if (cheeseCake > 0)
                            {
                                isMove = true;
                                chkInssResources = 14;
                                StartCoroutine(DellayTypesProduct18(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 19:
                            if (cheeseCake > 0 || fruitTart > 0)
                            {
                                isMove = true;
                                // Same choice for cheeseCake and fruitTart: 14, 15 or 16.
                                if (cheeseCake > 0 && fruitTart <= 0)
                                {
                                    chkInssResources = 14;
                                }
                                else if (fruitTart > 0 && cheeseCake <= 0)
                                {
                                    chkInssResources = 15;
                                }
                                else if (fruitTart > 0 && cheeseCake > 0)
                                {
                                    chkInssResources = 16;
                                }

                                StartCoroutine(DellayTypesProduct19(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 20:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct20(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 21:
                            if (productStore > 0)
                            {
                                isMove = true;
                                chkInssResources = 1;
                                StartCoroutine(DellayTypesProduct21(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 22:
                            if (souffle > 0)
                            {
                                isMove = true;
                                chkInssResources = 17;
                                StartCoroutine(DellayTypesProduct22(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;

                        case 23:
                            if (souffle > 0 || chiffon > 0)
                            {
                                isMove = true;
                                // Same choice for souffle and chiffon: 17, 18 or 19.
                                if (souffle > 0 && chiffon <= 0)
                                {
                                    chkInssResources = 17;
                                }
                                else if (chiffon > 0 && souffle <= 0)
                                {
                                    chkInssResources = 18;
                                }
                                else if (chiffon > 0 && souffle > 0)
                                {
                                    chkInssResources = 19;
                                }

                                StartCoroutine(DellayTypesProduct23(other));
                            }
                            else
                            {
                                isMove = false;
                            }

                            break;
                    }
                }

                break;

            case "Stone":
                // Stones that reach the carrier are switched off, which lets the pool hand them
                // out again.
                other.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Serves a table of type 0: after a random pickup animation and a 2-second wait it gives the
    /// table an equal share of productStore, then, if tablesType2 or tablesType3 has any table and
    /// this table has output ready, takes loaf up to the free room. It ends by upgrading the table,
    /// clearing isMove and resuming the walk.
    /// </summary>
    private IEnumerator DellayTypesProduct0(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        // The bar restarts at 0 so it fills during the 2-second wait below.
        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        // The divisor is the sum of the counts tablesType16, 13, 10, 7, 4 and 1 minus the tables
        // already served. Example: 3 tables in total, none served, productStore 90: share 30, capa
        // rises by 30, the display drops by 30, productStore becomes 60; the next such table gets
        // 60 / (3 - 1) = 30 again.
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        // productStore is lowered last because the three lines above divide its value before the
        // share is removed; moving this line up would shrink their share.
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        // Counting this table after the division makes the next one divide by one fewer.
        numberTable1++;
        if (GameController.gameCtrl.tablesType2.Count > 0 || GameController.gameCtrl.tablesType3.Count > 0)
        {
            // Output is only taken when the table flags it ready and holds more than 0.
            if (other.GetComponent<PointTable>().isCheckOutProduct &&
                other.GetComponent<PointTable>().outProduct > 0)
            {
                // Output particles show child 0 until leaving the table clears this.
                chkOutResources2 = 1;
                timeLoadChar1.value = 0;
                timeLoadChar1.gameObject.SetActive(true);
                // capa already includes the share just delivered, so the carrier can take back at
                // most what it has room for; output that fills that room gets the longer 2-second
                // wait with the bar kept visible.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    yield return new WaitForSeconds(2);
                }
                else if (other.GetComponent<PointTable>().outProduct < capa)
                {
                    // Output smaller than the free room needs only 1 second, and the bar is hidden
                    // at once.
                    yield return new WaitForSeconds(1);
                    timeLoadChar1.gameObject.SetActive(false);
                }

                // outProduct is read again after the wait, so any change during it counts.
                // Example: capa 30, outProduct 50: the table keeps 20, loaf and the display rise
                // by 30, capa becomes 0. With outProduct 10: capa 20, loaf +10, table 0.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    other.GetComponent<PointTable>().outProduct -= capa;
                    loaf += capa;
                    showTextProductChar1 += capa;
                    capa -= capa;
                }
                else
                {
                    capa -= other.GetComponent<PointTable>().outProduct;
                    loaf += other.GetComponent<PointTable>().outProduct;
                    showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                    other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
                }

                // Called only after output was collected from this table.
                other.GetComponent<PointTable>().UpgradesTableChar2();
            }
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        // isMove must be cleared before NextMovingDown, or DellayNextMove would find it still set
        // and the walk would stop.
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Same delivery as type 0 from productStore, but output is collected as baguette with particle
    /// child 1, and only when tablesType3 has a table and this table has output ready; the count
    /// check and the readiness checks form one condition.
    /// </summary>
    private IEnumerator DellayTypesProduct1(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        // Unlike type 0, a table here only collects when tablesType3 is non-empty, because only
        // loaf-plus-baguette tables take baguette.
        if (GameController.gameCtrl.tablesType3.Count > 0 && other.GetComponent<PointTable>().isCheckOutProduct &&
            other.GetComponent<PointTable>().outProduct > 0)
        {
            chkOutResources2 = 2;
            timeLoadChar1.value = 0;
            timeLoadChar1.gameObject.SetActive(true);
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                yield return new WaitForSeconds(2);
            }
            else if (other.GetComponent<PointTable>().outProduct < capa)
            {
                yield return new WaitForSeconds(1);
                timeLoadChar1.gameObject.SetActive(false);
            }

            // Takes the smaller of outProduct and capa into baguette, exactly as type 0 does for
            // loaf.
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                other.GetComponent<PointTable>().outProduct -= capa;
                baguette += capa;
                showTextProductChar1 += capa;
                capa -= capa;
            }
            else
            {
                capa -= other.GetComponent<PointTable>().outProduct;
                baguette += other.GetComponent<PointTable>().outProduct;
                showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
            }

            other.GetComponent<PointTable>().UpgradesTableChar2();
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes loaf: after the same animation and 2-second wait, its inProduct is
    /// loaf divided by the tables counted in tablesType2 and tablesType3 not yet served. Example: 3
    /// such tables, none served, loaf 60 gives 20 and leaves 40. No output is collected here.
    /// </summary>
    private IEnumerator DellayTypesProduct2(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        // The served count is numberTable2 + numberTable3, because tables of both kinds draw on
        // the same loaf stock.
        capa += loaf / (GameController.gameCtrl.tablesType2.Count + GameController.gameCtrl.tablesType3.Count -
                        (numberTable2 + numberTable3));
        other.GetComponent<PointTable>().inProduct = loaf / (GameController.gameCtrl.tablesType2.Count +
                                                             GameController.gameCtrl.tablesType3.Count -
                                                             (numberTable2 + numberTable3));
        showTextProductChar1 -= loaf / (GameController.gameCtrl.tablesType2.Count +
                                        GameController.gameCtrl.tablesType3.Count - (numberTable2 + numberTable3));
        // loaf changes last, after the three lines that use its old value.
        loaf -= loaf / (GameController.gameCtrl.tablesType2.Count + GameController.gameCtrl.tablesType3.Count -
                        (numberTable2 + numberTable3));
        // Only numberTable2 rises here; tables served by DellayTypesProduct3 raise numberTable3,
        // and the loaf divisor subtracts both.
        numberTable2++;
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes both loaf and baguette: the loaf share is split as in
    /// DellayTypesProduct2 and stored in inProduct, and the baguette share, divided by
    /// tablesType3's unserved tables alone, goes into inProduct2. Both shares add to capa and leave
    /// the display.
    /// </summary>
    private IEnumerator DellayTypesProduct3(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        // Uses the counters before this table is counted, so it gets an equal part of what is
        // left.
        capa += loaf / (GameController.gameCtrl.tablesType2.Count + GameController.gameCtrl.tablesType3.Count -
                        (numberTable2 + numberTable3));
        other.GetComponent<PointTable>().inProduct = loaf / (GameController.gameCtrl.tablesType2.Count +
                                                             GameController.gameCtrl.tablesType3.Count -
                                                             (numberTable2 + numberTable3));
        showTextProductChar1 -= loaf / (GameController.gameCtrl.tablesType2.Count +
                                        GameController.gameCtrl.tablesType3.Count - (numberTable2 + numberTable3));
        loaf -= loaf / (GameController.gameCtrl.tablesType2.Count + GameController.gameCtrl.tablesType3.Count -
                        (numberTable2 + numberTable3));
        // Example: tablesType3 holds 2 tables, none served, baguette 40: this table gets 20, capa
        // rises by 20 and 20 remains for the other one.
        capa += baguette / (GameController.gameCtrl.tablesType3.Count - numberTable3);
        other.GetComponent<PointTable>().inProduct2 = baguette / (GameController.gameCtrl.tablesType3.Count -
                                                                  numberTable3);
        showTextProductChar1 -= baguette / (GameController.gameCtrl.tablesType3.Count - numberTable3);
        baguette -= baguette / (GameController.gameCtrl.tablesType3.Count - numberTable3);
        // Raising numberTable3 shrinks both divisors for the next table: the loaf one through the
        // sum and the baguette one directly.
        numberTable3++;
        // Called only by the coroutines whose tables take a second product, after inProduct2 is
        // set.
        other.GetComponent<PointTable>().UpgradesTableProduct2();
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 4 table from productStore like type 0, and collects biscuit with particle
    /// child 2 when tablesType5 or tablesType6 has a table and this table has output ready.
    /// </summary>
    private IEnumerator DellayTypesProduct4(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        // The outer check only asks whether any biscuit-consuming table exists; the inner one
        // checks this table's readiness.
        if (GameController.gameCtrl.tablesType5.Count > 0 || GameController.gameCtrl.tablesType6.Count > 0)
        {
            if (other.GetComponent<PointTable>().isCheckOutProduct &&
                other.GetComponent<PointTable>().outProduct > 0)
            {
                chkOutResources2 = 3;
                timeLoadChar1.value = 0;
                timeLoadChar1.gameObject.SetActive(true);
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    yield return new WaitForSeconds(2);
                }
                else if (other.GetComponent<PointTable>().outProduct < capa)
                {
                    yield return new WaitForSeconds(1);
                    timeLoadChar1.gameObject.SetActive(false);
                }

                // Takes the smaller of outProduct and capa into biscuit; with capa 25 and
                // outProduct 40 the table keeps 15.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    other.GetComponent<PointTable>().outProduct -= capa;
                    biscuit += capa;
                    showTextProductChar1 += capa;
                    capa -= capa;
                }
                else
                {
                    capa -= other.GetComponent<PointTable>().outProduct;
                    biscuit += other.GetComponent<PointTable>().outProduct;
                    showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                    other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
                }

                other.GetComponent<PointTable>().UpgradesTableChar2();
            }
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 5 table from productStore like type 0, and collects biscotti with particle
    /// child 3 only when tablesType6 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct5(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        // Combined into one condition, as in type 1: the count check and the table's readiness
        // must all hold.
        if (GameController.gameCtrl.tablesType6.Count > 0 && other.GetComponent<PointTable>().isCheckOutProduct &&
            other.GetComponent<PointTable>().outProduct > 0)
        {
            chkOutResources2 = 4;
            timeLoadChar1.value = 0;
            timeLoadChar1.gameObject.SetActive(true);
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                yield return new WaitForSeconds(2);
            }
            else if (other.GetComponent<PointTable>().outProduct < capa)
            {
                yield return new WaitForSeconds(1);
                timeLoadChar1.gameObject.SetActive(false);
            }

            // Takes the smaller of outProduct and capa into biscotti and the display.
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                other.GetComponent<PointTable>().outProduct -= capa;
                biscotti += capa;
                showTextProductChar1 += capa;
                capa -= capa;
            }
            else
            {
                capa -= other.GetComponent<PointTable>().outProduct;
                biscotti += other.GetComponent<PointTable>().outProduct;
                showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
            }

            other.GetComponent<PointTable>().UpgradesTableChar2();
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes biscuit: the share is biscuit divided by tablesType5 plus
    /// tablesType6 minus numberTable4 + numberTable5, and this table counts itself in numberTable4.
    /// </summary>
    private IEnumerator DellayTypesProduct6(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += biscuit / (GameController.gameCtrl.tablesType5.Count + GameController.gameCtrl.tablesType6.Count -
                           (numberTable4 + numberTable5));
        other.GetComponent<PointTable>().inProduct = biscuit / (GameController.gameCtrl.tablesType5.Count +
                                                                GameController.gameCtrl.tablesType6.Count -
                                                                (numberTable4 + numberTable5));
        showTextProductChar1 -= biscuit / (GameController.gameCtrl.tablesType5.Count +
                                           GameController.gameCtrl.tablesType6.Count - (numberTable4 + numberTable5));
        // biscuit is reduced last so the three lines above see the same value; with 2 unserved
        // tables and biscuit 50 each line uses 25.
        biscuit -= biscuit / (GameController.gameCtrl.tablesType5.Count + GameController.gameCtrl.tablesType6.Count -
                              (numberTable4 + numberTable5));
        numberTable4++;
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes both biscuit and biscotti: biscuit is split as in type 6, and
    /// biscotti, divided by tablesType6 minus numberTable5, goes into inProduct2.
    /// </summary>
    private IEnumerator DellayTypesProduct7(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += biscuit / (GameController.gameCtrl.tablesType5.Count + GameController.gameCtrl.tablesType6.Count -
                           (numberTable4 + numberTable5));
        other.GetComponent<PointTable>().inProduct = biscuit / (GameController.gameCtrl.tablesType5.Count +
                                                                GameController.gameCtrl.tablesType6.Count -
                                                                (numberTable4 + numberTable5));
        showTextProductChar1 -= biscuit / (GameController.gameCtrl.tablesType5.Count +
                                           GameController.gameCtrl.tablesType6.Count - (numberTable4 + numberTable5));
        biscuit -= biscuit / (GameController.gameCtrl.tablesType5.Count + GameController.gameCtrl.tablesType6.Count -
                              (numberTable4 + numberTable5));
        // Example: tablesType6 holds 3 tables, numberTable5 1, biscotti 40: share 20, leaving 20.
        capa += biscotti / (GameController.gameCtrl.tablesType6.Count - numberTable5);
        other.GetComponent<PointTable>().inProduct2 = biscotti /
                                                      (GameController.gameCtrl.tablesType6.Count -
                                                       numberTable5);
        showTextProductChar1 -= biscotti / (GameController.gameCtrl.tablesType6.Count - numberTable5);
        biscotti -= biscotti / (GameController.gameCtrl.tablesType6.Count - numberTable5);
        // Counting in numberTable5 lowers both the biscuit and the biscotti divisor for the next
        // table of this kind.
        numberTable5++;
        other.GetComponent<PointTable>().UpgradesTableProduct2();
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 8 table from productStore like type 0, and collects muffin with particle child
    /// 4 when tablesType8 or tablesType9 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct8(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType8.Count > 0 || GameController.gameCtrl.tablesType9.Count > 0)
        {
            if (other.GetComponent<PointTable>().isCheckOutProduct &&
                other.GetComponent<PointTable>().outProduct > 0)
            {
                chkOutResources2 = 5;
                timeLoadChar1.value = 0;
                timeLoadChar1.gameObject.SetActive(true);
                // The wait is chosen before the transfer, but the transfer re-reads outProduct
                // afterwards.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    yield return new WaitForSeconds(2);
                }
                else if (other.GetComponent<PointTable>().outProduct < capa)
                {
                    yield return new WaitForSeconds(1);
                    timeLoadChar1.gameObject.SetActive(false);
                }

                // Takes the smaller of outProduct and capa into muffin.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    other.GetComponent<PointTable>().outProduct -= capa;
                    muffin += capa;
                    showTextProductChar1 += capa;
                    capa -= capa;
                }
                else
                {
                    capa -= other.GetComponent<PointTable>().outProduct;
                    muffin += other.GetComponent<PointTable>().outProduct;
                    showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                    other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
                }

                other.GetComponent<PointTable>().UpgradesTableChar2();
            }
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 9 table from productStore like type 0, and collects scone with particle child
    /// 5 only when tablesType9 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct9(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType9.Count > 0 && other.GetComponent<PointTable>().isCheckOutProduct &&
            other.GetComponent<PointTable>().outProduct > 0)
        {
            chkOutResources2 = 6;
            timeLoadChar1.value = 0;
            timeLoadChar1.gameObject.SetActive(true);
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                yield return new WaitForSeconds(2);
            }
            else if (other.GetComponent<PointTable>().outProduct < capa)
            {
                yield return new WaitForSeconds(1);
                timeLoadChar1.gameObject.SetActive(false);
            }

            // Takes the smaller of outProduct and capa into scone; an exact match takes everything
            // and leaves capa 0.
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                other.GetComponent<PointTable>().outProduct -= capa;
                scone += capa;
                showTextProductChar1 += capa;
                capa -= capa;
            }
            else
            {
                capa -= other.GetComponent<PointTable>().outProduct;
                scone += other.GetComponent<PointTable>().outProduct;
                showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
            }

            other.GetComponent<PointTable>().UpgradesTableChar2();
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes muffin: divides by tablesType8 plus tablesType9 minus numberTable6
    /// + numberTable7 and counts itself in numberTable6.
    /// </summary>
    private IEnumerator DellayTypesProduct10(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += muffin / (GameController.gameCtrl.tablesType8.Count + GameController.gameCtrl.tablesType9.Count -
                          (numberTable6 + numberTable7));
        other.GetComponent<PointTable>().inProduct = muffin / (GameController.gameCtrl.tablesType8.Count +
                                                               GameController.gameCtrl.tablesType9.Count -
                                                               (numberTable6 + numberTable7));
        showTextProductChar1 -= muffin / (GameController.gameCtrl.tablesType8.Count + GameController.gameCtrl.tablesType9.Count -
                                         (numberTable6 + numberTable7));
        // muffin is reduced after the three uses of its old value; with 4 unserved tables and
        // muffin 80 each line uses 20.
        muffin -= muffin / (GameController.gameCtrl.tablesType8.Count + GameController.gameCtrl.tablesType9.Count -
                            (numberTable6 + numberTable7));
        numberTable6++;
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes muffin and scone: muffin is split as in type 10, and scone,
    /// divided by tablesType9 minus numberTable7, goes into inProduct2.
    /// </summary>
    private IEnumerator DellayTypesProduct11(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += muffin / (GameController.gameCtrl.tablesType8.Count + GameController.gameCtrl.tablesType9.Count -
                          (numberTable6 + numberTable7));
        other.GetComponent<PointTable>().inProduct = muffin / (GameController.gameCtrl.tablesType8.Count +
                                                               GameController.gameCtrl.tablesType9.Count -
                                                               (numberTable6 + numberTable7));
        showTextProductChar1 -= muffin / (GameController.gameCtrl.tablesType8.Count + GameController.gameCtrl.tablesType9.Count -
                                         (numberTable6 + numberTable7));
        muffin -= muffin / (GameController.gameCtrl.tablesType8.Count + GameController.gameCtrl.tablesType9.Count -
                            (numberTable6 + numberTable7));
        // Example: tablesType9 holds 1 table, numberTable7 0, scone 30: the whole 30 goes to this
        // table.
        capa += scone / (GameController.gameCtrl.tablesType9.Count - numberTable7);
        other.GetComponent<PointTable>().inProduct2 =
            scone / (GameController.gameCtrl.tablesType9.Count - numberTable7);
        showTextProductChar1 -= scone / (GameController.gameCtrl.tablesType9.Count - numberTable7);
        scone -= scone / (GameController.gameCtrl.tablesType9.Count - numberTable7);
        // Counting in numberTable7 lowers both the muffin and the scone divisor for later tables
        // of this kind.
        numberTable7++;
        other.GetComponent<PointTable>().UpgradesTableProduct2();
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 12 table from productStore like type 0, and collects mousse with particle
    /// child 6 when tablesType11 or tablesType12 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct12(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType11.Count > 0 || GameController.gameCtrl.tablesType12.Count > 0)
        {
            if (other.GetComponent<PointTable>().isCheckOutProduct &&
                other.GetComponent<PointTable>().outProduct > 0)
            {
                chkOutResources2 = 7;
                timeLoadChar1.value = 0;
                timeLoadChar1.gameObject.SetActive(true);
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    yield return new WaitForSeconds(2);
                }
                else if (other.GetComponent<PointTable>().outProduct < capa)
                {
                    yield return new WaitForSeconds(1);
                    timeLoadChar1.gameObject.SetActive(false);
                }

                // Takes the smaller of outProduct and capa into mousse.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    other.GetComponent<PointTable>().outProduct -= capa;
                    mousse += capa;
                    showTextProductChar1 += capa;
                    capa -= capa;
                }
                else
                {
                    capa -= other.GetComponent<PointTable>().outProduct;
                    mousse += other.GetComponent<PointTable>().outProduct;
                    showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                    other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
                }

                other.GetComponent<PointTable>().UpgradesTableChar2();
            }
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 13 table from productStore like type 0, and collects custard with particle
    /// child 7 only when tablesType12 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct13(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType12.Count > 0 && other.GetComponent<PointTable>().isCheckOutProduct &&
            other.GetComponent<PointTable>().outProduct > 0)
        {
            chkOutResources2 = 8;
            timeLoadChar1.value = 0;
            timeLoadChar1.gameObject.SetActive(true);
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                yield return new WaitForSeconds(2);
            }
            else if (other.GetComponent<PointTable>().outProduct < capa)
            {
                yield return new WaitForSeconds(1);
                timeLoadChar1.gameObject.SetActive(false);
            }

            // Takes the smaller of outProduct and capa into custard and the display.
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                other.GetComponent<PointTable>().outProduct -= capa;
                custard += capa;
                showTextProductChar1 += capa;
                capa -= capa;
            }
            else
            {
                capa -= other.GetComponent<PointTable>().outProduct;
                custard += other.GetComponent<PointTable>().outProduct;
                showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
            }

            other.GetComponent<PointTable>().UpgradesTableChar2();
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes mousse: divides by tablesType11 plus tablesType12 minus
    /// numberTable8 + numberTable9 and counts itself in numberTable8.
    /// </summary>
    private IEnumerator DellayTypesProduct14(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += mousse / (GameController.gameCtrl.tablesType11.Count + GameController.gameCtrl.tablesType12.Count -
                          (numberTable8 + numberTable9));
        other.GetComponent<PointTable>().inProduct = mousse / (GameController.gameCtrl.tablesType11.Count +
                                                               GameController.gameCtrl.tablesType12.Count -
                                                               (numberTable8 + numberTable9));
        showTextProductChar1 -= mousse / (GameController.gameCtrl.tablesType11.Count +
                                          GameController.gameCtrl.tablesType12.Count - (numberTable8 + numberTable9));
        // mousse is reduced last; with 2 unserved tables and mousse 70 each line uses 35.
        mousse -= mousse / (GameController.gameCtrl.tablesType11.Count + GameController.gameCtrl.tablesType12.Count -
                            (numberTable8 + numberTable9));
        numberTable8++;
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes mousse and custard: mousse is split as in type 14, and custard,
    /// divided by tablesType12 minus numberTable9, goes into inProduct2.
    /// </summary>
    private IEnumerator DellayTypesProduct15(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += mousse / (GameController.gameCtrl.tablesType11.Count + GameController.gameCtrl.tablesType12.Count -
                          (numberTable8 + numberTable9));
        other.GetComponent<PointTable>().inProduct = mousse / (GameController.gameCtrl.tablesType11.Count +
                                                               GameController.gameCtrl.tablesType12.Count -
                                                               (numberTable8 + numberTable9));
        showTextProductChar1 -= mousse / (GameController.gameCtrl.tablesType11.Count +
                                          GameController.gameCtrl.tablesType12.Count - (numberTable8 + numberTable9));
        mousse -= mousse / (GameController.gameCtrl.tablesType11.Count + GameController.gameCtrl.tablesType12.Count -
                            (numberTable8 + numberTable9));
        // Example: tablesType12 holds 2 tables, numberTable9 0, custard 18: share 9.
        capa += custard / (GameController.gameCtrl.tablesType12.Count - numberTable9);
        other.GetComponent<PointTable>().inProduct2 =
            custard / (GameController.gameCtrl.tablesType12.Count - numberTable9);
        showTextProductChar1 -= custard / (GameController.gameCtrl.tablesType12.Count - numberTable9);
        custard -= custard / (GameController.gameCtrl.tablesType12.Count - numberTable9);
        // Counting in numberTable9 lowers both divisors for the next table of this kind.
        numberTable9++;
        other.GetComponent<PointTable>().UpgradesTableProduct2();
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 16 table from productStore like type 0, and collects cheeseCake with particle
    /// child 8 when tablesType14 or tablesType15 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct16(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType14.Count > 0 || GameController.gameCtrl.tablesType15.Count > 0)
        {
            if (other.GetComponent<PointTable>().isCheckOutProduct &&
                other.GetComponent<PointTable>().outProduct > 0)
            {
                chkOutResources2 = 9;
                timeLoadChar1.value = 0;
                timeLoadChar1.gameObject.SetActive(true);
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    yield return new WaitForSeconds(2);
                }
                else if (other.GetComponent<PointTable>().outProduct < capa)
                {
                    yield return new WaitForSeconds(1);
                    timeLoadChar1.gameObject.SetActive(false);
                }

                // Takes the smaller of outProduct and capa into cheeseCake.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    other.GetComponent<PointTable>().outProduct -= capa;
                    cheeseCake += capa;
                    showTextProductChar1 += capa;
                    capa -= capa;
                }
                else
                {
                    capa -= other.GetComponent<PointTable>().outProduct;
                    cheeseCake += other.GetComponent<PointTable>().outProduct;
                    showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                    other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
                }

                other.GetComponent<PointTable>().UpgradesTableChar2();
            }
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 17 table from productStore like type 0, and collects fruitTart with particle
    /// child 9 only when tablesType15 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct17(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType15.Count > 0 && other.GetComponent<PointTable>().isCheckOutProduct &&
            other.GetComponent<PointTable>().outProduct > 0)
        {
            chkOutResources2 = 10;
            timeLoadChar1.value = 0;
            timeLoadChar1.gameObject.SetActive(true);
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                yield return new WaitForSeconds(2);
            }
            else if (other.GetComponent<PointTable>().outProduct < capa)
            {
                yield return new WaitForSeconds(1);
                timeLoadChar1.gameObject.SetActive(false);
            }

            // Takes the smaller of outProduct and capa into fruitTart.
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                other.GetComponent<PointTable>().outProduct -= capa;
                fruitTart += capa;
                showTextProductChar1 += capa;
                capa -= capa;
            }
            else
            {
                capa -= other.GetComponent<PointTable>().outProduct;
                fruitTart += other.GetComponent<PointTable>().outProduct;
                showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
            }

            other.GetComponent<PointTable>().UpgradesTableChar2();
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes cheeseCake: divides by tablesType14 plus tablesType15 minus
    /// numberTable10 + numberTable11 and counts itself in numberTable10.
    /// </summary>
    private IEnumerator DellayTypesProduct18(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += cheeseCake / (GameController.gameCtrl.tablesType14.Count + GameController.gameCtrl.tablesType15.Count -
                              (numberTable10 + numberTable11));
        other.GetComponent<PointTable>().inProduct = cheeseCake / (GameController.gameCtrl.tablesType14.Count +
                                                                   GameController.gameCtrl.tablesType15.Count -
                                                                   (numberTable10 + numberTable11));
        showTextProductChar1 -= cheeseCake / (GameController.gameCtrl.tablesType14.Count +
                                              GameController.gameCtrl.tablesType15.Count -
                                              (numberTable10 + numberTable11));
        // cheeseCake is reduced last; with 3 unserved tables and cheeseCake 90 each line uses 30.
        cheeseCake -= cheeseCake / (GameController.gameCtrl.tablesType14.Count +
                                    GameController.gameCtrl.tablesType15.Count - (numberTable10 + numberTable11));
        numberTable10++;
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes cheeseCake and fruitTart: cheeseCake is split as in type 18, and
    /// fruitTart, divided by tablesType15 minus numberTable11, goes into inProduct2.
    /// </summary>
    private IEnumerator DellayTypesProduct19(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += cheeseCake / (GameController.gameCtrl.tablesType14.Count + GameController.gameCtrl.tablesType15.Count -
                              (numberTable10 + numberTable11));
        other.GetComponent<PointTable>().inProduct = cheeseCake / (GameController.gameCtrl.tablesType14.Count +
                                                                   GameController.gameCtrl.tablesType15.Count -
                                                                   (numberTable10 + numberTable11));
        showTextProductChar1 -= cheeseCake / (GameController.gameCtrl.tablesType14.Count +
                                              GameController.gameCtrl.tablesType15.Count -
                                              (numberTable10 + numberTable11));
        cheeseCake -= cheeseCake / (GameController.gameCtrl.tablesType14.Count +
                                    GameController.gameCtrl.tablesType15.Count - (numberTable10 + numberTable11));
        // Example: tablesType15 holds 2 tables, numberTable11 1, fruitTart 12: the last table gets
        // all 12.
        capa += fruitTart / (GameController.gameCtrl.tablesType15.Count - numberTable11);
        other.GetComponent<PointTable>().inProduct2 =
            fruitTart / (GameController.gameCtrl.tablesType15.Count - numberTable11);
        showTextProductChar1 -= fruitTart / (GameController.gameCtrl.tablesType15.Count - numberTable11);
        fruitTart -= fruitTart / (GameController.gameCtrl.tablesType15.Count - numberTable11);
        // Counting in numberTable11 lowers both divisors for the next table of this kind.
        numberTable11++;
        other.GetComponent<PointTable>().UpgradesTableProduct2();
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 20 table from productStore like type 0, and collects souffle with particle
    /// child 10 when tablesType17 or tablesType18 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct20(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType17.Count > 0 || GameController.gameCtrl.tablesType18.Count > 0)
        {
            if (other.GetComponent<PointTable>().isCheckOutProduct &&
                other.GetComponent<PointTable>().outProduct > 0)
            {
                chkOutResources2 = 11;
                timeLoadChar1.value = 0;
                timeLoadChar1.gameObject.SetActive(true);
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    yield return new WaitForSeconds(2);
                }
                else if (other.GetComponent<PointTable>().outProduct < capa)
                {
                    yield return new WaitForSeconds(1);
                    timeLoadChar1.gameObject.SetActive(false);
                }

                // Takes the smaller of outProduct and capa into souffle.
                if (other.GetComponent<PointTable>().outProduct >= capa)
                {
                    other.GetComponent<PointTable>().outProduct -= capa;
                    souffle += capa;
                    showTextProductChar1 += capa;
                    capa -= capa;
                }
                else
                {
                    capa -= other.GetComponent<PointTable>().outProduct;
                    souffle += other.GetComponent<PointTable>().outProduct;
                    showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                    other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
                }

                other.GetComponent<PointTable>().UpgradesTableChar2();
            }
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a type 21 table from productStore like type 0, and collects chiffon with particle
    /// child 11 only when tablesType18 has a table.
    /// </summary>
    private IEnumerator DellayTypesProduct21(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                                GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                                GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                                numberTable1);
        other.GetComponent<PointTable>().inProduct = productStore / (GameController.gameCtrl.tablesType16.Count +
                                                                     GameController.gameCtrl.tablesType13.Count +
                                                                     GameController.gameCtrl.tablesType10.Count +
                                                                     GameController.gameCtrl.tablesType7.Count +
                                                                     GameController.gameCtrl.tablesType4.Count +
                                                                     GameController.gameCtrl.tablesType1.Count -
                                                                     numberTable1);
        showTextProductChar1 -=
            productStore / (GameController.gameCtrl.tablesType16.Count + GameController.gameCtrl.tablesType13.Count +
                            GameController.gameCtrl.tablesType10.Count + GameController.gameCtrl.tablesType7.Count +
                            GameController.gameCtrl.tablesType4.Count + GameController.gameCtrl.tablesType1.Count -
                            numberTable1);
        productStore -= productStore / (GameController.gameCtrl.tablesType16.Count +
                                        GameController.gameCtrl.tablesType13.Count +
                                        GameController.gameCtrl.tablesType10.Count +
                                        GameController.gameCtrl.tablesType7.Count +
                                        GameController.gameCtrl.tablesType4.Count +
                                        GameController.gameCtrl.tablesType1.Count - numberTable1);

        numberTable1++;
        if (GameController.gameCtrl.tablesType18.Count > 0 && other.GetComponent<PointTable>().isCheckOutProduct &&
            other.GetComponent<PointTable>().outProduct > 0)
        {
            chkOutResources2 = 12;
            timeLoadChar1.value = 0;
            timeLoadChar1.gameObject.SetActive(true);
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                yield return new WaitForSeconds(2);
            }
            else if (other.GetComponent<PointTable>().outProduct < capa)
            {
                yield return new WaitForSeconds(1);
                timeLoadChar1.gameObject.SetActive(false);
            }

            // Takes the smaller of outProduct and capa into chiffon; child 11 is the last output
            // look InsOutProduct2 handles.
            if (other.GetComponent<PointTable>().outProduct >= capa)
            {
                other.GetComponent<PointTable>().outProduct -= capa;
                chiffon += capa;
                showTextProductChar1 += capa;
                capa -= capa;
            }
            else
            {
                capa -= other.GetComponent<PointTable>().outProduct;
                chiffon += other.GetComponent<PointTable>().outProduct;
                showTextProductChar1 += other.GetComponent<PointTable>().outProduct;
                other.GetComponent<PointTable>().outProduct -= other.GetComponent<PointTable>().outProduct;
            }

            other.GetComponent<PointTable>().UpgradesTableChar2();
        }

        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes souffle: divides by tablesType17 plus tablesType18 minus
    /// numberTable12 + numberTable13 and counts itself in numberTable12.
    /// </summary>
    private IEnumerator DellayTypesProduct22(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += souffle / (GameController.gameCtrl.tablesType17.Count + GameController.gameCtrl.tablesType18.Count -
                           (numberTable12 + numberTable13));
        other.GetComponent<PointTable>().inProduct = souffle / (GameController.gameCtrl.tablesType17.Count +
                                                                GameController.gameCtrl.tablesType18.Count -
                                                                (numberTable12 + numberTable13));
        showTextProductChar1 -= souffle / (GameController.gameCtrl.tablesType17.Count +
                                           GameController.gameCtrl.tablesType18.Count - (numberTable12 + numberTable13));
        // souffle is reduced last; with 5 unserved tables and souffle 100 each line uses 20.
        souffle -= souffle / (GameController.gameCtrl.tablesType17.Count + GameController.gameCtrl.tablesType18.Count -
                              (numberTable12 + numberTable13));
        numberTable12++;
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Serves a table that takes souffle and chiffon: souffle is split as in type 22, and chiffon,
    /// divided by tablesType18 minus numberTable13, goes into inProduct2.
    /// </summary>
    private IEnumerator DellayTypesProduct23(Collider2D other)
    {
        switch (Random.Range(0, 3))
        {
            case 0:
                allAnim.state.SetAnimation(0, pickup, true);
                break;

            case 1:
                allAnim.state.SetAnimation(0, pickup2, true);
                break;

            case 2:
                allAnim.state.SetAnimation(0, pickup3, true);
                break;
        }

        timeLoadChar1.value = 0;
        timeLoadChar1.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        capa += souffle / (GameController.gameCtrl.tablesType17.Count + GameController.gameCtrl.tablesType18.Count -
                           (numberTable12 + numberTable13));
        other.GetComponent<PointTable>().inProduct = souffle / (GameController.gameCtrl.tablesType17.Count +
                                                                GameController.gameCtrl.tablesType18.Count -
                                                                (numberTable12 + numberTable13));
        showTextProductChar1 -= souffle / (GameController.gameCtrl.tablesType17.Count +
                                           GameController.gameCtrl.tablesType18.Count -
                                           (numberTable12 + numberTable13));
        souffle -= souffle / (GameController.gameCtrl.tablesType17.Count + GameController.gameCtrl.tablesType18.Count -
                              (numberTable12 + numberTable13));
        // Example: tablesType18 holds 3 tables, numberTable13 0, chiffon 60: share 20, leaving 40
        // for the other two.
        capa += chiffon / (GameController.gameCtrl.tablesType18.Count - numberTable13);
        other.GetComponent<PointTable>().inProduct2 =
            chiffon / (GameController.gameCtrl.tablesType18.Count - numberTable13);
        showTextProductChar1 -=
            chiffon / (GameController.gameCtrl.tablesType18.Count - numberTable13);
        chiffon -= chiffon / (GameController.gameCtrl.tablesType18.Count - numberTable13);
        // Counting in numberTable13 lowers both divisors for the next table of this kind.
        numberTable13++;
        other.GetComponent<PointTable>().UpgradesTableProduct2();
        other.GetComponent<PointTable>().UpgradesTableChar1();
        isMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Leaving a table stops both particle streams; leaving the storage stops stone spawning and
    /// lowers the warehouse's entry count, returning the warehouse to a looping Idle_01 once the
    /// count is 0.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag.Equals("TableImage"))
        {
            chkInssResources = 0;

            chkOutResources2 = 0;
        }

        if (other.gameObject.tag.Equals("Storage"))
        {
            isStore = false;
            // The count never goes below 0, even if an exit arrives without a matching entry.
            if (WareHouseController.wareHouse.chkAnimWareHouse > 0)
            {
                WareHouseController.wareHouse.chkAnimWareHouse--;
            }

            if (WareHouseController.wareHouse.chkAnimWareHouse <= 0)
            {
                other.GetComponent<WareHouseSpine>().allAnim.state.SetAnimation(0, "Idle_01", true);
            }
        }
    }

    /// <summary>
    /// Timer-paced spawn: while timeStay is positive it only counts down by Time.deltaTime; at or
    /// below 0 it spawns one tagged object beside the carrier and restarts at 0.4 seconds.
    /// </summary>
    public void InsstanceMaterial(string tag)
    {
        if (timeStay > 0)
        {
            timeStay -= Time.deltaTime;
        }
        else
        {
            InsStoneMiddle(tag);
            timeStay = 0.4f;
        }
    }

    /// <summary>
    /// Spawns storage stones at the shared 0.4-second pace, but only once the tutorial step is at
    /// least 1; before that timeStay is not counted down here.
    /// </summary>
    public void InsstanceProductStore()
    {
        if (Tutorial1.tutorial.tuto >= 1)
        {
            if (timeStay > 0)
            {
                timeStay -= Time.deltaTime;
            }
            else
            {
                InsStoneLeft();
                timeStay = 0.4f;
            }
        }
    }
}
