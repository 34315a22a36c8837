// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ads are fetched; once initialized an
// ad is always ready, and showing one only writes that it was shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported => true;

		public static void Initialize(string appId, bool testMode) { initialized = true; }

		public static bool IsReady() => initialized;

		public static void Show() { Console.WriteLine("Advertisement shown"); }
	}
}
