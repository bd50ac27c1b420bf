/*
 * Holds the warehouse's Spine skeleton animation, assigned in the Inspector, for other scripts.
 */
using UnityEngine;
using Spine.Unity;

public class WareHouseSpine : MonoBehaviour
{
    public SkeletonAnimation allAnim;
}
