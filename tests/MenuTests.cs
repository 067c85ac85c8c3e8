/*
 * Checks the main menu that GameRun.OpenMenu builds from given points, stars and current level.
 * The assertions read the stars text, the points-to-next-star text, the star images, the locks,
 * the unlock animation and sound, the analytics events, and the saved PlayerPrefs. Several tests
 * open the menu twice within one run, so what the first opening saved in the statics and prefs
 * changes the second. Two tests run the example program instead, with a data folder that both runs
 * share.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Hashes of full state paths, compared with the fullPathHash of an animator's current state.
    /// </summary>
    static readonly int unlockLevels = Animator.StringToHash("Base Layer.UnlockLevels");
    static readonly int unlockedLevel = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");

    /// <summary>
    /// The animator sits under the first child of the level's entry; its layer 0 state hash tells
    /// which unlock animation runs.
    /// </summary>
    static int AnimatorState(GameControllerMainMenu menu, int level) =>
        menu.levels[level].transform.GetChild(0).GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).fullPathHash;

    /// <summary>
    /// Counts the active ones among the first five children of the level's big-star object, so a
    /// value of 0 to 5.
    /// </summary>
    static int LitStars(GameControllerMainMenu menu, int level)
    {
        Transform bigStars = menu.mainMenuLevelOneBigStars[level].transform;
        return Enumerable.Range(0, 5).Count(i => bigStars.GetChild(i).gameObject.activeSelf);
    }

    static GameObject CharacterMenu(GameControllerMainMenu menu) => menu.gameControllerMenu.menus.characterMenu;

    [Fact]
    public void ShowsEachLevelsStarCount()
    {
        GameRun.Start();
        // Stars(2) pads to one value per level: 2 for level 1, 0 for every later level.
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(2));

        Assert.Equal("2/5", menu.numberOfStars[0].text);
        Assert.All(menu.numberOfStars.Skip(1), text => Assert.Equal("0/5", text.text));
    }

    /// <summary>
    /// Each case lies below the next multiple of 5,000 between 10,000 and 30,000: 14,000 leaves
    /// 1,000 to 15,000 and 22,000 leaves 3,000 to 25,000.
    /// </summary>
    [Theory]
    [InlineData(0, "Points to next star: 10,000")]
    [InlineData(14000, "Points to next star: 1,000")]
    [InlineData(16000, "Points to next star: 4,000")]
    [InlineData(22000, "Points to next star: 3,000")]
    [InlineData(29000, "Points to next star: 1,000")]
    public void ShowsPointsToTheNextStarsThreshold(int points, string text)
    {
        GameRun.Start();
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(1), GameRun.Stars(points));

        Assert.Equal(text, menu.pointsToNextStarText[0].text);
        // Points past the lower thresholds leave the stars at 1; only the fifth threshold, in the
        // next test, changes them.
        Assert.Equal(1, GeneralSettings.starsWonInLevel[0]);
    }

    [Fact]
    public void PointsAtTheFifthThresholdWinAllStars()
    {
        GameRun.Start();
        // 30,000 is the fifth threshold, so stars go from 2 to 5.
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(2), GameRun.Stars(30000));

        Assert.Equal(LanguageManager.youWonAllStars, menu.pointsToNextStarText[0].text);
        Assert.Equal(5, GeneralSettings.starsWonInLevel[0]);
        Assert.Equal("5/5", menu.numberOfStars[0].text);
        Assert.Equal(5, LitStars(menu, 0));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void LightsAsManyBigStarsAsWonAndFillsTheStarImage(int stars)
    {
        GameRun.Start();
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(stars));

        Assert.Equal(stars, LitStars(menu, 0));
        // The fill is stars over five, for example 3 stars give 0.6.
        Assert.Equal(stars / 5f, menu.mainMenuStarsInLevel[0].fillAmount);
    }

    /// <summary>
    /// The count is 3 minus the stars, with "star" in the singular for 1.
    /// </summary>
    [Theory]
    [InlineData(0, "3 more stars to unlock the next level")]
    [InlineData(1, "2 more stars to unlock the next level")]
    [InlineData(2, "1 more star to unlock the next level")]
    public void BelowThreeStarsTheNextLevelStaysLockedWithItsRequirement(int stars, string text)
    {
        GameRun.Start();
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(stars));

        Assert.Equal(text, menu.unlockNextLevelText[0].text);
        Assert.All(menu.unlockNextLevelText.Skip(1), later => Assert.Equal("Locked", later.text));
        Assert.Equal(0, Variables.isLevelUnlocked[1]);
        Assert.True(menu.locks[0].activeSelf);
        // Nothing unlocked, so no analytics event was sent.
        Assert.Empty(BannerAndInterstital.Instance.sentStats);
    }

    [Fact]
    public void ThreeStarsUnlockTheNextLevel()
    {
        GameRun.Start();
        // Builds the menu without OpenMenu so that the state after a single 0.1-second frame can
        // be checked before the remaining frames run.
        GameControllerMainMenu menu = MenuScene.Build();
        MenuScene.SetProgress(new int[MenuScene.Levels], GameRun.Stars(3), 0);
        menu.levelMenu.SetActive(true);
        Player.RunFrame(0.1f);

        Assert.Equal(1, Variables.isLevelUnlocked[1]);
        Assert.Equal(2, GeneralSettings.numberOfUnlockedLevelInWorldOne);
        // The scroll view has already moved its container to the position of level 2.
        Assert.Equal(menu._horizontalScrollSnap.PositionsLevels[1], menu._horizontalScrollSnap.ScreensContainer.transform.localPosition);
        // One event, the pair (1, 2), for this unlock.
        Assert.Equal(new[] { (1, 2) }, BannerAndInterstital.Instance.sentStats);
        Assert.Equal("Points to next star: 10,000", menu.pointsToNextStarText[1].text);
        // The lock opens only once the unlock animation has played.
        Assert.False(SoundManager.Instance.levelUnlockSound.isPlaying);
        Assert.True(menu.locks[0].activeSelf);

        // The remaining frames play the sound, the lock animation and the animator's unlock state,
        // then hide the lock and show the cards.
        Program.RunFrames();

        Assert.True(SoundManager.Instance.levelUnlockSound.isPlaying);
        Assert.True(menu.locks[0].GetComponent<Animation>().isPlaying);
        Assert.Equal(unlockLevels, AnimatorState(menu, 1));
        Assert.False(menu.locks[0].activeSelf);
        Assert.True(menu.starsInfoCards[0].activeSelf && menu.nextStarInfoCards[0].activeSelf && menu.playButtons[0].activeSelf);
        // Level 2 has 0 stars, so level 3's text stays "Locked".
        Assert.Equal("Locked", menu.unlockNextLevelText[2].text);
        // The unlock is saved, so a later run starts with level 2 open.
        Assert.Equal(1, PlayerPrefs.GetInt("levelTwoUnlocked"));
        Assert.Equal(2, PlayerPrefs.GetInt("numberOfUnlockedLevelInWorldOne"));
    }

    [Fact]
    public void ThreeStarsInARowUnlockEachLevelInOnePass()
    {
        GameRun.Start();
        // Levels 1 and 2 have at least three stars, so levels 2 and 3 unlock in one opening; level
        // 3 has one star and needs 2 more.
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(3, 4, 1));

        Assert.Equal(3, GeneralSettings.numberOfUnlockedLevelInWorldOne);
        Assert.Equal(new[] { (1, 2), (1, 3) }, BannerAndInterstital.Instance.sentStats);
        Assert.Equal("4/5", menu.numberOfStars[1].text);
        Assert.Equal(4, LitStars(menu, 1));
        Assert.Equal("2 more stars to unlock the next level", menu.unlockNextLevelText[2].text);
    }

    [Fact]
    public void OpenLevelsReplayOnlyTheirUnlockedAnimationInALaterRun()
    {
        string data = Directory.CreateTempSubdirectory().FullName;
        // Both runs share one data folder, so the second one starts with what the first one saved.
        GameRun.Example("menu 0:3 0:3 --data " + data);
        string later = GameRun.Example("menu 0:3 0:3 --current 1 --data " + data);

        // Levels that are already open play UnlockedLevelAnimation and not the unlock state.
        Assert.Contains("level 1: stars \"3/5\", points \"Points to next star: 10,000\", fill 0.6, big stars lit 3, animation Base Layer.UnlockedLevelAnimation, unlock text \"\", lock hidden, cards shown/shown, play button shown", later);
        Assert.Contains("level 2: stars \"0/5\", points \"Points to next star: 10,000\", fill 0, big stars lit 0, animation Base Layer.UnlockedLevelAnimation", later);
        Assert.Contains("level 3: stars \"0/5\", points \"\", fill 0, big stars lit 0, animation none, unlock text \"3 more stars", later);
        // The later run sends no analytics events and plays no unlock sound.
        Assert.Contains("analytics events: \n", later);
        Assert.Contains("sounds: level unlock not played", later);
    }

    [Fact]
    public void CharacterMenuShowsItsFirstPhaseWhenLevelSevenUnlocks()
    {
        GameRun.Start();
        // Seven levels at three stars give the first phase; the second phase's flag stays 0.
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(3, 3, 3, 3, 3, 3, 3));

        Assert.True(CharacterMenu(menu).activeSelf);
        Assert.Equal(Enums.CharacterMenuPhases.SHOW_1, CharacterMenu(menu).GetComponent<CharacterMenu>().CharacterMenuPhases);
        Assert.Equal(1, PlayerPrefs.GetInt("isCharacterMenuShown1x"));
        Assert.Equal(0, Variables.isCharacterMenuShown2x);
    }

    [Fact]
    public void CharacterMenuShowsItsSecondPhaseOnceLevelEightUnlocks()
    {
        GameRun.Start();
        // The first opening uses up phase 1, so the second opening, with eight three-star levels,
        // moves on to phase 2.
        GameRun.OpenMenu(GameRun.Stars(3, 3, 3, 3, 3, 3, 3));
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(3, 3, 3, 3, 3, 3, 3, 3));

        Assert.True(CharacterMenu(menu).activeSelf);
        Assert.Equal(Enums.CharacterMenuPhases.SHOW_2, CharacterMenu(menu).GetComponent<CharacterMenu>().CharacterMenuPhases);
        Assert.Equal(1, PlayerPrefs.GetInt("isCharacterMenuShown2x"));
    }

    [Fact]
    public void CharacterMenuShowsItsThirdPhaseOnceAt35Stars()
    {
        GameRun.Start();
        GameRun.OpenMenu(GameRun.Stars(3, 3, 3, 3, 3, 3, 3));
        // Seven levels at five stars make 35 stars.
        int[] stars = GameRun.Stars(5, 5, 5, 5, 5, 5, 5);
        GameControllerMainMenu menu = GameRun.OpenMenu(stars);

        Assert.True(CharacterMenu(menu).activeSelf);
        Assert.Equal(Enums.CharacterMenuPhases.SHOW_3, CharacterMenu(menu).GetComponent<CharacterMenu>().CharacterMenuPhases);
        // All three shown flags end up at 1.
        Assert.Equal(new[] { 1, 1, 1 }, new[] { "isCharacterMenuShown1x", "isCharacterMenuShown2x", "isCharacterMenuShown3x" }.Select(key => PlayerPrefs.GetInt(key)));

        // Opening again with the same stars leaves the character menu hidden, so phase 3 shows
        // only once.
        menu = GameRun.OpenMenu(stars);
        Assert.False(CharacterMenu(menu).activeSelf);
    }

    [Fact]
    public void RateUsPromptShowsOnceAfterRemindMeLater()
    {
        GameRun.Start();
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(3));
        Assert.False(menu.gameControllerMenu.menus.rateUsMenu.activeSelf);

        // With remindMeLater set, the next opening shows the prompt and saves rateUsOneShown.
        GeneralSettings.remindMeLater = 1;
        menu = GameRun.OpenMenu(GameRun.Stars(3, 3));
        Assert.True(menu.gameControllerMenu.menus.rateUsMenu.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("rateUsOneShown"));

        // Even with a further level unlocked, the prompt does not come back once rateUsOneShown is
        // set.
        menu = GameRun.OpenMenu(GameRun.Stars(3, 3, 3));
        Assert.Equal(4, GeneralSettings.numberOfUnlockedLevelInWorldOne);
        Assert.False(menu.gameControllerMenu.menus.rateUsMenu.activeSelf);
    }

    [Fact]
    public void SetUnlockNextLevelTextRefreshesTheRequirementWithoutUnlocking()
    {
        GameRun.Start();
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(3));

        // Level 2 is open after the first opening; 2 stars leave 1 more star to get.
        GeneralSettings.starsWonInLevel[1] = 2;
        menu.SetUnlockNextLevelText();
        Assert.Equal("1 more star to unlock the next level", menu.unlockNextLevelText[1].text);

        GeneralSettings.starsWonInLevel[1] = 3;
        menu.SetUnlockNextLevelText();
        Assert.Equal("3 more stars to unlock the next level", menu.unlockNextLevelText[1].text);
        // The call only rewrites texts: level 3 stays locked even at three stars on level 2.
        Assert.Equal(0, Variables.isLevelUnlocked[2]);
        Assert.Equal("Locked", menu.unlockNextLevelText[2].text);
    }

    [Fact]
    public void SetPointsToNextStarsCapsTheUnlockedCountAtNine()
    {
        GameRun.Start();
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(1));
        // Ten is past the last index that has a next level, so the call lowers it to 9, and level
        // 9 (index 8) shows 30,000 minus 25,000.
        GeneralSettings.numberOfUnlockedLevelInWorldOne = 10;
        GeneralSettings.points[8] = 25000;

        menu.SetPointsToNextStars();

        Assert.Equal(9, GeneralSettings.numberOfUnlockedLevelInWorldOne);
        Assert.Equal("Points to next star: 5,000", menu.pointsToNextStarText[8].text);
    }

    [Fact]
    public void LoadLevelKeepsKeysToRepeatOnlyForTheSameLevel()
    {
        GameRun.Start();
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(0), currentLevel: 0);
        GeneralSettings.keysToRepeat.Add("Calendar");

        // The same level as currentLevel keeps keysToRepeat, plays the click and loads the
        // "Loading" scene.
        menu.LoadLevel(0);
        Assert.Equal(new[] { "Calendar" }, GeneralSettings.keysToRepeat);
        Assert.True(SoundManager.Instance.clickSound.isPlaying);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);

        menu = GameRun.OpenMenu(GameRun.Stars(3), currentLevel: 0);
        // A different level clears keysToRepeat and becomes currentLevel.
        menu.LoadLevel(1);
        Assert.Empty(GeneralSettings.keysToRepeat);
        Assert.Equal(1, GeneralSettings.currentLevel);
    }

    [Fact]
    public void ThaiTextsBreakBetweenSyllables()
    {
        GameRun.Start();
        LanguageManager.locked = "ล็อกเกม Locked";
        GameControllerMainMenu menu = GameRun.OpenMenu(GameRun.Stars(0));

        // Zero-width spaces (U+200B) go between the Thai clusters of level 2's locked text, while
        // the Latin " Locked" part stays as it was.
        Assert.Equal("ล็\u200Bอ\u200Bก\u200Bเก\u200Bม Locked", menu.unlockNextLevelText[1].text);
    }
}
