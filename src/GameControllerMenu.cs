using UnityEngine;

/// <summary>
/// Holds the menus of the main menu scene and shows the rate-us menu.
/// </summary>
public class GameControllerMenu : MonoBehaviour
{
    [System.Serializable]
    public class Menus
    {
        public GameObject characterMenu;
        public GameObject settingsSubMenu;
        public GameObject rateUsMenu;
    }

    public Menus menus;
    public MenuManager menuManager;

    public void ShowRateUsMenu()
    {
        menuManager.ShowMenuWithoutClosePreviousMenu(menus.rateUsMenu);
    }
}
