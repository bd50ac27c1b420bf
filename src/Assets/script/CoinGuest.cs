/*
 * A coin that bursts out with a random velocity, then flies to the gold counter either when
 * clicked or after a random delay. On arrival it adds GameController's idle cash to the table's
 * gold and deactivates itself for reuse. chkClickCoin is the shared flag: once it is set, Update
 * moves the coin, and both the click and the timer stop acting.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CoinGuest : MonoBehaviour
{
    public Rigidbody2D ri2d;
    [HideInInspector]
    public bool chkClickCoin;
    public Text txtCoin;
    void OnEnable()
    {
        txtCoin.gameObject.SetActive(false);
        chkClickCoin = false;
        // The float Random.Range picks a horizontal speed between position.x - 2 and position.x,
        // so the sideways speed depends on where the coin spawns. The integer range gives an
        // upward speed of 2 to 5.
        ri2d.velocity = new Vector2(Random.Range(transform.position.x, transform.position.x - 2), Random.Range(2, 6));
        StartCoroutine(DellayCoinMove());
    }
    void Start()
    {

    }
    IEnumerator DellayCoinMove()
    {
        // The integer Random.Range excludes its upper bound, so the wait is 2, 3 or 4 seconds.
        yield return new WaitForSeconds(Random.Range(2, 5));
        if (!chkClickCoin)
        {
            chkClickCoin = true;
            txtCoin.gameObject.SetActive(true);
            txtCoin.text = "+" + Utilities.ConvertCash(GameController.gameCtrl.idleCash);
            // Gravity is switched off so the straight-line move in Update is not pulled down.
            ri2d.gravityScale = 0;
        }
    }
    void Update()
    {
        if (chkClickCoin)
        {
            // Moves 0.2 units per frame, so how fast the coin flies depends on the frame rate.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(GameController.gameCtrl.targetGold.position.x, GameController.gameCtrl.targetGold.position.y, 0), 0.2f);
        }
    }
    public void BtnClickCoin()
    {
        if (!chkClickCoin)
        {
            chkClickCoin = true;
            ri2d.gravityScale = 0;
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag.Equals("ImgGoldTitle"))
        {
            SoundManager.sound.PlaySoundUpCoin();
            TableController.table.totalGold += GameController.gameCtrl.idleCash;
            InssEffect();
            // Reset before deactivating, so a reused coin falls again and waits for a click or its
            // timer when it is next enabled.
            chkClickCoin = false;
            ri2d.gravityScale = 1;
            gameObject.SetActive(false);
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag.Equals("Plaform"))
        {
            SoundManager.sound.PlaySoundCoinCollision();
        }
    }
    public void InssEffect()
    {
        GameObject effect = ObjectPooler.sharedInstance.GetPooledObject("Effects", null);
        effect.transform.position = new Vector3(GameController.gameCtrl.targetGold.position.x, GameController.gameCtrl.targetGold.position.y, 0);
        effect.SetActive(true);
    }
}
