using UnityEngine;

/// <summary>
/// Opens and closes menus.
/// </summary>
public class MenuManager : MonoBehaviour
{
    public void DisableObject(GameObject obj)
    {
        obj.SetActive(false);
    }

    /// <summary>
    /// Opens menu on top; the menu that is open stays open.
    /// </summary>
    public void ShowMenuWithoutClosePreviousMenu(GameObject menu)
    {
        menu.SetActive(true);
    }
}
