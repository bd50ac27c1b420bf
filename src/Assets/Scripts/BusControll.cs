/*
 * Drives a pooled bus that honks and heads toward x = -6 at the bus spawn point's height. It stops
 * on touching a "Storage" trigger, opens, and lets out one guest per unlocked table, up to three.
 * It then drives on and disables itself one second after leaving the trigger. checkMove is the
 * shared stop flag: the trigger sets it, and DellayOpen clears it only if the open animation is
 * still playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

public class BusControll : MonoBehaviour
{
    public SkeletonAnimation alAnim;
    [SpineAnimation]
    public string idle;
    [SpineAnimation]
    public string run;
    [SpineAnimation]
    public string open;

    public bool checkMove;
    private void OnEnable() {
        // Restarted on every enable, so a reused bus honks and starts its run animation 0.6
        // seconds later.
        StartCoroutine(DellaySpine());
    }

    IEnumerator DellaySpine()
    {
        SoundManager.sound.PlaySoundCarHorn();
        yield return new WaitForSeconds(.6f);
        alAnim.state.SetAnimation(0,run,true);
       
    }
    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        if(!checkMove)
        {
             // Moves 1.5% of the remaining distance each frame, so speed depends on frame rate and
             // slows near the target.
             transform.position = Vector3.Lerp(transform.position,new Vector3(-6, GameController.gameCtrl.pointInssBus.position.y,transform.position.z),0.015f);
        }

                  
    }
    private void OnTriggerEnter2D(Collider2D collision) {
        if(collision.gameObject.tag.Equals("Storage"))
        {
            checkMove = true;
            alAnim.state.SetAnimation(0,idle,true);
            // Waits for one run of the idle animation before opening.
            StartCoroutine(DellayOpen(alAnim.AnimationState.GetCurrent(0).Animation.duration));
        }
    }

    private void OnTriggerExit2D(Collider2D collision) {
        if(collision.gameObject.tag.Equals("Storage"))
        {
            StartCoroutine(DellayOffObject());
        }
    }
    IEnumerator DellayOffObject()
    {
        yield return new WaitForSeconds(1);
        
        gameObject.SetActive(false);
    }
    IEnumerator DellayOpen(float time)
    {
        yield return new WaitForSeconds(time);
        alAnim.state.SetAnimation(0,open,true);
        // Guests come out in order with gaps of 1, then 1.6, then 1.6 seconds, e.g. two tables
        // give guests at 1 and 2.6 seconds after opening.
        if(TableController.table.numberTable > 0)
        {
            yield return new WaitForSeconds(1f);
            InssGuests1();
        }
        if(TableController.table.numberTable > 1)
        {
            yield return new WaitForSeconds(1.6f);
            InssGuests2();
        }
        if(TableController.table.numberTable > 2)
        {
            yield return new WaitForSeconds(1.6f);
            InssGuests3();
        }
       
        yield return new WaitForSeconds(1f);
        if(alAnim.AnimationName == open)
        {
            checkMove = false;

            alAnim.state.SetAnimation(0,run,true);
        }
      
    }
    /// <summary>
    /// Takes an AllGuests object from the pool, places it 0.2 to the bus's right and starts its
    /// first guest type; the other two methods differ only in the Begin call.
    /// </summary>
    public void InssGuests1()
    {
        var objPool = ObjectPooler.sharedInstance.GetPooledObject("AllGuests", null);
        objPool.transform.position = new Vector3(transform.position.x + 0.2f, transform.position.y, 0);
        objPool.SetActive(true);
        objPool.GetComponent<AllGuests>().BeginGuest1();
        objPool.GetComponent<AllGuests>().checkMove = false;

    }
    public void InssGuests2()
    {
        var objPool = ObjectPooler.sharedInstance.GetPooledObject("AllGuests", null);
        objPool.transform.position = new Vector3(transform.position.x + 0.2f, transform.position.y, 0);
        objPool.SetActive(true);
        objPool.GetComponent<AllGuests>().BeginGuest2();
        objPool.GetComponent<AllGuests>().checkMove = false;

    }
    public void InssGuests3()
    {
        var objPool = ObjectPooler.sharedInstance.GetPooledObject("AllGuests", null);
        objPool.transform.position = new Vector3(transform.position.x + 0.2f, transform.position.y, 0);
        objPool.SetActive(true);
        objPool.GetComponent<AllGuests>().BeginGuest3();
        objPool.GetComponent<AllGuests>().checkMove = false;

    }
}
