/*
 * Holds, as static strings, the PlayerPrefs key names and ad network codes shared across scripts,
 * so every reader and writer of a preference uses one spelling. It stores no values itself:
 * Purchaser writes removeAds and TotalHints, and GameDataUniversalPlugin writes GameTitle and
 * packageURL. The fields are static but not readonly, so any script that assigns one changes the
 * key used by every later read and write.
 */
using UnityEngine;
using UnityEngine.UI;

public class SharedPref {

    public static string currentGameAdsCounter = "currentGameAdsCounter";

    public static string adOneID = "adOneID";
    public static string adTwoID = "adTwoID";
    public static string adThreeID = "adThreeID";
    public static string adFourID = "adFourID";
    public static string adFiveID = "adFiveID";

    public static string showThreeAds = "showThreeAds";

    public static string videoAdCounter = "videoAdCounter";

    public static string CBEnabled = "CBEnabled";
    public static string ALEnabled = "ALEnabled";
    /// <summary>
    /// The stored key is "UAEnabled", not the field's name, and reading saved data needs this exact
    /// string.
    /// </summary>
    public static string UVEnabled = "UAEnabled";
    public static string LBEnabled = "LBEnabled";

    public static string LBVEnabled = "LBVEnabled";

    public static string rateCounter = "rateCounter";

    public static string SOcounter = "SOcounter";

    public static string SOcounterCompare = "SOcounterCompare";
    
    public static string alertcounterafterno = "alertcounterafterno";

    
    public static string comparableRateCounter = "comparableRateCounter";
    public static string canRate = "canRate";
    public static string rateUs = "rateUs";

    public static string gameOverCounter = "gameOverCounter";

    public static string canShowSpecialOffer = "canShowSpecialOffer";
    public static string gameOverCounterSO = "gameOverCounterSO";

    /// <summary>
    /// The key is "RemoveAds" with a capital R. Purchaser stores the string "true" under it, not an
    /// int.
    /// </summary>
    public static string removeAds = "RemoveAds";
    public static string isSpecialOfferPurchased = "isSpecialOfferPurchased";

    public static string AdsCounter = "AdsCounter";
    public static string AdsCounterComp = "AdsCounterComp";

    public static string AdsPrefs = "AdsPrefs";

    /// <summary>
    /// CB, AL and AM match keys in GameDataUniversalPlugin.adsToUse, while FB has no entry there.
    /// </summary>
    public static string CB = "CB";
    public static string AL = "AL";
    public static string AM = "AM";
    public static string FB = "FB";


    public static string AppLovin_ID = "AppLovin_ID";
    public static string UnityAds_ID = "UnityAds_ID";
    public static string AdMobInterstitial_ID = "AdMobInterstitial_ID";
    public static string Chartboost_ID = "Chartboost_ID";
    public static string Chartboost_SIG = "Chartboost_SIG";
    public static string Facebook_ID = "Facebook_ID";
    public static string SBR_text = "SBR_text";
    public static string SBR_coins = "SBR_coins";
    public static string SBR_gems = "SBR_gems";
    public static string didSBRFinish = "didSBRFinish";
    public static string ADsForFirstTime = "ADsForFirstTime";

    public static string AdsPrefAtStart = "AdsPrefAtStart";

    public static string PauseAdsCounter = "PauseAdsCounter";
    public static string AdsPrefAtPause = "AdsPrefAtPause";

    public static string AdsPrefAtEnd = "AdsPrefAtEnd";

    public static string GameTitle = "GameTitle";

    public static string GameImgUrl = "GameImgUrl";

    /// <summary>
    /// These two use the shorter keys "savedDate" and "dayNumber". Renaming the fields keeps saved
    /// data readable, but changing these strings leaves old progress under the old keys.
    /// </summary>
    public static string dailyLoginSavedDate = "savedDate";
    public static string dailyLoginDayNumber = "dayNumber";
    public static string recievedDailyReward = "recievedDailyReward";

    public static string packageURL = "packageURL";

    /// <summary>
    /// Stored as an int. Purchaser.AddHints adds 10 or 25 to the current count, which reads as 0
    /// when missing.
    /// </summary>
    public static string TotalHints = "TotalHints";



}
