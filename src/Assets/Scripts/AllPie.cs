using UnityEngine;

public class AllPie : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The target is re-offset from the current position every frame, so this never arrives and
        // drifts up-left at 0.03 units per frame.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x - 3.5f,transform.position.y + 1.2f,transform.position.z),0.03f);
    }
}
