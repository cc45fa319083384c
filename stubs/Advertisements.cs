// Stand-in for Unity Ads (UnityEngine.Advertisements): a video is always ready and is reported as
// watched to the end; only a test can switch readiness off.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		internal static bool ready = true;

		public static bool IsReady() { return ready; }

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Video ad " + (ready ? "shown" : "not ready"));
			options.resultCallback?.Invoke(ready ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
