/*
 * Scrolls the camera vertically by adding physics force from mouse movement while the button is
 * held. It does nothing while a canvas or a dragged object has claimed the press, and it clamps
 * height to between -11.3 and 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DragCamera : MonoBehaviour
{
    public static bool click, moveObj, onCanvas;

    Vector3 mousePosition;
    bool goTarget, mouseHeld;
    Rigidbody2D rigidbody;
    public float speedMoveCamera;

    private void Start() {
        rigidbody = GetComponent<Rigidbody2D>();
    }

    private void FixedUpdate() {
        
        // click is dropped as soon as the pointer leaves the press position.
        if(click && mousePosition != Input.mousePosition)
        {
            click = false;
        }  
        

        if (!Input.GetKey(KeyCode.Mouse0) && mouseHeld)
        {
            onCanvas = false;
            moveObj = false;
        }

        // On a fresh press, stop any glide and record the press position.
        if(Input.GetKey(KeyCode.Mouse0) && !mouseHeld)
        {
            goTarget = false;
            rigidbody.velocity = Vector2.zero;
            mousePosition = Input.mousePosition;
        }
        mouseHeld = Input.GetKey(KeyCode.Mouse0);

        // A new coroutine starts every physics step while the button is held, and each adds force
        // 0.05 seconds later.
        if(Input.GetKey(KeyCode.Mouse0) && !onCanvas && !moveObj)
        {
            StartCoroutine(UpdateCamerePosition());           
        }

        if(transform.position.y > 0)
        {
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
        }
        if(transform.position.y < -11.3f)
        {
            transform.position = new Vector3(transform.position.x, -11.3f, transform.position.z);
        }
    }

    IEnumerator UpdateCamerePosition()
    {
        yield return new WaitForSeconds(0.05f);  
        rigidbody.AddForce(new Vector2(0, -Input.GetAxis("Mouse Y") * speedMoveCamera));
    }
}
