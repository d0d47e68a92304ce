// Ad stand-ins, not the Unity Ads SDK nor the game's ad glue: they record what the game tells them
// and show no ad.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId;
		public static bool testMode;

		public static void Initialize(string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
			Advertisement.testMode = testMode;
		}
	}
}

public enum ReachedPage { None, Menu }

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();
	public ReachedPage Page;
	public int Value;

	public void SetStatus(ReachedPage page, int value)
	{
		Page = page;
		Value = value;
	}
}

public class GoogleMobileAdsDemoScript
{
	public static bool IwantVideoNow;
}
