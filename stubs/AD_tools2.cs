// Stand-in for the ad network, which cannot be had here: no ad is ever loaded, so interstitials and reward videos
// are logged and not shown, and no ad is ever on screen.
using UnityEngine;

public class AD_tools2 : MonoBehaviour
{
	public static string aktivan_deo_igre = string.Empty;

	public static bool reklamaUToku = false;

	/// <summary>
	/// A reward video is ready to be shown; only a test sets it.
	/// </summary>
	public static bool videoSpreman = false;

	public static void showInterstitial(string mesto)
	{
		Debug.Log("Interstitial " + mesto + " (" + aktivan_deo_igre + "): no ad network here");
	}

	public static bool DaLiImaVideo()
	{
		return videoSpreman;
	}

	public void PrikaziRewardVideo()
	{
		Debug.Log("Reward video: no ad network here");
	}
}
