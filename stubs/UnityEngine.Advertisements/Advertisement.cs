// Stand-in for the Unity Ads asset 1.x, an ad service that is not rebuilt: no video is ever ready,
// unless a test's own call sets testResult, the result that a shown video then gives.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause { get; set; }
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static ShowResult? testResult;

		public static bool IsReady(string zoneId = null) { return testResult.HasValue; }

		public static bool isReady(string zoneId = null) { return IsReady(zoneId); }

		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			Console.WriteLine("ads: show video");
			if (testResult.HasValue && options != null && options.resultCallback != null) options.resultCallback(testResult.Value);
		}
	}
}
