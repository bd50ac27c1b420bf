/*
 * Makes a material follow the object stored in outPutMaterial, hovering half a unit above it. It
 * sits slightly left of a Char1 holder and slightly right of any other holder, and hides itself
 * when it touches a Char1 or Char2 object.
 */
using UnityEngine;

public class OutPutMaterial : MonoBehaviour
{
    [HideInInspector]
    public GameObject outPutMaterial;
    void Start()
    {

    }
    void Update()
    {

        // Until a holder is assigned, the material stays where it is.
        if (outPutMaterial != null)
        {
            if (outPutMaterial.tag == "Char1")
            {
                // Lerp with 0.1 closes a tenth of the remaining gap each frame: 1 unit away
                // becomes 0.9 after one frame. The follow is smooth, but its speed depends on the
                // frame rate.
                transform.position = Vector3.Lerp(transform.position, new Vector3(outPutMaterial.transform.position.x - 0.1f, outPutMaterial.transform.position.y + 0.5f, outPutMaterial.transform.position.z), 0.1f);
               
            }
            else
            {
                transform.position = Vector3.Lerp(transform.position, new Vector3(outPutMaterial.transform.position.x + 0.1f, outPutMaterial.transform.position.y + 0.5f, outPutMaterial.transform.position.z), 0.1f);
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Touching either character tag deactivates the material.
        if (collision.gameObject.tag == "Char2")
        {
            gameObject.SetActive(false);
        }
        if (collision.gameObject.tag == "Char1")
        {
            gameObject.SetActive(false);
        }
    }
}
