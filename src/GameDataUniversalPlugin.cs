/*
 * Singleton MonoBehaviour that, on Awake, fills public fields with ad network IDs, server URLs and
 * the store link, then hands those values to the AdMob, AppLovin, Facebook and Chartboost
 * wrappers. On quit it shows startup ads and raises a capped play counter in PlayerPrefs. Awake
 * sets the static Instance, so any script reading Instance before this Awake has run gets null.
 * Each ID is first held in a private k-field and then copied to its public field.
 */
using UnityEngine;
using System.Collections.Generic;
public class GameDataUniversalPlugin : MonoBehaviour
{
    public static GameDataUniversalPlugin Instance;

    [HideInInspector]
    public string FBPicLink;

    [HideInInspector]
    public string unityAdID;


    [HideInInspector]
    public string adMobId;

    [HideInInspector]
    public string applovinSDKKey;

    [HideInInspector]
    public string leadBoltSDKKey;


    [HideInInspector]
    public string chartboostAppId;

    [HideInInspector]
    public string chartboostAppSignature;


    [HideInInspector]
    public string fbId;

    [HideInInspector]
    public string admobrewardid;

    [HideInInspector]
    public string admobBannerId;

    [HideInInspector]
    public string fbrewardid;



    private string kUnityAdID;

    private string kAdMobID;

    private string kAppLovinID;

    private string kChartboostID;

    private string kChartboostSig;

    private string kFbId;

    private string kFbRewardedID;


    /// <summary>
    /// Maps two-letter network keys to an int, all starting at 0. The keys CB, AL and AM match the
    /// SharedPref constants of the same names.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, int> adsToUse = new Dictionary<string, int>()
{
        { "CB" , 0},
        { "AL" , 0},
        { "AM" , 0},
        { "SA" , 0},
        { "UV" , 0},
        { "LB" , 0},
        { "SS" , 0}
};


    [HideInInspector]
    public string packageURL;

    [HideInInspector]
    public string appleGameID;

    [HideInInspector]
    public string SBR = "140";

    [HideInInspector]
    public string serverUrl1 = string.Empty, serverUrl2 = string.Empty, serverUrl3 = string.Empty;




    void Awake()
    {
        // Instance is overwritten on every Awake, so a second copy in a later scene replaces the
        // first instead of being destroyed, unlike Purchaser.
        Instance = this;

        // Clears the stored game title on each launch, so a value from the previous session is not
        // reused.
        PlayerPrefs.SetString(SharedPref.GameTitle,string.Empty);


        serverUrl1 = "https://files.example/s/1stSBRn.plist";
        serverUrl2 = "https://files.example/s/2ndSBRn.plist";
        serverUrl3 = "https://files.example/s/3rdSBRn.plist";


        kUnityAdID = "YOUR_UNITY_ADS_GAME_ID";

        kAdMobID = "YOUR_ADMOB_INTERSTITIAL_ID";

        kAppLovinID = "YOUR_APPLOVIN_SDK_KEY";

        kChartboostID = "YOUR_CHARTBOOST_APP_ID";

        kChartboostSig = "YOUR_CHARTBOOST_APP_SIGNATURE";

        kFbId = "YOUR_FACEBOOK_INTERSTITIAL_ID";

        packageURL = "https://play.google.com/store/apps/details?id=com.alridex.baby.girl.house.cleanup.makeover";

        admobrewardid = "YOUR_ADMOB_REWARDED_ID";

        admobBannerId = "YOUR_ADMOB_BANNER_ID";
        kFbRewardedID = "YOUR_FACEBOOK_REWARDED_ID";

        // The public fields get their values only from the private k-fields, so changing an ID
        // means editing its k assignment above.
        unityAdID = kUnityAdID;

        adMobId = kAdMobID;

        applovinSDKKey = kAppLovinID;

        chartboostAppId = kChartboostID;

        chartboostAppSignature = kChartboostSig;

        fbId = kFbId;

        fbrewardid = kFbRewardedID;

        AdmobScript.SetTesting(false);

        // SetSdkKey comes before InitializeSdk, so initialization runs with the key just copied
        // from kAppLovinID.
        AppLovin.SetSdkKey(applovinSDKKey);
        AppLovin.InitializeSdk();

        FaceBookAds.FbInterstitialId = fbId;
        // Reads kFbRewardedID directly, which holds the same value as fbrewardid.
        FaceBookAds.FbRewardedId = kFbRewardedID;

        ChartboostSDK.CBSettings.SetTesting(false);

        FBPicLink = "http://images.example/promo.png";

        // Saves the store link under SharedPref.packageURL, so code without a reference to this
        // component can read it from PlayerPrefs.
        PlayerPrefs.SetString(SharedPref.packageURL, packageURL);

    }

    void OnApplicationQuit()
    {
        AdsController.Instance.ShowStartupAds();
        Debug.Log("Application ending after " + Time.time + " seconds");
        // A missing key reads as 0, and the count rises by one per quit only while it is below 4.
        // A fresh install goes 0, 1, 2, 3, 4 over four quits and then stays at 4.
        if(PlayerPrefs.GetInt("PlayCount") < 4)
        {
            
            PlayerPrefs.SetInt("PlayCount", PlayerPrefs.GetInt("PlayCount",0) + 1);
        }
        Debug.Log("Play Count: " + PlayerPrefs.GetInt("PlayCount"));
    }

}
