// Stand-in for Unity Ads 1.x (UnityEngine.Advertisements), an ad service: no ad is fetched or
// shown. It is supported, ready once initialised, and Show() counts a video that ends at once.
namespace UnityEngine.Advertisements
{
	public class ShowOptions { }

	public static class Advertisement
	{
		public enum DebugLevel { NONE = 0, ERROR = 1, WARNING = 2, INFO = 4, DEBUG = 8 }

		static bool initialized;
		/// <summary>Videos shown so far (the host reads it).</summary>
		public static int videosShown;

		public static bool isSupported { get { return true; } }
		public static bool isShowing { get { return false; } }
		public static bool allowPrecache { get; set; }
		public static DebugLevel debugLevel { get; set; }
		public static void Initialize(string appId, bool testMode = false) { initialized = true; }
		public static bool isReady(string zoneId = null) { return initialized; }
		public static void Show(string zoneId = null, ShowOptions options = null) { if (initialized) videosShown++; }
		/// <summary>Back to a fresh start (the host's part).</summary>
		public static void Reset() { initialized = false; videosShown = 0; }
	}
}
