// Stand-in for the analytics service: keeps the counters the scripts read and records each event sent.
using System.Collections.Generic;

public class TrackingForm
{
	public static TrackingForm instance = new TrackingForm();
	public readonly List<string> events = new List<string>();
	public int AdsX2GoldOffCount;
	public int AdsBoostCount;
	public int AdsFreeDiamond;
	public int GoldPakage1;
	public int GoldPakage2;
	public int GoldPakage3;
	public int TableUnlockCount;

	public void CompleteTutorial(string category, string step)
	{
		events.Add(category + ":" + step);
	}

	public void TrackAds(string placement, int count)
	{
		events.Add(placement + ":" + count);
	}

	public void IapPurchase(string product, int count)
	{
		events.Add(product + ":" + count);
	}

	public void TableUnlock(int count)
	{
		events.Add("TableUnlock:" + count);
	}
}
