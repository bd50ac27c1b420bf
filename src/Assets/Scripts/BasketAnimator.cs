using UnityEngine;

public class BasketAnimator : MonoBehaviour
{
    public Animator allAnim;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other) {
        // Only colliders on layer 8 play BoxRightAnim.
        if(other.gameObject.layer == 8)
        {
            allAnim.Play("BoxRightAnim");
        }    
    }
    
}
