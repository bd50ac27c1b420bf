/*
 * Moves an item each frame toward a point tied to the table in stoneIns and deactivates it on
 * arrival. pathMove 2 and 3 aim at the nearer Char2 or Char1 point of that table; any other value
 * aims at the table itself. z is flattened to 0. stoneIns must be set before the first Update,
 * since every frame reads it.
 */
using UnityEngine;

public class Stone : MonoBehaviour
{
    [HideInInspector]
    public GameObject stoneIns;
    [HideInInspector]
    public int pathMove;
    public float speed = 2f;

    void Update()
    {
        Vector3 target = stoneIns.transform.position;
        switch (pathMove)
        {
            //out of the table, sell mode: to the carrier Char2
            case 2:
                target = NearPoint(stoneIns.GetComponent<PointTable>().evenPointChar2, stoneIns.GetComponent<PointTable>().oddPointChar2);
                break;
            //out of the table, feed mode: to the transporter Char1
            case 3:
                target = NearPoint(stoneIns.GetComponent<PointTable>().evenPointChar1, stoneIns.GetComponent<PointTable>().oddPointChar1);
                break;
        }
        target = new Vector3(target.x, target.y, 0);

        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        if (transform.position == target)
        {
            gameObject.SetActive(false);
        }
    }

    Vector3 NearPoint(Transform even, Transform odd)
    {
        // Equal distances go to the even point.
        if (Vector3.Distance(stoneIns.transform.position, even.position) <= Vector3.Distance(stoneIns.transform.position, odd.position))
        {
            return even.position;
        }
        return odd.position;
    }
}
