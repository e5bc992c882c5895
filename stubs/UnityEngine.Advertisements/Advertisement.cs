// Stand-in for Unity Ads: an ad is always ready, and a shown ad is watched to its end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady(string placementId = null) { return true; }

		public static void Show(string placementId = null, ShowOptions options = null)
		{
			Debug.Log("Unity ad shown: " + (placementId ?? "default"));
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
