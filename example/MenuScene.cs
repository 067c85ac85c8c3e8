/*
 * Builds the world-one main menu scene by hand and runs it from the command line. Build creates
 * each page's objects and wires them into GameControllerMainMenu's arrays in level order,
 * SetProgress writes the player's progress into GeneralSettings, Open turns the level menu on and
 * runs frames, and Print reads back what the menu's scripts set. The controller is added to an
 * active object, so its Awake runs inside AddComponent, before any of its fields are wired; its
 * Start waits for the first frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// The world-one menu scene as Unity would load it: nine level pages under the scroll view's
/// container, their texts, stars, cards, play buttons and locks, and the menus beside them.
/// </summary>
public static class MenuScene
{
    public const int Levels = 9;

    // The states of a level image's animator controller.
    static readonly string[] animatorStates = { "Base Layer.UnlockLevels", "Base Layer.UnlockedLevelAnimation" };

    public static GameControllerMainMenu Build()
    {
        SceneManager.LoadScene("MainMenu");
        GameControllerMainMenu menu = new GameObject("GameControllerMainMenu").AddComponent<GameControllerMainMenu>();
        // The level menu starts inactive, so the HorizontalScrollSnap added under it stays asleep
        // until Open activates it.
        menu.levelMenu = Hidden(null, "LevelMenu");
        menu._horizontalScrollSnap = Child(menu.levelMenu, "ScrollView").AddComponent<HorizontalScrollSnap>();
        menu._horizontalScrollSnap.ScreensContainer = Child(menu._horizontalScrollSnap.gameObject, "Container");

        menu.levels = new GameObject[Levels];
        menu.pointsToNextStarText = new Text[Levels];
        menu.numberOfStars = new Text[Levels];
        menu.mainMenuStarsInLevel = new Image[Levels];
        menu.mainMenuLevelOneBigStars = new GameObject[Levels];
        // The unlock text, cards, play button and lock exist only for levels 1 to 8, so these
        // eight-slot arrays are indexed by level minus one.
        menu.unlockNextLevelText = new Text[Levels - 1];
        menu.starsInfoCards = new GameObject[Levels - 1];
        menu.nextStarInfoCards = new GameObject[Levels - 1];
        menu.playButtons = new GameObject[Levels - 1];
        menu.locks = new GameObject[Levels - 1];
        for (int i = 0; i < Levels; i++)
        {
            GameObject page = menu.levels[i] = Child(menu._horizontalScrollSnap.ScreensContainer, "Level " + i);
            // Pages sit 1080 apart, so the scroll snap's position for page i is -1080·i; level 3,
            // for example, is shown with the container at x -3240.
            page.transform.localPosition = new Vector3(i * 1080, 0, 0);
            // LevelImage must stay the page's first child, because Print finds the animator
            // through GetChild(0).
            Child(page, "LevelImage").AddComponent<Animator>();
            menu.pointsToNextStarText[i] = Child(page, "PointsToNextStar").AddComponent<Text>();
            menu.numberOfStars[i] = Child(page, "NumberOfStars").AddComponent<Text>();
            menu.mainMenuStarsInLevel[i] = Child(page, "Stars").AddComponent<Image>();
            menu.mainMenuStarsInLevel[i].fillAmount = 0;
            menu.mainMenuLevelOneBigStars[i] = Child(page, "BigStars");
            // Five big stars, each hidden; Print counts the ones the menu turns on.
            for (int star = 0; star < 5; star++)
                Hidden(menu.mainMenuLevelOneBigStars[i], "BigStar " + star);
            if (i == 0)
                continue;
            // Level i's lock, cards and texts; level 0 is always open.
            menu.unlockNextLevelText[i - 1] = Child(page, "UnlockNextLevel").AddComponent<Text>();
            menu.starsInfoCards[i - 1] = Hidden(page, "StarsInfoCard");
            menu.nextStarInfoCards[i - 1] = Hidden(page, "NextStarInfoCard");
            menu.playButtons[i - 1] = Hidden(page, "PlayButton");
            // The lock starts shown while the cards and play button start hidden, the look of a
            // locked level.
            menu.locks[i - 1] = Child(page, "Lock");
            menu.locks[i - 1].AddComponent<Animation>();
        }

        menu.menuManagerScript = new GameObject("MenuManager").AddComponent<MenuManager>();
        menu.gameControllerMenu = new GameObject("GameControllerMenu").AddComponent<GameControllerMenu>();
        menu.gameControllerMenu.menuManager = menu.menuManagerScript;
        menu.gameControllerMenu.menus = new GameControllerMenu.Menus
        {
            characterMenu = Hidden(null, "CharacterMenu"),
            settingsSubMenu = Hidden(null, "SettingsSubMenu"),
            rateUsMenu = Hidden(null, "RateUsMenu")
        };
        menu.gameControllerMenu.menus.characterMenu.AddComponent<CharacterMenu>();

        // SoundManager's Awake runs inside AddComponent and sets Instance, which Print and Run
        // read; the AudioSources are wired after that.
        SoundManager sounds = new GameObject("SoundManager").AddComponent<SoundManager>();
        sounds.levelUnlockSound = Child(sounds.gameObject, "LevelUnlock").AddComponent<AudioSource>();
        sounds.clickSound = Child(sounds.gameObject, "Click").AddComponent<AudioSource>();
        return menu;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        // A null parent leaves the object at the scene root.
        child.transform.SetParent(parent?.transform);
        return child;
    }

    static GameObject Hidden(GameObject parent, string name)
    {
        GameObject child = Child(parent, name);
        // Components added to the object afterwards don't wake until it is active in the
        // hierarchy.
        child.SetActive(false);
        return child;
    }

    /// <summary>
    /// The player's progress, as the levels leave it: points and stars per level, the stars' fill
    /// and world one's star total; and the level selected.
    /// </summary>
    public static void SetProgress(int[] points, int[] stars, int currentLevel)
    {
        for (int i = 0; i < Levels; i++)
        {
            GeneralSettings.points[i] = points[i];
            GeneralSettings.starsWonInLevel[i] = stars[i];
            // Five stars fill the image completely, so 3 stars give 0.6. Both arrays need at least
            // nine entries.
            GeneralSettings.fillAmountForStarsByLevel[i] = stars[i] / 5f;
        }
        // World one's total is the sum of every level's stars; 3 and 2 with the rest 0 give 5.
        GeneralSettings.starsInWorld[0] = stars.Sum();
        GeneralSettings.currentLevel = currentLevel;
    }

    /// <summary>
    /// Turns the level menu on and runs frames until the menu's coroutines are done.
    /// </summary>
    public static void Open(GameControllerMainMenu menu)
    {
        // Activating the level menu wakes the scripts under it; RunFrames then runs their Starts
        // and coroutines until none are left or a minute of game time has passed.
        menu.levelMenu.SetActive(true);
        Program.RunFrames();
    }

    public static void Run(List<string> progress, Dictionary<string, string> options, TextWriter output)
    {
        int[] points = new int[Levels];
        int[] stars = new int[Levels];
        // Each argument is POINTS:STARS, such as 12000:3; levels without one keep 0 and 0,
        // arguments past the ninth are ignored, and a malformed pair throws.
        for (int i = 0; i < progress.Count && i < Levels; i++)
        {
            string[] pair = progress[i].Split(':');
            points[i] = int.Parse(pair[0]);
            stars[i] = int.Parse(pair[1]);
        }

        GameControllerMainMenu menu = Build();
        SetProgress(points, stars, int.Parse(options.GetValueOrDefault("--current", "0")));
        Open(menu);
        Print(menu, output);

        if (options.TryGetValue("--load", out string load))
        {
            // LoadLevel is called only when --load is given; the report shows the selected level,
            // the active scene and whether the click sound played.
            menu.LoadLevel(int.Parse(load));
            output.WriteLine("LoadLevel(" + load + "): currentLevel " + GeneralSettings.currentLevel + ", active scene " + SceneManager.GetActiveScene().name + ", click sound " + (SoundManager.Instance.clickSound.isPlaying ? "played" : "not played"));
        }

        // Unity writes PlayerPrefs when the player quits.
        PlayerPrefs.Save();
        string prefs = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        // Prints each line of the saved file, or none when no file is at that path.
        output.WriteLine("PlayerPrefs saved: " + (File.Exists(prefs) ? string.Join(", ", File.ReadAllLines(prefs)) : "none"));
    }

    static void Print(GameControllerMainMenu menu, TextWriter output)
    {
        for (int i = 0; i < Levels; i++)
        {
            Transform bigStars = menu.mainMenuLevelOneBigStars[i].transform;
            // Counts stars by their own active flag, not the hierarchy's, so a lit star counts
            // even under an inactive page.
            int lit = Enumerable.Range(0, bigStars.childCount).Count(star => bigStars.GetChild(star).gameObject.activeSelf);
            int state = menu.levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).fullPathHash;
            // The animator's current state hash is matched against the hashes of the two known
            // state names; any other state prints as none.
            string animation = animatorStates.FirstOrDefault(name => Animator.StringToHash(name) == state) ?? "none";
            string line = "level " + i + ": stars \"" + menu.numberOfStars[i].text + "\", points \"" + menu.pointsToNextStarText[i].text
                + "\", fill " + menu.mainMenuStarsInLevel[i].fillAmount + ", big stars lit " + lit + ", animation " + animation;
            // Level 0 has no lock, cards or play button, so those fields are added only from level
            // 1.
            if (i > 0)
            {
                line += ", unlock text \"" + menu.unlockNextLevelText[i - 1].text + "\", lock " + Shown(menu.locks[i - 1])
                    + ", cards " + Shown(menu.starsInfoCards[i - 1]) + "/" + Shown(menu.nextStarInfoCards[i - 1])
                    + ", play button " + Shown(menu.playButtons[i - 1]);
            }
            output.WriteLine(line);
        }

        output.WriteLine("analytics events: " + string.Join(", ", BannerAndInterstital.Instance.sentStats.Select(e => "world " + e.world + " level " + e.level)));
        SoundManager sounds = SoundManager.Instance;
        output.WriteLine("sounds: level unlock " + (sounds.levelUnlockSound.isPlaying ? "played" : "not played") + ", click " + (sounds.clickSound.isPlaying ? "played" : "not played"));
        GameObject character = menu.gameControllerMenu.menus.characterMenu;
        output.WriteLine("character menu: " + (character.activeSelf ? "open, phase " + character.GetComponent<CharacterMenu>().CharacterMenuPhases : "closed"));
        output.WriteLine("rate-us menu: " + (menu.gameControllerMenu.menus.rateUsMenu.activeSelf ? "open" : "closed"));
    }

    static string Shown(GameObject item) => item.activeSelf ? "shown" : "hidden";
}
