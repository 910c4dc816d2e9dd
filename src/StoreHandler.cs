/*
 * UI button handlers that play a click sound and forward purchases to Purchaser.instance.BuyItems
 * by item code, or show a popup when no rewarded video is ready. The codes must match the switch
 * in BuyItems: 1 buys 10 hints, 2 buys 25 hints, 3 removes ads and 4 buys the full version.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreHandler : MonoBehaviour {

    public GameObject NoVideoAdAvailable;


    public MenuManager menuManager;


    public void Get10Hints()
    {
        SoundManager.Instance.Play_ButtonClick();
        Purchaser.instance.BuyItems(1);
    }

    public void Get25Hints()
    {
        SoundManager.Instance.Play_ButtonClick();
        Purchaser.instance.BuyItems(2);
    }


    public void GetNoAds()
    {
        SoundManager.Instance.Play_ButtonClick();
        Purchaser.instance.BuyItems(3);
    }



    public void GetNoads_25Hints()
    {
        SoundManager.Instance.Play_ButtonClick();
        Purchaser.instance.BuyItems(4);
    }


    /// <summary>
    /// When a video is available this method does nothing, not even the click sound.
    /// </summary>
    public void GetFreeHints()
    {
        if (!AdsController.Instance.isVideoAvaiable())
        {

            SoundManager.Instance.Play_ButtonClick();

            // The message text is set first, then the NoVideoAdAvailable panel is opened.
            menuManager.ShowPopUpMessage(string.Empty, "Video not available at the moment");

            menuManager.ShowPopUpMenu(NoVideoAdAvailable);
        }
    }


    public void CloseNoVideoAdAvailable()
    {
        SoundManager.Instance.Play_ButtonClick();

        menuManager.ClosePopUpMenu(NoVideoAdAvailable);
    }




}
