using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's progress and the game's settings. World one's menu has nine levels, index 0 to 8:
/// one, two, two TA, three, three TA, four, four TA, five and five TA. What the menu saves to
/// PlayerPrefs is read back here under the same key.
/// </summary>
public static class GeneralSettings
{
    /// <summary>
    /// 0 is world one.
    /// </summary>
    public static int currentWorld = 0;
    public static int currentLevel;
    public static int numberOfUnlockedLevelInWorldOne = PlayerPrefs.GetInt("numberOfUnlockedLevelInWorldOne", 1);

    public static int[] points = new int[9];
    public static int[] starsWonInLevel = new int[9];
    public static float[] fillAmountForStarsByLevel = new float[9];

    // The points each star of a level needs.
    public static int[] pointsForFirstStarInLevel = { 10000, 10000, 10000, 10000, 10000, 10000, 10000, 10000, 10000 };
    public static int[] pointsForSecondStarInLevel = { 15000, 15000, 15000, 15000, 15000, 15000, 15000, 15000, 15000 };
    public static int[] pointsForThirdStarInLevel = { 20000, 20000, 20000, 20000, 20000, 20000, 20000, 20000, 20000 };
    public static int[] pointsForFourthStarInLevel = { 25000, 25000, 25000, 25000, 25000, 25000, 25000, 25000, 25000 };
    public static int[] pointsForFifthStarInLevel = { 30000, 30000, 30000, 30000, 30000, 30000, 30000, 30000, 30000 };

    /// <summary>
    /// Stars won in each of the two worlds.
    /// </summary>
    public static int[] starsInWorld = new int[2];

    public static int remindMeLater = PlayerPrefs.GetInt("remindMeLater");
    public static int rateUsOneShown = PlayerPrefs.GetInt("rateUsOneShown");

    public static List<string> keysToRepeat = new List<string>();

    /// <summary>
    /// How many games were started in each level; the level controllers count 1 on a level's
    /// first game.
    /// </summary>
    public static int[] world2GameNumberInLevel = new int[10];
    public static int world2CurrentLevel;
}
