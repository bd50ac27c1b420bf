/*
 * Deactivates its game object timeOff seconds after each enable, using a coroutine that waits and
 * then calls SetActive(false).
 */
using UnityEngine;
using System.Collections;

public class DestroyObject : MonoBehaviour
{
    public float timeOff;
    private void OnEnable() {
      StartCoroutine(DellayOff(timeOff));  
    }
    private void Update() {
        
    }
    private IEnumerator DellayOff(float time)
    {
        yield return new WaitForSeconds(time);
        gameObject.SetActive(false);
    }
}
