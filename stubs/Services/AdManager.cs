// Stand-in for the ad service (AdManager in the global namespace, and the namespace Managers the scripts import).
// A rewarded video is loaded unless a test says none is; showing it calls the reward callback,
// as when the video was watched to the end.
using System;

public static class AdManager
{
	public static bool videoLoaded = true;

	public static bool IsReady()
	{
		return videoLoaded;
	}

	public static void ShowRewardVideo(Action onRewarded, Action onFailed, string placement)
	{
		onRewarded();
	}
}

// The ad plug-in's namespace; the scripts import it and use nothing from it.
namespace Managers
{
}
