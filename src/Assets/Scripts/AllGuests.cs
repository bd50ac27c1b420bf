/*
 * Walks a guest from where it is placed to one of the first three tables, chosen by BeginGuest1, 2
 * or 3 as index 0, 1 or 2 of GameController's tables. The walk runs only while checkMove is false.
 * On arrival it sets checkMove, adds one to the market's guest count and shows its coin.
 */
using UnityEngine;

public class AllGuests : MonoBehaviour
{
    public bool checkMove;
    public float speed = 1.5f;
    public CoinGuest coinGuest;
    private int chkTable;

    public void BeginGuest1()
    {
        chkTable = 0;
    }

    public void BeginGuest2()
    {
        chkTable = 1;
    }

    public void BeginGuest3()
    {
        chkTable = 2;
    }

    void Update()
    {
        if (!checkMove)
        {
            Vector3 target = new Vector3(GameController.gameCtrl.tables[chkTable].transform.position.x, GameController.gameCtrl.tables[chkTable].transform.position.y, 0);
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            // MoveTowards returns the target itself once it is within one step, so this exact
            // comparison is reached.
            if (transform.position == target)
            {
                checkMove = true;
                MarketSpine.marketSp.countGuest++;
                coinGuest.gameObject.SetActive(true);
            }
        }
    }
}
