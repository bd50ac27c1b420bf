/*
 * Stores times in PlayerPrefs as round-trip "o" strings, reads back the seconds left until a saved
 * time, and formats seconds as hh:mm:ss. GetInstance hands out one lazily created instance.
 */
using System;
using System.Globalization;
using UnityEngine;

public class DateTimeUtils
{
    public static bool canCount;

    private static DateTimeUtils instance = null;

    public static DateTimeUtils GetInstance()
    {
        if (instance == null)
        {
            instance = new DateTimeUtils();
        }
        return instance;
    }

    public void PutDateTime(DateTime dateTime, string key)
    {
        PlayerPrefs.SetString(key, dateTime.ToString("o", CultureInfo.InvariantCulture));
    }

    //seconds left until the saved time, 0 or less when not saved or past
    public float GetDurationMinute(string key)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return 0;
        }
        DateTime dateTime = DateTime.Parse(PlayerPrefs.GetString(key), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        return (float)(dateTime - DateTime.Now).TotalSeconds;
    }

    public string GetStringDateTime(float seconds)
    {
        // Fractions are dropped, so 3725.9 gives 1 h, 2 min and 5 s, printed as "01:02:05". Hours
        // above 99 print more than two digits.
        int second = (int)seconds;
        int hh = second / 3600;
        int mm = (second % 3600) / 60;
        int ss = second % 60;

        return hh.ToString("00") + ":" + mm.ToString("00") + ":" + ss.ToString("00");
    }
}
