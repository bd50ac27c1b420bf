/*
 * Holds the market's transport, walk-speed and capacity totals, reachable through _mk, set in
 * Awake, or through market, which searches the scene whenever its cache is null.
 */
using UnityEngine;

public class MarketController : MonoBehaviour
{
    public static MarketController _mk;

    public double totalResourceTransport;
    public double totalWalkSpeed;
    public double totalCapacity;

    private static MarketController _marketCtrl;
    public static MarketController market
    {
        get
        {
            if (_marketCtrl == null)
            {
                _marketCtrl = FindObjectOfType<MarketController>();
            }
            return _marketCtrl;
        }
    }

    void Awake()
    {
        _mk = this;
    }
}
