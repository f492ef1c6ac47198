// Stand-in for the Chartboost ad service: an ad is announced, not shown, and no ad stays on screen.
using UnityEngine;

namespace Chartboost
{
	public static class CBBinding
	{
		public static bool isImpressionVisible() { return false; }
	}
}

public class CBUIManager : MonoBehaviour
{
	public static void ShowAd()
	{
		Debug.Log("Chartboost: interstitial ad shown and closed");
	}
}
