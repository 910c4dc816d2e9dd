// Stand-in for the ad networks (AdMob, AppLovin, Facebook Audience Network, Chartboost) and the
// game's ad controller that shows their ads: only the members the game's scripts call. No ad network
// is reachable here, so no video is ever loaded and no ad is shown; each call only logs what it was asked.
using UnityEngine;

public class AdmobScript
{
    public static void SetTesting(bool testing)
    {
        Debug.Log("AdMob: testing " + testing);
    }
}

public class AppLovin
{
    public static void SetSdkKey(string key)
    {
        Debug.Log("AppLovin: SDK key " + key);
    }

    public static void InitializeSdk()
    {
        Debug.Log("AppLovin: no network to initialize with");
    }
}

public class FaceBookAds
{
    public static string FbInterstitialId;

    public static string FbRewardedId;
}

namespace ChartboostSDK
{
    public class CBSettings
    {
        public static void SetTesting(bool testing)
        {
            Debug.Log("Chartboost: testing " + testing);
        }
    }
}

public class AdsController
{
    public static AdsController Instance = new AdsController();

    public void ShowStartupAds()
    {
        Debug.Log("AdsController: no ad network here, no startup ad shown");
    }

    public bool isVideoAvaiable()
    {
        return false;
    }
}
