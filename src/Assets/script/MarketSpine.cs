/*
 * Exposes the market's Spine animation and a guest count through a static set in Awake.
 */
using UnityEngine;
using Spine.Unity;

public class MarketSpine : MonoBehaviour
{
    public static MarketSpine marketSp;
    public SkeletonAnimation allAnim;
    [HideInInspector]
    public int countGuest;

    void Awake()
    {
        marketSp = this;
    }
}
