/*
 * Runs a worker bound to one table. Once a trigger tells it which table it is touching, it plays a
 * random working animation and cycles a progress bar for as long as that table holds product,
 * falling back to idle and hiding the bar when the product runs out. When the table's second
 * product label is shown, both product counts must be above zero. Work is gated on tutorial step 3
 * or later, and each enable resets the bar and the started flag. Update runs AnimWork and TimeLoad
 * every frame against TableController's shared arrays.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;


public class Char3 : MonoBehaviour
{
    public static Char3 _ch3;
    public SkeletonAnimation allAnim;
    [SpineAnimation]
    public string idle;

    [SpineAnimation]
    public string making;

    [SpineAnimation]
    public string making2;
    [SpineAnimation]
    public string making3;
    [SpineAnimation]
    public string making4;

    /// <summary>
    /// Index of the bound table in TableController's arrays, taken from the touched PointTable.
    /// </summary>
    public int chkTable;
    /// <summary>
    /// Cleared on enable and set once a table is touched; neither the animation nor the progress
    /// bar runs before that.
    /// </summary>
    public bool startAnim;
    public Slider timeLoadChar3;
    /// <summary>
    /// Collider that DellayBox enables 0.3 seconds after each enable.
    /// </summary>
    public CircleCollider2D box;

    public Button btnTutorial2;
    public GameObject tut2;

    private Data myData = new Data();

    /// <summary>
    /// Loads the save into myData and Tutorial1 and shows the hint only at tutorial step 2. It then
    /// schedules the collider and resets the bar, so work restarts only after the next table
    /// contact.
    /// </summary>
    private void OnEnable()
    {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            Tutorial1.tutorial.tuto = myData.tuTorial;
        }
        if (myData.tuTorial == 2)
        {
            tut2.SetActive(true);
            btnTutorial2.gameObject.SetActive(true);
        }
        else
        {
            tut2.SetActive(false);
            btnTutorial2.gameObject.SetActive(false);
        }
        StartCoroutine(DellayBox());
        timeLoadChar3.value = 0;
        timeLoadChar3.gameObject.SetActive(false);
        startAnim = false;
    }

    void Start()
    {
        _ch3 = this;
        StartCoroutine(DellayMoveThefirt());
    }

    

    void Update()
    {
        AnimWork();
        TimeLoad();
    }


    /// <summary>
    /// Polls every 0.6 seconds by restarting itself until step 3 is reached, showing the hint at
    /// step 2 and hiding it from step 3 on.
    /// </summary>
    IEnumerator DellayMoveThefirt()
    {
        yield return new WaitForSeconds(0.6f);
        if (Tutorial1.tutorial.tuto >= 3)
        {
            tut2.SetActive(false);
            btnTutorial2.gameObject.SetActive(false);
        }
        else
        {
            if (Tutorial1.tutorial.tuto == 2)
            {
                tut2.SetActive(true);
                btnTutorial2.gameObject.SetActive(true);
            }
            StartCoroutine(DellayMoveThefirt());

        }
    }

    IEnumerator DellayBox()
    {
        yield return new WaitForSeconds(0.3f);
        box.enabled = true;
    }

    /// <summary>
    /// Starts a working animation only from idle and switches to idle only when something else is
    /// playing, so the random pick happens once per stretch of work rather than every frame. The
    /// second product count is checked only while its label object is active.
    /// </summary>
    public void AnimWork()
    {
        if (Tutorial1.tutorial.tuto >= 3)
        {
            if (startAnim == true)
            {
                if (TableController.table != null)
                {
                    if (TableController.table.txtTableProduct2[chkTable].gameObject.activeSelf)
                    {
                        if (TableController.table.tableProduct[chkTable] > 0 && TableController.table.tableProduct2[chkTable] > 0)
                        {
                            if (allAnim.AnimationName == idle)
                            {
                                AllAnimAction();
                            }
                        }
                        else if (TableController.table.tableProduct[chkTable] <= 0 || TableController.table.tableProduct2[chkTable] <= 0)
                        {
                            if (allAnim.AnimationName != idle)
                            {

                                allAnim.state.SetAnimation(0, idle, true);
                            }
                        }
                    }
                    else if (!TableController.table.txtTableProduct2[chkTable].gameObject.activeSelf)
                    {
                        if (TableController.table.tableProduct[chkTable] > 0)
                        {
                            if (allAnim.AnimationName == idle)
                            {
                                AllAnimAction();
                            }
                        }
                        else if (TableController.table.tableProduct[chkTable] <= 0)
                        {
                            if (allAnim.AnimationName != idle)
                            {
                                allAnim.state.SetAnimation(0, idle, true);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks one of the four working animations with equal chance.
    /// </summary>
    public void AllAnimAction()
    {
        switch (Random.Range(0, 4))
        {
            case 0:
                allAnim.state.SetAnimation(0, making, true);
                break;
            case 1:
                allAnim.state.SetAnimation(0, making2, true);
                break;
            case 2:
                allAnim.state.SetAnimation(0, making3, true);
                break;
            case 3:
                allAnim.state.SetAnimation(0, making4, true);
                break;
        }
    }

    /// <summary>
    /// A wolkingBoost above zero shortens the bar from 2 seconds to 1 second. The checks on
    /// maxValue make each switch happen once rather than being reassigned every frame.
    /// </summary>
    public void TimeLoad()
    {
        if(GameController.gameCtrl != null)
        {
            if(GameController.gameCtrl.wolkingBoost > 0 && timeLoadChar3.maxValue == 2f)
            {
                timeLoadChar3.maxValue = 1f;
            }
            if(GameController.gameCtrl.wolkingBoost <= 0 && timeLoadChar3.maxValue < 2f)
            {
                timeLoadChar3.maxValue = 2f;
            }
        }
        // The bar fills by frame time and wraps back to 0 when it reaches maxValue, repeating
        // while the table has product; when the product runs out, the bar is hidden and reset.
        if (Tutorial1.tutorial.tuto >= 3)
        {
            if (startAnim == true)
            {
                if (TableController.table.txtTableProduct2[chkTable].gameObject.activeSelf == true)
                {
                    if (TableController.table.tableProduct[chkTable] > 0 && TableController.table.tableProduct2[chkTable] > 0)
                    {
                        if (timeLoadChar3.gameObject.activeSelf == false)
                        {
                            timeLoadChar3.gameObject.SetActive(true);
                        }
                        if (timeLoadChar3.value < timeLoadChar3.maxValue)
                        {
                            timeLoadChar3.value += Time.deltaTime;
                        }
                        if (timeLoadChar3.value == timeLoadChar3.maxValue)
                        {
                            timeLoadChar3.value = 0;
                        }
                    }
                    else if (TableController.table.tableProduct[chkTable] <= 0 || TableController.table.tableProduct2[chkTable] <= 0)
                    {
                        if (timeLoadChar3.gameObject.activeSelf == true)
                        {
                            timeLoadChar3.gameObject.SetActive(false);
                            timeLoadChar3.value = 0;
                        }
                    }
                }
                else if (TableController.table.txtTableProduct2[chkTable].gameObject.activeSelf == false)
                {
                    if (TableController.table.tableProduct[chkTable] > 0)
                    {
                        if (timeLoadChar3.gameObject.activeSelf == false)
                        {
                            timeLoadChar3.gameObject.SetActive(true);
                        }
                        if (timeLoadChar3.value < timeLoadChar3.maxValue)
                        {
                            timeLoadChar3.value += Time.deltaTime;
                        }
                        if (timeLoadChar3.value == timeLoadChar3.maxValue)
                        {
                            timeLoadChar3.value = 0;
                        }
                    }
                    else if (TableController.table.tableProduct[chkTable] <= 0)
                    {
                        if (timeLoadChar3.gameObject.activeSelf == true)
                        {
                            timeLoadChar3.gameObject.SetActive(false);
                            timeLoadChar3.value = 0;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Binds only to a touched table that carries a PointTable; touching a different table rebinds
    /// the worker to it.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        switch (other.gameObject.tag)
        {
            case "TableImage":
                if (other.GetComponent<PointTable>() != null)
                {
                    chkTable = other.GetComponent<PointTable>().indexTable;

                    startAnim = true;
                }
                break;
        }
    }
}
