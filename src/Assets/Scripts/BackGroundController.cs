/*
 * Holds lists of platform objects and two transform path lists, reachable through two static
 * references: one assigned in Start, the other found lazily on first use.
 */
using System.Collections.Generic;
using UnityEngine;
using RDG;

public class BackGroundController : MonoBehaviour
{

    public static BackGroundController _bg;
    public List<GameObject> unlockPlaform;
    public List<Transform> ch2TranPaths;
    public List<Transform> ch1TranPaths;
    static BackGroundController _backgr;
    /// <summary>
    /// Searches the scene only while the cached reference is null.
    /// </summary>
    public static BackGroundController backGr
    {
        get
        {
            if(_backgr == null)
            {
                _backgr = FindObjectOfType<BackGroundController>();
            }    
            return _backgr;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        _bg = this;
    }
}
