using System;
using UnityEngine;

public class Utilities : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so every static helper below throws a
    /// NullReferenceException if called before this component has woken or after it is destroyed.
    /// </summary>
    private static Utilities instance = null;

    [SerializeField]
    private string[] cashFormat = new string[] { "K", "M", "B", "T" };
    [SerializeField]
    private string[] timeFormat = new string[] { "h", "m", "s" };

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {

    }

    private void OnDestroy()
    {
        instance = null;
    }

    public static string ConvertCash(double cash)
    {
        if (cash < 1000)
            return Math.Round(cash).ToString();

        //start at thousands
        int index = instance.cashFormat.Length - 1;
        double value = 0;
        // Example: 1234567 gives 1234.567 at i=0, then 1.234567 at i=1, which becomes "1.23M";
        // past the last suffix the loop ends unrounded and keeps the last suffix.
        for (var i = 0; i < instance.cashFormat.Length; i++)
        {
            value = cash / Math.Pow(1000, i + 1);

            if (value < 1000)
            {
                // Keeps about three significant digits: two decimals under 10, one under 100, none
                // otherwise.
                value = Math.Round(value, value < 100 ? (value < 10 ? 2 : 1) : 0);
                index = i;
                break;
            }
        }
        return value.ToString() + instance.cashFormat[index];
    }
    public static string ConvertCashChooseProduct(double cash)
    {
        // Differs from ConvertCash only here, keeping two decimals below 1000.
        if (cash < 1000)
            return Math.Round(cash, 2).ToString();

        //start at thousands
        int index = instance.cashFormat.Length - 1;
        double value = 0;
        for (int i = 0; i < instance.cashFormat.Length; i++)
        {
            value = cash / Math.Pow(1000, i + 1);

            if (value < 1000)
            {
                value = Math.Round(value, value < 100 ? (value < 10 ? 2 : 1) : 0);
                index = i;
                break;
            }
        }
        return value.ToString() + instance.cashFormat[index];
    }
    public static string ConvertTime(int second)
    {
        // Example: 3725 gives "1h2m", because seconds are dropped once hours are shown.
        int hh = second / 3600;
        int mm = (second % 3600) / 60;
        int ss = second % 60;

        if (hh > 0)
            return hh.ToString() + instance.timeFormat[0] + (mm > 0 ? mm.ToString() + instance.timeFormat[1] : string.Empty);
        else if (mm > 0)
            return mm.ToString() + instance.timeFormat[1] + (ss > 0 ? ss.ToString() + instance.timeFormat[2] : string.Empty);
        else
            return ss.ToString() + instance.timeFormat[2];

    }

    public static int GetOfflineTime(string dateTime)
    {
        //first time not have save data
        if (dateTime == string.Empty) return 0;
        // Empty input counts as zero seconds; otherwise the saved string is parsed with the
        // current culture, compared to local time and rounded to whole seconds.
        return (int)Math.Round(DateTime.Now.Subtract(Convert.ToDateTime(dateTime)).TotalSeconds);
    }

}
