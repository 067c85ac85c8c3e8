/// <summary>
/// The menus' texts, in English, the only language.
/// </summary>
public static class LanguageManager
{
    public static string pointsToNextStar = "Points to next star: ";
    public static string youWonAllStars = "You won all stars!";
    /// <summary>
    /// Holds the digit 3 once, the stars still needed; the menu swaps it for 2.
    /// </summary>
    public static string unlockNextLevel = "3 more stars to unlock the next level";
    public static string unlockNextLevelSingular = "1 more star to unlock the next level";
    public static string locked = "Locked";
}
