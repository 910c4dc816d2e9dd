// Plays the engine's part for the game's scripts: builds the scene, wakes it, points the settings
// server at the URLs given, starts it, then takes button clicks from standard input and quits at
// the end of input.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    public static void Main(string[] args)
    {
        // Each component's Awake runs inside AddComponent, so the scene is awake once BuildScene
        // returns.
        StoreHandler store = BuildScene(args);
        // Start runs here, after the URL overrides in BuildScene, so any Start already sees them.
        MonoBehaviour.StartAll();

        // Names match exactly and case-sensitively after Trim. Each delegate binds to the object
        // present now, so a later change of Purchaser.instance is not seen.
        Dictionary<string, Action> buttons = new Dictionary<string, Action>()
        {
            { "Get10Hints", store.Get10Hints },
            { "Get25Hints", store.Get25Hints },
            { "GetNoAds", store.GetNoAds },
            { "GetNoads_25Hints", store.GetNoads_25Hints },
            { "GetFreeHints", store.GetFreeHints },
            { "CloseNoVideoAdAvailable", store.CloseNoVideoAdAvailable },
            { "RestorePurchases", Purchaser.instance.RestorePurchases }
        };

        string line;
        // ReadLine gives null at end of input, which ends the loop. A blank line trims to an empty
        // name and is reported as unknown.
        while ((line = Console.ReadLine()) != null)
        {
            string name = line.Trim();
            Action click;
            if (!buttons.TryGetValue(name, out click))
            {
                Console.WriteLine("Unknown button: " + name);
                continue;
            }
            click();

            // After each known click, reports the no-video popup's state with the texts
            // MenuManager last wrote. For example, GetFreeHints with no ad video opens it with
            // "Video not available at the moment".
            GameObject popUp = store.NoVideoAdAvailable;
            if (popUp.activeSelf)
            {
                Console.WriteLine("Open popup " + popUp.name + ": \"" + store.menuManager.popUpTitle.text + "\" \"" + store.menuManager.popUpMessage.text + "\"");
            }
            else
            {
                Console.WriteLine("No popup open");
            }
        }

        // Sends OnApplicationQuit to every live component, destroys their objects, then writes
        // PlayerPrefs to PlayerPrefs.json.
        Application.Quit();
    }

    // Wakes the scene's objects; up to three URLs then replace serverUrl1..3, which Awake fixes.
    public static StoreHandler BuildScene(string[] serverUrls)
    {
        GameDataUniversalPlugin gameData = new GameObject("GameDataUniversalPlugin").AddComponent<GameDataUniversalPlugin>();
        new GameObject("DoRatting").AddComponent<DoRatting>();
        new GameObject("Purchaser").AddComponent<Purchaser>();

        GameObject sound = new GameObject("SoundManager");
        // The AudioSource is set only after SoundManager's Awake has run; Play_ButtonClick needs
        // it.
        sound.AddComponent<SoundManager>().buttonClick = sound.AddComponent<AudioSource>();

        MenuManager menuManager = new GameObject("MenuManager").AddComponent<MenuManager>();
        menuManager.popUpTitle = new GameObject("PopUpTitle").AddComponent<Text>();
        menuManager.popUpMessage = new GameObject("PopUpMessage").AddComponent<Text>();

        StoreHandler store = new GameObject("StoreHandler").AddComponent<StoreHandler>();
        store.menuManager = menuManager;
        // Starts inactive, so "No popup open" is printed until a handler opens it.
        store.NoVideoAdAvailable = new GameObject("NoVideoAdAvailable");
        store.NoVideoAdAvailable.SetActive(false);

        // GameDataUniversalPlugin's Awake already ran inside its AddComponent, so these
        // assignments overwrite what it set. Missing arguments leave those URLs untouched.
        if (serverUrls.Length > 0)
        {
            gameData.serverUrl1 = serverUrls[0];
        }
        if (serverUrls.Length > 1)
        {
            gameData.serverUrl2 = serverUrls[1];
        }
        if (serverUrls.Length > 2)
        {
            gameData.serverUrl3 = serverUrls[2];
        }
        return store;
    }
}
