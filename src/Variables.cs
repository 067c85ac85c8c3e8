using UnityEngine;

/// <summary>
/// The menus' state. The unlock flags and character-menu flags start from what the menu saved
/// to PlayerPrefs, under the same keys.
/// </summary>
public static class Variables
{
    public static bool mainMenuOn;
    public static bool settingsOn;
    public static bool isLevelImageLoaded;

    /// <summary>
    /// 1 for each unlocked level of world one; level one is always unlocked.
    /// </summary>
    public static int[] isLevelUnlocked =
    {
        1,
        PlayerPrefs.GetInt("levelTwoUnlocked"),
        PlayerPrefs.GetInt("levelTwoTAUnlocked"),
        PlayerPrefs.GetInt("levelThreeUnlocked"),
        PlayerPrefs.GetInt("levelThreeTAUnlocked"),
        PlayerPrefs.GetInt("levelFourUnlocked"),
        PlayerPrefs.GetInt("levelFourTAUnlocked"),
        PlayerPrefs.GetInt("levelFiveUnlocked"),
        PlayerPrefs.GetInt("levelFiveTAUnlocked")
    };

    public static int isCharacterMenuShown1x = PlayerPrefs.GetInt("isCharacterMenuShown1x");
    public static int isCharacterMenuShown2x = PlayerPrefs.GetInt("isCharacterMenuShown2x");
    public static int isCharacterMenuShown3x = PlayerPrefs.GetInt("isCharacterMenuShown3x");
}
