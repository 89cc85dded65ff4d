// Stand-in for the Adtools_3 advertising plugin, written for this project: no ad is ever available.
using UnityEngine;

public static class Adtools_3
{
    /// <summary>Whether a reward video is ready; this stand-in never has one.</summary>
    public static bool imaRewardVideo;
    /// <summary>Whether the last reward video was watched to the end; never true here.</summary>
    public static bool odgledanVideo;

    public static void showInterstitial(string place)
    {
        Debug.Log("Adtools_3: interstitial requested at \"" + place + "\"; no ad shown");
    }

    /// <summary>Checks for a reward video: there is none.</summary>
    public static void DaLiImaVideo()
    {
        imaRewardVideo = false;
        Debug.Log("Adtools_3: no reward video available");
    }

    public static void PrikaziRewardVideo()
    {
        odgledanVideo = false;
        Debug.Log("Adtools_3: reward video requested; none to show");
    }
}
