/*
 * Shows popups: ShowPopUpMessage writes title and message into the two Text fields, while opening
 * or closing a menu only toggles that object's active flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
    public Text popUpTitle;

    public Text popUpMessage;

    public void ShowPopUpMessage(string title, string message)
    {
        popUpTitle.text = title;
        popUpMessage.text = message;
    }

    public void ShowPopUpMenu(GameObject menu)
    {
        menu.SetActive(true);
    }

    public void ClosePopUpMenu(GameObject menu)
    {
        menu.SetActive(false);
    }
}
