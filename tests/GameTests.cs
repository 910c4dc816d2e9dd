/*
 * Runs the game's scripts under xUnit in the scene Program.BuildScene makes, checking what lands
 * in PlayerPrefs and on the popup. SceneTests gives each test its own temp folder for plist files
 * and quits the application afterwards. PlayerPrefs is static and is saved on every quit, so
 * values carry over between tests. For that reason each test first sets the prefs it asserts on to
 * values the code under test must change. UnityPurchasing.Paid decides whether a buy goes through.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// The scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the game's scene as the example does; the application quits after it.
public abstract class SceneTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test writes its plists to a fresh folder.
    /// </summary>
    protected string folder = Directory.CreateTempSubdirectory().FullName;

    // Each test is a new run of the game, which starts with no Purchaser yet.
    protected SceneTests()
    {
        Purchaser.instance = null;
    }

    // Writes a plist whose dict holds the given entries and returns its file URL.
    protected string Plist(string name, string entries)
    {
        string path = Path.Combine(folder, name);
        File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<plist version=\"1.0\">\n<dict>\n" + entries + "\n</dict>\n</plist>\n");
        // This is a file URL, which WWW reads straight from disk.
        return new Uri(path).AbsoluteUri;
    }

    protected string Missing(string name)
    {
        // The file is never written, so fetching this URL sets WWW's error and leaves its text
        // empty.
        return new Uri(Path.Combine(folder, name)).AbsoluteUri;
    }

    public void Dispose()
    {
        // Paid is cleared before quitting so a paid test cannot leak purchases into the next one.
        // Quit also saves PlayerPrefs.
        UnityPurchasing.Paid = false;
        Application.Quit();
    }
}

public class DoRattingTests : SceneTests
{
    [Fact]
    public void EditionSettingsLandInPlayerPrefs()
    {
        string edition = Plist("140.plist", "<key>CB</key><integer>0</integer><key>FB_ID</key><string>fb-140</string><key>rateCounter</key><integer>3</integer><key>Rate_text</key><string>Rate 140</string>");
        // The index maps keys to edition plist URLs: 53 points at a file that does not exist, and
        // 140 at the real one. The assertions expect the 140 values.
        string index = Plist("index.plist", "<key>53</key><string>" + Missing("53.plist") + "</string><key>140</key><string>" + edition + "</string>");
        Program.BuildScene(new string[] { index });
        // Set to 0 so the later 1 proves StartRatting wrote it, not an earlier run.
        PlayerPrefs.SetInt(SharedPref.didSBRFinish, 0);

        DoRatting.instance.StartRatting();

        Assert.Equal(0, PlayerPrefs.GetInt(SharedPref.CB));
        Assert.Equal("fb-140", PlayerPrefs.GetString(SharedPref.Facebook_ID));
        Assert.Equal(3, PlayerPrefs.GetInt(SharedPref.rateCounter));
        Assert.Equal("Rate 140", PlayerPrefs.GetString(SharedPref.SBR_text));
        Assert.Equal(1, PlayerPrefs.GetInt(SharedPref.didSBRFinish));
    }

    [Fact]
    public void IndexWithoutThisEditionTakesEntry53AndAnEmptyLastValueParses()
    {
        string edition = Plist("53.plist", "<key>rateCounter</key><integer>2</integer><key>Rate_text</key><string></string>");
        // The index has no 140 key, and its 7 entry fails, so the 53 entry's values are expected.
        // Rate_text, the last value, is empty.
        string index = Plist("index.plist", "<key>7</key><string>" + Missing("7.plist") + "</string><key>53</key><string>" + edition + "</string>");
        Program.BuildScene(new string[] { index });
        PlayerPrefs.SetInt(SharedPref.rateCounter, 0);
        // Preset so that an empty result shows the empty string really was parsed.
        PlayerPrefs.SetString(SharedPref.SBR_text, "not parsed");

        DoRatting.instance.StartRatting();

        Assert.Equal(2, PlayerPrefs.GetInt(SharedPref.rateCounter));
        Assert.Equal(string.Empty, PlayerPrefs.GetString(SharedPref.SBR_text));
    }

    [Fact]
    public void ThreeFailingUrlsStoreTheDefaults()
    {
        // All three URLs fail, so only the defaults are left to store.
        Program.BuildScene(new string[] { Missing("1.plist"), Missing("2.plist"), Missing("3.plist") });
        PlayerPrefs.SetString(SharedPref.canRate, "YES");
        // canRate and AM start opposite to the expected "NO" and 3, so the assertions show the
        // defaults were written.
        PlayerPrefs.SetInt(SharedPref.AM, 0);

        DoRatting.instance.StartRatting();

        Assert.Equal("NO", PlayerPrefs.GetString(SharedPref.canRate));
        Assert.Equal(3, PlayerPrefs.GetInt(SharedPref.AM));
        Assert.Equal(GameDataUniversalPlugin.Instance.fbId, PlayerPrefs.GetString(SharedPref.Facebook_ID));
    }
}

public class GameDataUniversalPluginTests : SceneTests
{
    [Fact]
    public void AwakeStoresPackageUrlAndEachQuitCountsPlaysUpToFour()
    {
        // Cleared so that only Awake can have filled it.
        PlayerPrefs.SetString(SharedPref.packageURL, string.Empty);
        PlayerPrefs.SetInt("PlayCount", 3);

        Program.BuildScene(new string[0]);
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", PlayerPrefs.GetString(SharedPref.packageURL));
        Application.Quit();
        // 3 becomes 4 on the first quit. A second run and quit keeps it at 4, so the count stops
        // there.
        Assert.Equal(4, PlayerPrefs.GetInt("PlayCount"));

        Program.BuildScene(new string[0]);
        Application.Quit();
        Assert.Equal(4, PlayerPrefs.GetInt("PlayCount"));
    }
}

public class PurchaserTests : SceneTests
{
    StoreHandler store;

    public PurchaserTests()
    {
        // Start runs here, as in Main, before any buy.
        store = Program.BuildScene(new string[] { Missing("1.plist"), Missing("2.plist"), Missing("3.plist") });
        MonoBehaviour.StartAll();
    }

    [Fact]
    public void UnpaidBuyLeavesHintsAsTheyWere()
    {
        PlayerPrefs.SetInt(SharedPref.TotalHints, 5);

        // Paid is false, so the store declines with PaymentDeclined and the 5 hints stay.
        store.Get10Hints();

        Assert.Equal(5, PlayerPrefs.GetInt(SharedPref.TotalHints));
    }

    [Fact]
    public void PaidProductsGrantHintsAndRemoveAds()
    {
        UnityPurchasing.Paid = true;
        PlayerPrefs.SetInt(SharedPref.TotalHints, 0);
        PlayerPrefs.SetString(SharedPref.removeAds, string.Empty);

        Purchaser.instance.BuyProductID(Purchaser.Get10Hints);
        // Traced: 0 + 10 = 10, then + 25 = 35. NoAds sets removeAds to "true" without adding
        // hints. After removeAds is cleared, the bundle adds 25 (35 → 60) and sets "true" again.
        Assert.Equal(10, PlayerPrefs.GetInt(SharedPref.TotalHints));
        Purchaser.instance.BuyProductID(Purchaser.Get25Hints);
        Assert.Equal(35, PlayerPrefs.GetInt(SharedPref.TotalHints));
        Assert.Equal(string.Empty, PlayerPrefs.GetString(SharedPref.removeAds));

        Purchaser.instance.BuyProductID(Purchaser.NoAds);
        Assert.Equal(35, PlayerPrefs.GetInt(SharedPref.TotalHints));
        Assert.Equal("true", PlayerPrefs.GetString(SharedPref.removeAds));

        PlayerPrefs.SetString(SharedPref.removeAds, string.Empty);
        Purchaser.instance.BuyProductID(Purchaser.GetNoads_25Hints);
        Assert.Equal(60, PlayerPrefs.GetInt(SharedPref.TotalHints));
        Assert.Equal("true", PlayerPrefs.GetString(SharedPref.removeAds));
    }
}

public class StoreHandlerTests : SceneTests
{
    [Fact]
    public void FreeHintsWithoutVideoOpenThePopUpAndCloseClosesIt()
    {
        // No StartAll is needed: AdsController never reports a video, so GetFreeHints opens the
        // popup at once.
        StoreHandler store = Program.BuildScene(new string[0]);

        store.GetFreeHints();
        Assert.True(store.NoVideoAdAvailable.activeSelf);
        Assert.Equal("Video not available at the moment", store.menuManager.popUpMessage.text);

        store.CloseNoVideoAdAvailable();
        Assert.False(store.NoVideoAdAvailable.activeSelf);
    }
}
