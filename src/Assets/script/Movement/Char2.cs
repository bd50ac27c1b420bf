/*
 * Drives a carrier that shuttles between a market and a chain of tables. It walks out along
 * tranPaths with DOTween, stops at each table trigger to take product up to its capacity, and
 * turns back when the path ends or capacity reaches zero; at the start point it banks the carried
 * amount into TableController's totalGold. Movement is a callback chain: MovingDown completes into
 * NextMovingDown and DellayNextMove, MovingUp completes into NextMovingUp, and the walk home ends
 * in Dellay, which starts the next outward trip. The index i, storageGold, capacityChar2 and
 * chkMove are shared by these steps and by the trigger handlers, which change them mid-walk.
 * Nothing moves until DellayMove sees tutorial step 4 or later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;

public class Char2 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start; this is a separate field from the lazily found instance behind the char2
    /// property.
    /// </summary>
    public static Char2 _ch2;
    /// <summary>
    /// Progress bar shown while picking up or unloading; Update fills it and hides it once it is
    /// full.
    /// </summary>
    public Slider timeLoadChar2;
    public Text txtProductOut;
    public DOTweenPath tw;
    public SkeletonAnimation allAnim;

    [SpineAnimation]
    public string pickup;

    [SpineAnimation]
    public string pickup2;

    [SpineAnimation]
    public string pickup3;

    [SpineAnimation]
    public string runStart;

    [SpineAnimation]
    public string runBack;
    [SpineAnimation]
    public string runBack2;

    [SpineAnimation]
    public string idle;

    public Transform beginPoint;
    /// <summary>
    /// Waypoints walked in order, replaced by the background controller's list when movement
    /// starts; the parity of the current index decides which way the skeleton faces.
    /// </summary>
    public List<Transform> tranPaths;

    /// <summary>
    /// True on outward legs; table pickups and output-material spawning happen only while it is
    /// set.
    /// </summary>
    public bool isMoveDown;
    /// <summary>
    /// Room left for product; each pickup reduces it, and every entry into the market trigger
    /// refills it from the market's total capacity.
    /// </summary>
    public double capacityChar2;
    [HideInInspector]
    public int i;
    /// <summary>
    /// Duration in seconds of each waypoint tween, so a smaller value means faster walking;
    /// CheckAllSpeed recomputes it.
    /// </summary>
    public float walkSpeed;
    /// <summary>
    /// Set while a table pickup is in progress; DellayNextMove does nothing while it is true, which
    /// holds the carrier at the table.
    /// </summary>
    public bool chkMove;

    /// <summary>
    /// Amount being carried; Dellay banks it and sets it back to zero.
    /// </summary>
    public double storageGold;
    [HideInInspector]
    public bool isMarket;

    [HideInInspector]
    public float timeStay;
    [HideInInspector]
    public int chkOutResources;

    public Button btnTutorial2;
    public GameObject tut2;

    static Char2 _char2;
    /// <summary>
    /// Save snapshot filled from PlayerPrefs in OnEnable.
    /// </summary>
    private Data myData = new Data();
    /// <summary>
    /// Finds the scene instance on first access and caches it for later calls.
    /// </summary>
    public static Char2 char2
    {
        get
        {
            if (_char2 == null)
            {
                _char2 = FindObjectOfType<Char2>();
            }
            return _char2;
        }
    }

    /// <summary>
    /// Reloads the saved JSON from PlayerPrefs and pushes its tutorial step into Tutorial1. The
    /// hint is shown only at step 3 and hidden at later steps. Without a save, myData keeps its
    /// defaults.
    /// </summary>
    private void OnEnable()
    {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            Tutorial1.tutorial.tuto = myData.tuTorial;
        }
        if (myData.tuTorial == 3)
        {
            tut2.SetActive(true);
            btnTutorial2.gameObject.SetActive(true);
        }
        else if (myData.tuTorial > 3)
        {
            tut2.SetActive(false);
            btnTutorial2.gameObject.SetActive(false);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Starts the idle loop, the speed polling and the tutorial wait; walking itself begins
        // from DellayMove.
        _ch2 = this;
        allAnim.state.SetAnimation(0, idle, true);
        StartCoroutine(CheckAllSpeed());
        StartCoroutine(DellayMove());
    }

    /// <summary>
    /// Polls every 0.6 seconds by restarting itself. From tutorial step 4 on, it hides the hint,
    /// takes the path list from BackGroundController and starts the first outward walk with i at 0.
    /// At step 3 it shows the hint only once the first table holds product.
    /// </summary>
    IEnumerator DellayMove()
    {
        yield return new WaitForSeconds(0.6f);
        if (Tutorial1.tutorial.tuto >= 4)
        {
            tut2.SetActive(false);
            btnTutorial2.gameObject.SetActive(false);
            tranPaths = BackGroundController.backGr.ch2TranPaths;
            MovingDown();
        }
        else
        {
            if (Tutorial1.tutorial.tuto == 3)
            {
                if (TableController.table.tableProduct[0] > 0)
                {
                    tut2.SetActive(true);
                    btnTutorial2.gameObject.SetActive(true);
                }
            }
            StartCoroutine(DellayMove());
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes the carried-amount label every frame.
        txtProductOut.text = "" + Utilities.ConvertCash(storageGold);
        if (isMarket)
        {
            DellayInsPie();
        }
        // Advances the progress bar by frame time. Slider clamps its value to maxValue, so the
        // equality check below is eventually reached, which resets and hides the bar.
        if (timeLoadChar2.value < timeLoadChar2.maxValue && timeLoadChar2.gameObject.activeSelf == true)
        {
            timeLoadChar2.value += Time.deltaTime;
        }
        if (timeLoadChar2.value == timeLoadChar2.maxValue)
        {
            timeLoadChar2.value = 0;
            timeLoadChar2.gameObject.SetActive(false);
        }
        // While walking outward past a table that has product, spawns output effects on a timer.
        if (isMoveDown == true)
        {
            if (chkOutResources != 0)
            {
                InsstanceMaterial();
            }
        }

    }

    /// <summary>
    /// Recomputes the leg duration every 3 seconds. Example: totalWalkSpeed 2 and speedBoost 1 give
    /// (3 - 1) / 1 = 2, which is at least 0.6, so it is halved to 1 second per leg.
    /// </summary>
    IEnumerator CheckAllSpeed()
    {
        walkSpeed = (float)((3 - (MarketController._mk.totalWalkSpeed / 2)) / GameController.gameCtrl.speedBoost);
        if (walkSpeed >= 0.6f)
        {
            walkSpeed /= 2;
        }
        yield return new WaitForSeconds(3f);
        StartCoroutine(CheckAllSpeed());
    }

    /// <summary>
    /// Starts one outward leg toward tranPaths[i]. When carrying anything, it shows the amount and
    /// picks one of two loaded run animations at random; otherwise the empty run animation plays
    /// and the label is hidden.
    /// </summary>
    public void MovingDown()
    {
        if (storageGold > 0)
        {
            txtProductOut.enabled = true;
            switch (Random.Range(0, 2))
            {
                case 0:
                    allAnim.state.SetAnimation(0, runBack, true);
                    break;
                case 1:
                    allAnim.state.SetAnimation(0, runBack2, true);
                    break;
            }
        }
        else
        {
            txtProductOut.enabled = false;
            allAnim.state.SetAnimation(0, runStart, true);
        }
        isMoveDown = true;
        // Waypoints at even indices leave the skeleton unflipped, and odd ones flip it.
        if (tranPaths.IndexOf(tranPaths[i]) % 2 == 0)
        {
            allAnim.Skeleton.FlipX = false;
        }
        else
        {
            allAnim.Skeleton.FlipX = true;
        }
        // Index 0 is reached with a zero-length tween, so the first leg snaps to the start point;
        // its completion still runs NextMovingDown.
        if (i == 0)
        {
            transform.DOMove(tranPaths[0].position, 0).SetEase(Ease.Linear).OnComplete(NextMovingDown);
        }
        else
        {
            transform.DOMove(tranPaths[i].position, walkSpeed).SetEase(Ease.Linear).OnComplete(NextMovingDown);
        }

    }

    /// <summary>
    /// Return leg toward tranPaths[i], with the same animation choice as MovingDown. Clearing
    /// isMoveDown stops table pickups and material spawns on the way back.
    /// </summary>
    public void MovingUp()
    {
        if (storageGold > 0)
        {
            txtProductOut.enabled = true;

            switch (Random.Range(0, 2))
            {
                case 0:
                    allAnim.state.SetAnimation(0, runBack, true);
                    break;
                case 1:
                    allAnim.state.SetAnimation(0, runBack2, true);
                    break;
            }

        }
        else
        {
            txtProductOut.enabled = false;
            allAnim.state.SetAnimation(0, runStart, true);
        }
        isMoveDown = false;
        if (tranPaths.IndexOf(tranPaths[i]) % 2 == 0)
        {
            allAnim.Skeleton.FlipX = false;
        }
        else
        {
            allAnim.Skeleton.FlipX = true;
        }
        transform.DOMove(tranPaths[i].position, walkSpeed).SetEase(Ease.Linear).OnComplete(NextMovingUp);
    }

    /// <summary>
    /// Chooses the next leg after an outward leg or a finished pickup. It keeps going outward while
    /// waypoints remain and capacity is above zero; otherwise it steps i back and starts home. Legs
    /// of 0.5 seconds or less first wait 0.05 seconds, and the two branches are otherwise the same.
    /// Example: with four waypoints and capacity left, i goes 1, 2, 3, and at 3 it turns so that
    /// MovingUp targets index 2.
    /// </summary>
    IEnumerator DellayNextMove()
    {
        if (walkSpeed <= 0.5f)
        {
            yield return new WaitForSeconds(0.05f);
            // While a pickup holds chkMove, this call ends without moving; DellayCheckProduct
            // calls NextMovingDown again when the pickup finishes.
            if (chkMove == false)
            {
                if (i < tranPaths.Count - 1 && capacityChar2 > 0)
                {
                    i++;
                    MovingDown();
                }
                else
                {
                    i--;
                    MovingUp();
                }
            }
        }
        else
        {
            if (chkMove == false)
            {
                if (i < tranPaths.Count - 1 && capacityChar2 > 0)
                {
                    i++;
                    MovingDown();
                }
                else
                {
                    i--;
                    MovingUp();
                }
            }
        }
    }

    private void NextMovingDown()
    {
        StartCoroutine(DellayNextMove());
    }

    /// <summary>
    /// Walks back one waypoint at a time. At index 0 it hands over to Dellay, which waits 2 seconds
    /// to unload when carrying and does not wait otherwise.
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
            if (storageGold > 0)
            {
                StartCoroutine(Dellay(2f));
            }
            else
            {
                StartCoroutine(Dellay(0));
            }
        }
    }

    /// <summary>
    /// Banks the load: it shows a floating coin label near the market, adds storageGold times
    /// incomeBoost to totalGold, clears the load and starts the next outward trip at index 1, which
    /// skips the zero-length snap.
    /// </summary>
    IEnumerator Dellay(float time)
    {
        yield return new WaitForSeconds(time);
        if (storageGold > 0)
        {
            GameObject txtCoin = ObjectPooler.sharedInstance.GetPooledObject("TxtCoinPlusMarket");
            // Random offset from the market, between -2 and -1 in x and between -0.5 and 0.8 in y.
            txtCoin.transform.position = new Vector3(MarketSpine.marketSp.transform.position.x + Random.Range(-2f, -1f), MarketSpine.marketSp.transform.position.y + Random.Range(-0.5f, 0.8f), 0f);
            for (int k = 0; k < txtCoin.transform.childCount; k++)
            {
                if (GameController.gameCtrl.incomeBoost <= 1)
                {
                    txtCoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+" + Utilities.ConvertCash(storageGold);
                }
                // Any incomeBoost above 1 adds the " x2" suffix to the label.
                if (GameController.gameCtrl.incomeBoost > 1)
                {
                    txtCoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "+" + Utilities.ConvertCash(storageGold) + " x2";
                }
            }
            txtCoin.SetActive(true);
        }
        // Example: storageGold 50 with incomeBoost 2 adds 100 to totalGold.
        TableController._table.totalGold += storageGold * GameController.gameCtrl.incomeBoost;
        storageGold = 0;
        i++;
        MovingDown();
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.gameObject.tag)
        {
            // A table starts a pickup only on the outward walk, when it has product and its
            // isCheckOutProduct flag is clear; otherwise chkMove is cleared so walking continues.
            case "TableImage":
                if (collision.GetComponent<PointTable>().outProduct > 0 && !collision.GetComponent<PointTable>().isCheckOutProduct && isMoveDown == true)
                {
                    // Maps typeProduct 0 to 23 onto chkOutResources 1 to 24, keeping 0 for none;
                    // any other type leaves the previous value in place.
                    switch (collision.GetComponent<PointTable>().typeProduct)
                    {
                        case 0:
                            chkOutResources = 1;
                            break;
                        case 1:
                            chkOutResources = 2;
                            break;
                        case 2:
                            chkOutResources = 3;
                            break;
                        case 3:
                            chkOutResources = 4;
                            break;
                        case 4:
                            chkOutResources = 5;
                            break;
                        case 5:
                            chkOutResources = 6;
                            break;
                        case 6:
                            chkOutResources = 7;
                            break;
                        case 7:
                            chkOutResources = 8;
                            break;
                        case 8:
                            chkOutResources = 9;
                            break;
                        case 9:
                            chkOutResources = 10;
                            break;
                        case 10:
                            chkOutResources = 11;
                            break;
                        case 11:
                            chkOutResources = 12;
                            break;
                        case 12:
                            chkOutResources = 13;
                            break;
                        case 13:
                            chkOutResources = 14;
                            break;
                        case 14:
                            chkOutResources = 15;
                            break;
                        case 15:
                            chkOutResources = 16;
                            break;
                        case 16:
                            chkOutResources = 17;
                            break;
                        case 17:
                            chkOutResources = 18;
                            break;
                        case 18:
                            chkOutResources = 19;
                            break;
                        case 19:
                            chkOutResources = 20;
                            break;
                        case 20:
                            chkOutResources = 21;
                            break;
                        case 21:
                            chkOutResources = 22;
                            break;
                        case 22:
                            chkOutResources = 23;
                            break;
                        case 23:
                            chkOutResources = 24;
                            break;
                    }
                    // Set before the coroutine starts, so a tween that finishes in the meantime
                    // does not start the next leg.
                    chkMove = true;
                    StartCoroutine(DellayCheckProduct(collision));
                }
                else
                {
                    chkMove = false;
                }

                break;

            // When carrying a load, entering the market shows the progress bar, turns on pie
            // spawning through isMarket, plays a random pickup animation and switches the market's
            // own animation to Active. Capacity is refilled on every entry, loaded or not.
            case "BoxMarket":
                if (storageGold > 0)
                {
                    int chk = Random.Range(0, 3);
                    timeLoadChar2.gameObject.SetActive(true);
                    isMarket = true;
                    switch (chk)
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
                    collision.GetComponent<MarketSpine>().allAnim.state.SetAnimation(0, "Active", true);
                }
                capacityChar2 = MarketController._mk.totalCapacity;
                break;
        }
    }

    /// <summary>
    /// Leaving a table stops output spawning; leaving the market stops the pies and returns the
    /// market to Idle.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag.Equals("TableImage"))
        {
            chkOutResources = 0;
        }
        if (other.gameObject.tag.Equals("BoxMarket"))
        {
            isMarket = false;
            other.GetComponent<MarketSpine>().allAnim.state.SetAnimation(0, "Idle", true);
        }
    }

    /// <summary>
    /// Plays a pickup animation and shows the progress bar, then after 2 seconds moves the smaller
    /// of the remaining capacity and the table's outProduct. Example: capacity 30 and outProduct 50
    /// raise storageGold by 30 and leave outProduct at 20 and capacity at 0, so the next
    /// DellayNextMove turns back.
    /// </summary>
    IEnumerator DellayCheckProduct(Collider2D collision)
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
        timeLoadChar2.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        if (capacityChar2 >= collision.GetComponent<PointTable>().outProduct)
        {
            storageGold += collision.GetComponent<PointTable>().outProduct;
            capacityChar2 -= collision.GetComponent<PointTable>().outProduct;
            collision.GetComponent<PointTable>().outProduct -= collision.GetComponent<PointTable>().outProduct;
        }
        else
        {
            storageGold += capacityChar2;
            collision.GetComponent<PointTable>().outProduct -= capacityChar2;
            capacityChar2 -= capacityChar2;
        }
        // Notifies the table after the transfer, then releases chkMove and resumes walking.
        collision.GetComponent<PointTable>().UpgradesTableChar2();
        chkMove = false;
        NextMovingDown();
    }

    /// <summary>
    /// Called every frame; it counts timeStay down by frame time and, once it reaches zero, spawns
    /// an output effect and restarts the 0.4 second wait.
    /// </summary>
    public void InsstanceMaterial()
    {
        if (timeStay > 0f)
        {
            timeStay -= Time.deltaTime;
        }
        else
        {
            InsOutProduct();
            timeStay = 0.4f;
        }
    }

    /// <summary>
    /// Takes a pooled output effect, places it behind and above the carrier, points it back at this
    /// object and shows only the child matching chkOutResources. Example: typeProduct 4 gives
    /// chkOutResources 5, which shows child 4.
    /// </summary>
    public void InsOutProduct()
    {
        GameObject outputMaterial = ObjectPooler.sharedInstance.GetPooledObject("OutputMaterial");
        outputMaterial.transform.position = new Vector3(transform.position.x - 0.6f, transform.position.y + 0.3f, transform.position.z);
        outputMaterial.SetActive(true);
        outputMaterial.GetComponent<OutPutMaterial>().outPutMaterial = gameObject;
        for (int j = 0; j < outputMaterial.transform.childCount; j++)
        {
            outputMaterial.transform.GetChild(j).gameObject.SetActive(false);
        }
        switch (chkOutResources)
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
            case 13:
                outputMaterial.transform.GetChild(12).gameObject.SetActive(true);
                break;
            case 14:
                outputMaterial.transform.GetChild(13).gameObject.SetActive(true);
                break;
            case 15:
                outputMaterial.transform.GetChild(14).gameObject.SetActive(true);
                break;
            case 16:
                outputMaterial.transform.GetChild(15).gameObject.SetActive(true);
                break;
            case 17:
                outputMaterial.transform.GetChild(16).gameObject.SetActive(true);
                break;
            case 18:
                outputMaterial.transform.GetChild(17).gameObject.SetActive(true);
                break;
            case 19:
                outputMaterial.transform.GetChild(18).gameObject.SetActive(true);
                break;
            case 20:
                outputMaterial.transform.GetChild(19).gameObject.SetActive(true);
                break;
            case 21:
                outputMaterial.transform.GetChild(20).gameObject.SetActive(true);
                break;
            case 22:
                outputMaterial.transform.GetChild(21).gameObject.SetActive(true);
                break;
            case 23:
                outputMaterial.transform.GetChild(22).gameObject.SetActive(true);
                break;
            case 24:
                outputMaterial.transform.GetChild(23).gameObject.SetActive(true);
                break;
        }

    }

    /// <summary>
    /// Places a pooled pie effect just above the carrier.
    /// </summary>
    public void InssAllPie()
    {
        GameObject pie = ObjectPooler.sharedInstance.GetPooledObject("AllPie");
        pie.transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y + 0.4f, transform.position.z);
        pie.SetActive(true);
    }

    /// <summary>
    /// Uses the same 0.4 second timer on the shared timeStay as InsstanceMaterial and runs while
    /// the carrier is at the market.
    /// </summary>
    public void DellayInsPie()
    {
        if (timeStay > 0f)
        {
            timeStay -= Time.deltaTime;
        }
        else
        {
            InssAllPie();
            timeStay = 0.4f;
        }
    }
}
