/*
 * Loads remote ad and rating settings at startup, then stores them in PlayerPrefs for other
 * scripts to read. A first request tries up to three server URLs in turn. Its plist is parsed into
 * an index that maps keys to URLs, and the entry for the configured key (or a fixed default key)
 * gives a second URL. The second plist is parsed into settings, and getAdsInformation writes each
 * one, using a built-in value for any missing key. If every first request fails, or the second one
 * fails, setDefaultValuesIfWrongURL writes a fixed set instead. On Android or with no network,
 * Start only sets canRate to "YES".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class DoRatting : MonoBehaviour
{
    /// <summary>
    /// Which server URL is being tried, counting from 1. StartRatting sets it to 1 and each failed
    /// request adds one, so 2 selects serverUrl2, 3 selects serverUrl3, and 4 falls through to the
    /// defaults.
    /// </summary>
    int optionCounter = 0;
    /// <summary>
    /// Set in Awake, so it points to the most recently awakened component if more than one exists.
    /// </summary>
    public static DoRatting instance;

    bool internetAvailable, isIOS;

    /// <summary>
    /// Result of parsing the first plist: keys mapped to the URLs of per-key settings plists. Each
    /// parse replaces this whole dictionary.
    /// </summary>
    Dictionary<string, string> indexDictionary = new Dictionary<string, string>();
    /// <summary>
    /// Result of parsing the second plist. Only getAdsInformation reads it, and the parse replaces
    /// it wholesale.
    /// </summary>
    Dictionary<string, string> settingsDictionary = new Dictionary<string, string>();

    /// <summary>
    /// The current first-stage request. Each retry overwrites it with a request to the next server
    /// URL.
    /// </summary>
    WWW www;

    public void Awake()
    {
        // Awake runs before any Start, so other scripts can use the instance from their own Start.
        instance = this;
    }

    void Start()
    {
        // "isIOS" here means any platform that is not Android.
        isIOS = Application.platform != RuntimePlatform.Android;
        // Reachability only shows that a network route exists, not that the servers answer.
        // Unreachable servers are handled by the retry chain in startRatting.
        internetAvailable = Application.internetReachability != NetworkReachability.NotReachable;

        if (internetAvailable && isIOS)
        {
            StartRatting();
        }
        else
        {
            // On this path no IDs, counters or didSBRFinish flag are written, only canRate.
            PlayerPrefs.SetString(SharedPref.canRate, "YES");
        }
        
    }

    public void StartRatting()
    {
        // Resetting to 1 makes every call start again from serverUrl1, even if an earlier chain
        // reached a later URL.
        optionCounter = 1;

        // A coroutine cannot start on an inactive GameObject. When inactive, nothing is requested
        // and nothing beyond what Start already set is written.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(startRatting(GameDataUniversalPlugin.Instance.serverUrl1));
        }
    }

    IEnumerator startRatting(string url)
    {
        // The WWW request starts when it is constructed. Yielding it suspends the coroutine until
        // the download completes or fails.
        www = new WWW(url);

        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            // The second stage runs as its own coroutine, and this one ends here.
            StartCoroutine(startRattingToSelectedSBR(www));
            Debug.Log("--->> Ratting 1st Success  <<---");
        }
        else
        {
            Debug.Log(www.error);

            // Trace: the first failure moves the counter from 1 to 2 and tries serverUrl2. The
            // second moves it to 3 and tries serverUrl3. The third makes it 4, and the defaults
            // are written.
            optionCounter = optionCounter + 1;
            if (optionCounter == 2)
            {
                // Each retry is a new coroutine. It replaces the www field and handles its own
                // failure through this same branch.
                StartCoroutine(startRatting(GameDataUniversalPlugin.Instance.serverUrl2));
            }
            else if (optionCounter == 3)
            {
                StartCoroutine(startRatting(GameDataUniversalPlugin.Instance.serverUrl3));
            }
            else
            {
                Debug.LogError("All SBR URLs are WRONG");
                setDefaultValuesIfWrongURL();
            }
        }
    }

    IEnumerator startRattingToSelectedSBR(WWW www)
    {
        // The index plist pairs each key with the URL of that key's settings plist.
        indexDictionary = manipulateXMLString(www.text);
        // Used when the configured SBR value is not a key in the index.
        string mySBR = "53";

        if (indexDictionary.ContainsKey(GameDataUniversalPlugin.Instance.SBR))
        {
            mySBR = GameDataUniversalPlugin.Instance.SBR;
        }

        Debug.LogError("Your SBR# is: \t" + mySBR);
        // If the fallback key is also absent, this indexer throws KeyNotFoundException. The
        // coroutine then stops, and neither settings nor defaults are written.
        string url = indexDictionary[mySBR];

        WWW wwwFinal = new WWW(url);
        yield return wwwFinal;

        // If this second request fails, the defaults are stored, as after three failed first
        // requests.
        if (string.IsNullOrEmpty(wwwFinal.error))
        {
            // Keys such as CB, AL_ID and rateCounter come from this parse. getAdsInformation uses
            // a fallback for any of them that is missing.
            settingsDictionary = manipulateXMLString(wwwFinal.text);
            Debug.Log("--->> Ratting 2nd Success  <<---");

            Debug.LogError("Final PLIST IS: " + "\t" + wwwFinal.text);

            //Manupulate dictionary to get CB, AL, AM and other information.
            getAdsInformation(settingsDictionary);
        }
        else
        {
            Debug.Log(wwwFinal.error);
            setDefaultValuesIfWrongURL();
        }
    }

    /// <summary>
    /// Reads each setting by key, or uses a fixed fallback when the key is absent, and writes the
    /// result to PlayerPrefs. Numeric values go through int.Parse, which throws FormatException on
    /// text that is not an integer. A bad CB, AL, AM or FB value stops the method before anything
    /// is written. A bad videoAdCounter stops it after the flags and IDs are stored but before the
    /// counters and didSBRFinish. The method returns true whenever it completes.
    /// </summary>
    private bool getAdsInformation(Dictionary<string, string> dictionary)
    {
        int CBInt;
        if (dictionary.ContainsKey("CB"))
        {
            CBInt = int.Parse(dictionary["CB"]);
            Debug.Log("CB is in the PLIST");
        }
        else
        {
            CBInt = 2;//Chartboost is on by default
            Debug.LogError("CB is not in the PLIST or plist is null");
        }

        int ALInt;
        if (dictionary.ContainsKey("AL"))
        {
            ALInt = int.Parse(dictionary["AL"]);
            Debug.Log("AL is in the PLIST");
        }
        else
        {
            ALInt = 2;//Applovin is on by default
            Debug.LogError("AL is not in the PLIST or plist is null");
        }


        int AMInt;
        if (dictionary.ContainsKey("AM"))
        {
            AMInt = int.Parse(dictionary["AM"]);
            Debug.Log("AM is in the PLIST");
        }
        else
        {
            AMInt = 1;//Admob is on by default
            Debug.LogError("AM is not in the PLIST or plist is null");
        }

        int FBInt;
        if (dictionary.ContainsKey("FB"))
        {
            FBInt = int.Parse(dictionary["FB"]);
            Debug.Log("FB is in the PLIST");
        }
        else
        {
            FBInt = 0;
            Debug.LogError("FB is not in the PLIST or plist is null");
        }
        
        // All four flags are written only after all four have parsed, so a parse failure above
        // leaves the earlier stored flags unchanged.
        PlayerPrefs.SetInt(SharedPref.CB, CBInt);
        PlayerPrefs.SetInt(SharedPref.AL, ALInt);
        PlayerPrefs.SetInt(SharedPref.AM, AMInt);
        PlayerPrefs.SetInt(SharedPref.FB, FBInt);


        string alID;
        if (dictionary.ContainsKey("AL_ID"))
        {
            alID = dictionary["AL_ID"];
            Debug.Log("AL_ID is in PLIST.");
        }
        else
        {
            alID = GameDataUniversalPlugin.Instance.applovinSDKKey;
            Debug.LogError("AL_ID is not in PLIST or plist is null.");
        }

        string unityAdsID;
        if (dictionary.ContainsKey("UnityAds_ID"))
        {
            unityAdsID = dictionary["UnityAds_ID"];
            Debug.Log("UnityAds_ID is in PLIST.");
        }
        else
        {
            unityAdsID = GameDataUniversalPlugin.Instance.unityAdID;
            Debug.LogError("UnityAds_ID is not in PLIST or plist is null.");
        }

        string adMobID;
        if (dictionary.ContainsKey("Admob_ID_FullScreen"))
        {
            adMobID = dictionary["Admob_ID_FullScreen"];
            Debug.Log("Admob_ID_FullScreen is in PLIST.");
        }
        else
        {
            adMobID = GameDataUniversalPlugin.Instance.adMobId;
            Debug.LogError("Admob_ID_FullScreen is not in PLIST or plist is null.");
        }

        string chartboostAppId;
        if (dictionary.ContainsKey("CB_ID"))
        {
            chartboostAppId = dictionary["CB_ID"];
            Debug.Log("CB_ID is in PLIST.");
        }
        else
        {
            chartboostAppId = GameDataUniversalPlugin.Instance.chartboostAppId;
            Debug.LogError("CB_ID is not in PLIST or plist is null.");
        }

        string chartboostAppSig;
        if (dictionary.ContainsKey("CB_SIG"))
        {
            chartboostAppSig = dictionary["CB_SIG"];
            Debug.Log("CB_SIG is in PLIST.");
        }
        else
        {
            chartboostAppSig = GameDataUniversalPlugin.Instance.chartboostAppSignature;
            Debug.LogError("CB_SIG is not in PLIST or plist is null.");
        }

        string FBID;
        if (dictionary.ContainsKey("FB_ID"))
        {
            FBID = dictionary["FB_ID"];
            Debug.Log("Fb id is in PLIST.");
        }
        else
        {
            FBID = GameDataUniversalPlugin.Instance.fbId;
            Debug.LogError("fb id is not in PLIST or plist is null.");
        }

        // The IDs are stored as plain strings with no check, so an empty plist value is stored as
        // an empty string.
        PlayerPrefs.SetString(SharedPref.AppLovin_ID, alID);
        PlayerPrefs.SetString(SharedPref.UnityAds_ID, unityAdsID);
        PlayerPrefs.SetString(SharedPref.AdMobInterstitial_ID, adMobID);
        PlayerPrefs.SetString(SharedPref.Chartboost_ID, chartboostAppId);
        PlayerPrefs.SetString(SharedPref.Chartboost_SIG, chartboostAppSig);
        PlayerPrefs.SetString(SharedPref.Facebook_ID, FBID);

        Debug.Log("AL_ID is: \t" + alID);
        Debug.Log("UNITYID is: \t" + unityAdsID);
        Debug.Log("ADMOBID is: \t" + adMobID);
        Debug.Log("CB_ID is: \t" + chartboostAppId);
        // The signature is logged only as whether it is set, never as its value.
        Debug.Log("CB_SIG is set: \t" + !string.IsNullOrEmpty(chartboostAppSig));
        Debug.Log("fb id is: \t" + FBID);


        // Plist values for the counters below replace the fallbacks as they are, with no range
        // check, so zero or negative numbers are stored unchanged.
        int videoAdCounter;
        if (dictionary.ContainsKey("videoAdCounter"))
        {
            videoAdCounter = int.Parse(dictionary["videoAdCounter"]);
            Debug.Log("videoAdCounter is in PLIST.");
        }
        else
        {
            videoAdCounter = 5;
            Debug.LogError("videoAdCounter is not in PLIST or plist is null.");
        }

        int rateCounter;
        if (dictionary.ContainsKey("rateCounter"))
        {
            rateCounter = int.Parse(dictionary["rateCounter"]);
            Debug.Log("rateCounter is in PLIST.");
        }
        else
        {
            rateCounter = 9;
            Debug.LogError("rateCounter is not in PLIST or plist is null.");
        }

        int alertAfterNo;
        if (dictionary.ContainsKey("alertcounterafterno"))
        {
            alertAfterNo = int.Parse(dictionary["alertcounterafterno"]);
            Debug.Log("alertcounterafterno is in PLIST.");
        }
        else
        {
            alertAfterNo = 9;
            Debug.LogError("alertcounterafterno is not in PLIST or plist is null.");
        }

        int SOCounter;
        if (dictionary.ContainsKey("SOcounter"))
        {
            SOCounter = int.Parse(dictionary["SOcounter"]);
            Debug.Log("SOcounter is in PLIST.");
        }
        else
        {
            SOCounter = 5;
            Debug.LogError("SOcounter is not in PLIST or plist is null.");
        }

        string canRate;
        // The value is stored exactly as given, with no check against "YES" or "NO".
        if (dictionary.ContainsKey("CanRate_"))
        {
            canRate = dictionary["CanRate_"];
            Debug.Log("CanRate_ is in PLIST.");
        }
        else
        {
            canRate = "YES";
            Debug.LogError("CanRate_ is not in PLIST or plist is null.");
        }

        string rateText;
        if (dictionary.ContainsKey("Rate_text"))
        {
            rateText = dictionary["Rate_text"];
            Debug.Log("Rate_text is in PLIST.");
        }
        else
        {
            rateText = "Leave us a review its a big part for us";
            Debug.LogError("Rate_text is not in PLIST or plist is null.");
        }

        //threeAds
        string showThreeAdsText;
        if (dictionary.ContainsKey("showThreeAds"))
        {
            showThreeAdsText = dictionary["showThreeAds"];
            Debug.Log("showThreeAds is in PLIST.");
        }
        else
        {
            showThreeAdsText = "NO";
            Debug.LogError("showThreeAds is not in PLIST or plist is null.");
        }

        //IAP
        string paidPopUpText;
        if (dictionary.ContainsKey("AdsPopUpText"))
        {
            paidPopUpText = dictionary["AdsPopUpText"];
            Debug.Log("AdsPopUpText is in PLIST.");
        }
        else
        {
            paidPopUpText = "We'r displaying Ads in order to keep Our Bakery Food Game FREE to play. You can remove ads forever and support our efforts for only $0.99.";
            Debug.LogError("AdsPopUpText is not in PLIST or plist is null.");
        }

        int paidPopUpCounter;
        if (dictionary.ContainsKey("AdsPopUpCounter"))
        {
            paidPopUpCounter = int.Parse(dictionary["AdsPopUpCounter"]);
            Debug.Log("AdsPopUpCounter is in PLIST.");
        }
        else
        {
            paidPopUpCounter = 5;
            Debug.LogError("AdsPopUpCounter is not in PLIST or plist is null.");
        }


		//Custom popup.

		string customPopupName;
		if (dictionary.ContainsKey("custom_popup_name"))
		{
			customPopupName = dictionary["custom_popup_name"];
			Debug.Log("custom_popup_name is in PLIST.");
		}
		else
		{
			customPopupName = "2017 Soccer physics 2";
			Debug.LogError("custom_popup_name is not in PLIST or plist is null.");
		}

		string customPopupText;
		if (dictionary.ContainsKey("custom_popup_text"))
		{
			customPopupText = dictionary["custom_popup_text"];
			Debug.Log("custom_popup_text is in PLIST.");
		}
		else
		{
			customPopupText = "2017 Soccer Physics game for those who love Soccer and looking for exciting entertainment";
			Debug.LogError("custom_popup_text is not in PLIST or plist is null.");
		}


		string customPopupUrl;
		if (dictionary.ContainsKey("custom_popup_url"))
		{
			customPopupUrl = dictionary["custom_popup_url"];
			Debug.Log("custom_popup_url is in PLIST.");
		}
		else
		{
			customPopupUrl = "https://itunes.apple.com/us/app/soccer-physics-new/id1203195738?ls=1&mt=8";
			Debug.LogError("custom_popup_url is not in PLIST or plist is null.");
		}

		string CanshowCustomPopup;
		if (dictionary.ContainsKey("CanshowCustomPopup"))
		{
			CanshowCustomPopup = dictionary["CanshowCustomPopup"];
			Debug.Log("CanshowCustomPopup is in PLIST.");
		}
		else
		{
			CanshowCustomPopup = "NO";
			Debug.LogError("CanshowCustomPopup is not in PLIST or plist is null.");
		}

		// The counters and text settings are written together, after every value has been read and
		// parsed.
		PlayerPrefs.SetInt(SharedPref.videoAdCounter, videoAdCounter);
        PlayerPrefs.SetInt(SharedPref.rateCounter, rateCounter);
        PlayerPrefs.SetInt(SharedPref.alertcounterafterno, alertAfterNo);
        PlayerPrefs.SetInt(SharedPref.SOcounter, SOCounter);
        PlayerPrefs.SetString(SharedPref.canRate, canRate);
        PlayerPrefs.SetString(SharedPref.SBR_text, rateText);
        PlayerPrefs.SetString(SharedPref.showThreeAds, showThreeAdsText);

        PlayerPrefs.SetInt(SharedPref.AdsCounter, paidPopUpCounter);
		
        // Values are read back from PlayerPrefs, so the log shows what was actually stored rather
        // than the local variables.
        Debug.LogError("> RateCounter:\t" + PlayerPrefs.GetInt(SharedPref.rateCounter));
        Debug.LogError("> AlertCounterafterno:\t" + PlayerPrefs.GetInt(SharedPref.alertcounterafterno));
        Debug.LogError("> VideoAdCounter:\t" + PlayerPrefs.GetInt(SharedPref.videoAdCounter));
        Debug.LogError("> CanRate :\t" + PlayerPrefs.GetString(SharedPref.canRate));
        Debug.Log("> Rate_TEXT:\t" + PlayerPrefs.GetString(SharedPref.SBR_text));
        Debug.LogError("> SOCounter :\t" + PlayerPrefs.GetInt(SharedPref.SOcounter));
        Debug.Log("> ShowthreeAds :\t" + PlayerPrefs.GetString(SharedPref.showThreeAds));
        Debug.LogError("> adsCounter :\t" + PlayerPrefs.GetInt(SharedPref.AdsCounter));

        // Written last and only on this success path, so the flag means every write above has run.
        // setDefaultValuesIfWrongURL and Start never set it.
        PlayerPrefs.SetInt(SharedPref.didSBRFinish, 1);
        return true;
    }


    /// <summary>
    /// A light plist reader that splits on opening tags, so each piece begins with the text of one
    /// element. Pieces holding "&lt;/key&gt;" become keys, and pieces holding "&lt;/string&gt;" or
    /// "&lt;/integer&gt;" become values. Example:
    /// "&lt;key&gt;CB&lt;/key&gt;&lt;integer&gt;2&lt;/integer&gt;&lt;key&gt;X&lt;/key&gt;&lt;string&gt;a&lt;/string&gt;&lt;/dict&gt;"
    /// splits into "", "CB&lt;/key&gt;", "2&lt;/integer&gt;", "X&lt;/key&gt;" and
    /// "a&lt;/string&gt;&lt;/dict&gt;", giving keys CB and X and values "2" and "a". A value in any
    /// other element, such as &lt;true/&gt;, adds no value, so every later key pairs with the value
    /// one place ahead.
    /// </summary>
    Dictionary<string, string> manipulateXMLString(string xmlFile)
    {
        List<string> keys = new List<string>();
        List<string> values = new List<string>();
        Dictionary<string, string> dictionary = new Dictionary<string, string>();

        string[] file = xmlFile.Split(new string[] { "<key>", "<string>", "<integer>" }, StringSplitOptions.None);
        foreach (string s in file)
        {
            if (s.Contains("</key>"))
            {
                // Trim removes the line breaks and indentation between plist elements.
                keys.Add(s.Replace("</key>", string.Empty).Trim());
            }
            if (s.Contains("</string>"))
            {
                // The last value of a dict shares its piece with the closing "</dict>" and
                // "</plist>" tags. Replace alone would leave those tags attached to the value.
                if (s.Contains("</dict>"))
                {
                    // The first "</" is the value's own closing tag, so cutting there drops it and
                    // every tag after it. For example, "a</string></dict>" gives "a".
                    int indexOf = s.IndexOf("</");

                    if (indexOf >= 0)
                    {
                        values.Add(s.Substring(0, indexOf).Trim());
                    }
                }
                else
                {
                    values.Add(s.Replace("</string>", string.Empty).Trim());
                }
            }

            else if (s.Contains("</integer>"))
            {
                if (s.Contains("</dict>"))
                {
                    // Same handling as for strings: the last integer in a dict is cut at its own
                    // closing tag.
                    int indexOf = s.IndexOf("</");

                    if (indexOf >= 0)
                    {
                        values.Add(s.Substring(0, indexOf).Trim());
                    }
                }
                else
                {
                    values.Add(s.Replace("</integer>", string.Empty).Trim());
                }
            }
        }

        // Each key is paired with the value at the same position. If the plist has more keys than
        // values, values[i] throws; a repeated key makes Dictionary.Add throw. Extra values are
        // silently dropped.
        for (int i = 0; i < keys.Count; i++)
        {
            dictionary.Add(keys[i], values[i]);

        }
        // An empty or tag-free input gives no keys, so an empty dictionary is returned.
        return dictionary;
    }


    /// <summary>
    /// Used when all three servers fail, or when the edition's settings plist fails. Some values
    /// differ from the fallbacks in getAdsInformation: canRate is "NO" here and "YES" there, AL is
    /// 1 here and 2 there, AM is 3 here and 1 there. The AdsCounter key is not written on this path.
    /// </summary>
    void setDefaultValuesIfWrongURL()
    {
        // The IDs come from the same GameDataUniversalPlugin fields that getAdsInformation uses as
        // per-key fallbacks. This path does not write didSBRFinish, so that flag keeps whatever
        // value it had before.
        PlayerPrefs.SetString(SharedPref.AppLovin_ID, GameDataUniversalPlugin.Instance.applovinSDKKey);
        PlayerPrefs.SetString(SharedPref.UnityAds_ID, GameDataUniversalPlugin.Instance.unityAdID);
        PlayerPrefs.SetString(SharedPref.AdMobInterstitial_ID, GameDataUniversalPlugin.Instance.adMobId);
        PlayerPrefs.SetString(SharedPref.Chartboost_ID, GameDataUniversalPlugin.Instance.chartboostAppId);
        PlayerPrefs.SetString(SharedPref.Chartboost_SIG, GameDataUniversalPlugin.Instance.chartboostAppSignature);
        PlayerPrefs.SetString(SharedPref.Facebook_ID, GameDataUniversalPlugin.Instance.fbId);

        // These counter values and the rating text match the fallbacks in getAdsInformation. Only
        // canRate and the AL and AM flags differ.
        PlayerPrefs.SetInt(SharedPref.videoAdCounter, 5);
        PlayerPrefs.SetInt(SharedPref.rateCounter, 9);
        PlayerPrefs.SetInt(SharedPref.alertcounterafterno, 9);
        PlayerPrefs.SetInt(SharedPref.SOcounter, 5);
        PlayerPrefs.SetString(SharedPref.canRate, "NO");
        PlayerPrefs.SetString(SharedPref.SBR_text, "Leave us a review its a big part for us");
        PlayerPrefs.SetString(SharedPref.showThreeAds, "NO");

        int CBInt = 2;//Chartboost is on by default

        int ALInt = 1;//Applovin is on by default

        int AMInt = 3;//Admob is on by default

        int FBInt = 0;

        PlayerPrefs.SetInt(SharedPref.CB, CBInt);
        PlayerPrefs.SetInt(SharedPref.AL, ALInt);
        PlayerPrefs.SetInt(SharedPref.AM, AMInt);
        PlayerPrefs.SetInt(SharedPref.FB, FBInt);

        // Each value is read back from PlayerPrefs to confirm what was stored. Like
        // getAdsInformation, the signature is logged only as set or not set.
        Debug.LogError("Default VideoAdCount is: \t" + PlayerPrefs.GetInt(SharedPref.videoAdCounter));
        Debug.LogError("Default RateCOunter is: \t" + PlayerPrefs.GetInt(SharedPref.rateCounter));
        Debug.LogError("Default AlertAfterNO is: \t" + PlayerPrefs.GetInt(SharedPref.alertcounterafterno));
        Debug.LogError("Default SOCounter is: \t" + PlayerPrefs.GetInt(SharedPref.SOcounter));
        Debug.LogError("Default CANRATE is: \t" + PlayerPrefs.GetString(SharedPref.canRate));
        Debug.LogError("Default SBR_Text is: \t" + PlayerPrefs.GetString(SharedPref.SBR_text));
        Debug.LogError("Default ShowThreeAds is: \t" + PlayerPrefs.GetString(SharedPref.showThreeAds));

        Debug.LogError("Default AL_ID is: \t" + PlayerPrefs.GetString(SharedPref.AppLovin_ID));
        Debug.LogError("Default UNITYID is: \t" + PlayerPrefs.GetString(SharedPref.UnityAds_ID));
        Debug.LogError("Default ADMOBID is: \t" + PlayerPrefs.GetString(SharedPref.AdMobInterstitial_ID));
        Debug.LogError("Default CB_ID is: \t" + PlayerPrefs.GetString(SharedPref.Chartboost_ID));
        Debug.LogError("Default CB_SIG is set: \t" + !string.IsNullOrEmpty(PlayerPrefs.GetString(SharedPref.Chartboost_SIG)));
    }
}
