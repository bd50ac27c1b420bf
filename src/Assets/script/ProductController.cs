/*
 * Moves a product steadily down and to the right, and deactivates it when it touches a
 * MaterialProduction object.
 */
using UnityEngine;

public class ProductController : MonoBehaviour
{
	public static ProductController _produc;
	void Start()
	{
		// _produc holds the most recently started instance.
		_produc = this;
	}
	void Update()
	{
		// The target is recomputed from the current position each frame and is always about 4.74
		// units away. So MoveTowards always takes its full 0.03 step along the (4.5, -1.5)
		// direction.
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x + 4.5f, transform.position.y - 1.5f, transform.position.z),0.03f);
	}
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag=="MaterialProduction")
        {
			gameObject.SetActive(false);
        }
    }
}
