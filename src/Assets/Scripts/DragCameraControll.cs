/*
 * Scrolls the camera vertically by press-and-drag, with a hold delay before dragging starts, a
 * min/max clamp and smoothing toward a target. Buttons tween it to the top or to the last unlocked
 * table, and SpawnClick shows a click effect. isCheckBtn blocks dragging while a button tween
 * runs, and SetBtn lifts it when the tween completes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class DragCameraControll : MonoBehaviour
{

    private float timer;
    private bool onDrag;
    private Vector3 offset;
    private Vector3 target;
    private Camera mainCamera;
    private Vector3 touchPosition;
    private Transform cacheTransform;
    public float dragSpeed;
    [SerializeField]
    private float smoothTime;
    [SerializeField]
    private float cameraFixed;
    [SerializeField]
    private float pressedTime;
    [SerializeField]
    private float minPosition;
    [SerializeField]
    private float maxPosition;
    public bool isCheckBtn;

    static DragCameraControll _dragCamera;
    public static DragCameraControll camera
    {
        get
        {
            if(_dragCamera == null)
            {
                _dragCamera = FindObjectOfType<DragCameraControll>();
            }
            return _dragCamera;
        }
    }

    void Start()
    {
        mainCamera = Camera.main;
        cacheTransform = transform;

        // A 4:3 screen uses the 9:16 ratio; otherwise size is cameraFixed divided by aspect, e.g.
        // 5 at aspect 0.5 gives 10, which keeps world width fixed.
        if (Mathf.Approximately(mainCamera.aspect, 0.75f))
        {
            mainCamera.orthographicSize = cameraFixed / 0.5625f;
        }
        else
        {
            mainCamera.orthographicSize = cameraFixed / mainCamera.aspect;
        }
    }

    void Update()
    {
        if (!onDrag)
        {
            if (Input.GetMouseButtonDown(0))
            {
                touchPosition = mainCamera.ScreenToWorldPoint(Input.mousePosition);
                // Dragging begins only after the button has been down for pressedTime; releasing
                // earlier zeroes the timer through Reset.
                timer = pressedTime;
            }
            if (timer > 0)
            {
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    onDrag = true;
                }
            }
        }

        if (onDrag && !isCheckBtn && Input.GetMouseButton(0))
        {
            offset = mainCamera.ScreenToWorldPoint(Input.mousePosition) - touchPosition;
            offset = offset * dragSpeed;
            // Dragging down moves the camera up because offset.y, scaled by dragSpeed, is
            // subtracted.
            float newPosition = Mathf.Clamp(cacheTransform.position.y - offset.y, minPosition, maxPosition);
            target = new Vector3(cacheTransform.position.x, newPosition, cacheTransform.position.z);
        }

        if (Input.GetMouseButtonUp(0))
        {
            Reset();
        }

        // A zero target means none has been set yet; button targets carry z = -10, so they never
        // read as zero.
        if (target != Vector3.zero)
        {
            cacheTransform.position = Vector3.Lerp(cacheTransform.position, target, Time.deltaTime * smoothTime);
        }
    }
    void Reset()
    {
        timer = 0;
        onDrag = false;
        offset = touchPosition = Vector3.zero;
    }

    public void BtnMoveCam(int move)
    {
        isCheckBtn = true;
        if(move == 0)
        {
            // Setting target as well keeps the Lerp from pulling the camera back once the tween
            // ends.
            transform.DOMove(new Vector3(0,0,-10), 0.5f).OnComplete(SetBtn);
            target = new Vector3(0, 0, -10);
        }
        else
        {
            transform.DOMove(new Vector3(0, GameController.gameCtrl.tablesUnlock[GameController.gameCtrl.tablesUnlock.Count - 1].transform.position.y, -10), 0.5f).OnComplete(SetBtn);
            target = new Vector3(0, GameController.gameCtrl.tablesUnlock[GameController.gameCtrl.tablesUnlock.Count - 1].transform.position.y, -10);
        }
      
    }

    public void SetBtn()
    {
        isCheckBtn = false;
    }
    public void SpawnClick()
    {
        var touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // z is set to 0 so the effect sits on the sprite plane instead of at the camera's depth.
        touchPos.z = 0;

        var objPool = ObjectPooler.sharedInstance.GetPooledObject("ClickEff", null);
        objPool.transform.position = touchPos;
        objPool.SetActive(true);


    }
}
