/*
 * Builds the world-one level-select screen once its level menu is active, handles level unlocks
 * and star display, and starts a chosen level. Start launches a coroutine that waits for
 * levelMenu, then calls UnlockNextLevel, SetPointsToNextStars and FillStarsInMainMenu. All three
 * read and write the shared static progress held in GeneralSettings and Variables. UnlockNextLevel
 * may unlock a level, record it in PlayerPrefs and start UnlockAnim, which may then open the
 * character or rate-us menu through MenuManager and GameControllerMenu. LoadLevel records the
 * chosen level and switches to the Loading scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI.Extensions;
using UnityEngine.UI;

public class GameControllerMainMenu : MonoBehaviour
{
    public HorizontalScrollSnap _horizontalScrollSnap;
    public GameObject levelMenu;

	public MenuManager menuManagerScript;
	public GameControllerMenu gameControllerMenu;

	/// <summary>
	/// pointsToNextStarText, numberOfStars, mainMenuStarsInLevel and mainMenuLevelOneBigStars are
	/// indexed by zero-based level, starting at level 0.
	/// </summary>
	public Text[] pointsToNextStarText;
    /// <summary>
    /// unlockNextLevelText, starsInfoCards, nextStarInfoCards, playButtons and locks hold the entry
    /// for level i at index i - 1. levels itself is indexed by i.
    /// </summary>
    public Text[] unlockNextLevelText;
    public Text[] numberOfStars;
    public Image[] mainMenuStarsInLevel;
    public GameObject[] mainMenuLevelOneBigStars;
    public GameObject[] levels;
    public GameObject[] starsInfoCards;
    public GameObject[] nextStarInfoCards;
    public GameObject[] playButtons;
    public GameObject[] locks;

    /// <summary>
    /// Full-path state hashes, computed once. UnlockAnim plays the unlock transition, while
    /// UnlockNextLevel jumps already-unlocked levels straight to the unlocked state.
    /// </summary>
    static readonly int unlockLevelsStateHash = Animator.StringToHash("Base Layer.UnlockLevels");
    static readonly int unlockedLevelStateHash = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");

    void Start()
    {
        StartCoroutine(CoroutineStart(levelMenu));
    }

    IEnumerator CoroutineStart(GameObject levelMenu)
    {
        // Checks once per frame until levelMenu is active in the hierarchy. If it never becomes
        // active, none of the setup below runs.
        while (!levelMenu.activeInHierarchy)
        {
            yield return null;
        }

        Variables.mainMenuOn = true;
        Variables.settingsOn = false;
        // The order matters. UnlockNextLevel can raise numberOfUnlockedLevelInWorldOne, which
        // bounds the loops in the next two calls. SetPointsToNextStars can set a level's stars to
        // 5 before they are drawn and printed.
        UnlockNextLevel(); 
        SetPointsToNextStars();
        FillStarsInMainMenu();
        
        // Every entry gets a "won/5" counter, locked levels included; for example, 3 stars shows
        // 3/5.
        for (int i = 0; i < numberOfStars.Length; i++)
        {
            numberOfStars[i].text = GeneralSettings.starsWonInLevel[i] + "/5";
        }
    
    }

    public void SetPointsToNextStars()
    {
        // Caps the unlocked count at 9, and writes the cap back into the shared setting rather
        // than only using it here.
        if (GeneralSettings.numberOfUnlockedLevelInWorldOne >= 10)
        {
            GeneralSettings.numberOfUnlockedLevelInWorldOne = 9;
        }

        // Finds the lowest star threshold the level's points have not reached and shows the gap.
        // With 1200 points and first and second thresholds of 1000 and 2500, the second branch
        // shows 1300, printed with a group separator (1,300 in an English culture). The branches
        // assume the five thresholds rise in order.
        for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
        {
            if (GeneralSettings.points[i] < GeneralSettings.pointsForFirstStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFirstStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#"); 
            }
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForSecondStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForSecondStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForThirdStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForThirdStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }        
			else if (GeneralSettings.points[i] < GeneralSettings.pointsForFourthStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFourthStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
			else if (GeneralSettings.points[i] < GeneralSettings.pointsForFifthStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFifthStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
            else
            {
                // Passing the fifth threshold also forces the stored star count to 5, which the
                // star drawing and the counter text then show.
                pointsToNextStarText[i].text = LanguageManager.youWonAllStars;
				GeneralSettings.starsWonInLevel[i] = 5;
			}	
        }
    }

    /// <summary>
    /// Only unlocked levels are drawn. A count of k switches on the first k children of the level's
    /// big-star object, so those children must be ordered first to fifth. A count of 0, or one
    /// outside 1 to 5, switches on none, and nothing here switches stars off.
    /// </summary>
    void FillStarsInMainMenu()
    {      
        for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
        {
            mainMenuStarsInLevel[i].fillAmount = GeneralSettings.fillAmountForStarsByLevel[i];
            switch (GeneralSettings.starsWonInLevel[i])
            {
                case 1:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    break;
                case 2:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    break;
                case 3:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    break;
                case 4:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(3).gameObject.SetActive(true);
                    break;
                case 5:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(3).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(4).gameObject.SetActive(true);
                    break;

            }

        }
    }
  

    private void UnlockNextLevel()
    {
        for (int i = 1; i < levels.Length; i++)
        {
            // Level i is judged by the stars won in the level before it. While level i is locked,
            // 0, 1 or 2 stars only change the requirement text, and 3 or more unlock it. The
            // 1-star case reuses the plural text with every '3' character replaced by '2'.
            if(GeneralSettings.starsWonInLevel[i-1] == 0 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i-1].text = LanguageManager.unlockNextLevel;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 1 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 2 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] >= 3 && Variables.isLevelUnlocked[i] == 0)
            {
                // The flag and the count change in memory and in PlayerPrefs before the animation
                // starts. Each branch that sets the scroll position overwrites it, so the last
                // write wins. A level unlocked here comes after any lower unlocked level's write,
                // so the view ends on the new level.
                Variables.isLevelUnlocked[i] = 1;
                GeneralSettings.numberOfUnlockedLevelInWorldOne++;
                SetPlayerPrefs(i);
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
                _horizontalScrollSnap.ScreensContainer.transform.localPosition = _horizontalScrollSnap.PositionsLevels[i];
                StartCoroutine(UnlockAnim(i, 0.55f));
                // Stats use one-based numbers: the world index plus one and the level index plus
                // one.
                BannerAndInterstital.Instance.SendFlurryStats(GeneralSettings.currentWorld + 1, i + 1); 

            }
            else if (Variables.isLevelUnlocked[i] == 1 && GeneralSettings.currentLevel == i)
            {
                // Already-unlocked levels are shown in their finished state without the unlock
                // animation. Each one starts its own ShowCharacterMenu coroutine. After the shared
                // one-second wait, the first to run sets isCharacterMenuShown3x, so the others
                // skip.
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                locks[i - 1].SetActive(false);               
                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockedLevelStateHash, -1, 0);
                _horizontalScrollSnap.ScreensContainer.transform.localPosition = _horizontalScrollSnap.PositionsLevels[i];
                Variables.isLevelImageLoaded = true;
                StartCoroutine(ShowCharacterMenu(1.0f));
            }
            else if (Variables.isLevelUnlocked[i] == 1 && GeneralSettings.currentLevel != i)
            {
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                locks[i - 1].SetActive(false);             
                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockedLevelStateHash, -1, 0);
                // Unlike the branch above, this scrolls to the current level rather than to level
                // i.
                _horizontalScrollSnap.ScreensContainer.transform.localPosition = _horizontalScrollSnap.PositionsLevels[GeneralSettings.currentLevel];
                Variables.isLevelImageLoaded = true;
                StartCoroutine(ShowCharacterMenu(1.0f));
            }           
        }

        // Replaces the text of every level above the unlocked count with the locked text. With 9
        // levels and 3 unlocked, i runs from 8 down to 4 and writes entries 7 down to 3.
        for (int i = levels.Length-1; i>GeneralSettings.numberOfUnlockedLevelInWorldOne; i--)
        {           
            unlockNextLevelText[i-1].text = LanguageManager.locked;
        } 

        HelperClass.AdjustThaiLanguageForAllTextComponents();
    }

    /// <summary>
    /// Refreshes only the requirement texts. Unlike UnlockNextLevel, it never changes unlock state
    /// or PlayerPrefs.
    /// </summary>
    public void SetUnlockNextLevelText()
    {
        for (int i = 1; i < levels.Length; i++)
        {
            if (GeneralSettings.starsWonInLevel[i - 1] == 0 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 1 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 2 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] >= 3 && Variables.isLevelUnlocked[i] == 0)
            {
                // Here 3 or more stars on a still-locked level only shows the base text. The
                // unlock itself is left to UnlockNextLevel.
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }       
        }
        for (int i = levels.Length - 1; i > GeneralSettings.numberOfUnlockedLevelInWorldOne; i--)
        {
            unlockNextLevelText[i - 1].text = LanguageManager.locked;
        }     
    }

    IEnumerator UnlockAnim(int i, float delay)
    {       
        // UnlockNextLevel passes 0.55 seconds, so the sound and animations start that long after
        // the view jumps to the level. The lock is replaced by the cards and play button 1.3
        // seconds later.
        yield return new WaitForSeconds(delay);
        SoundManager.Instance.SoundLevelUnlock();
        locks[i-1].GetComponentInChildren<Animation>().Play();
        levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockLevelsStateHash, -1, 0);
        yield return new WaitForSeconds(1.3f);
        starsInfoCards[i - 1].SetActive(true);
        nextStarInfoCards[i - 1].SetActive(true);
        playButtons[i - 1].SetActive(true);
        locks[i - 1].SetActive(false);
        yield return new WaitForSeconds(0.2f);
        // Only one follow-up is chosen per unlock, tested in this order: the first character-menu
        // phase once level 7 is unlocked, the second once level 8 is, otherwise the rate-us menu
        // and the star check. Each flag is saved before its menu opens, so each popup appears only
        // once.
        if (Variables.isLevelUnlocked[7] == 1 && Variables.isCharacterMenuShown1x== 0)
        {
            Variables.isCharacterMenuShown1x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown1x", Variables.isCharacterMenuShown1x);
            PlayerPrefs.Save();
            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_1;
            menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
            menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
        }
        else if (Variables.isLevelUnlocked[8] == 1 && Variables.isCharacterMenuShown2x == 0)
        {
            Variables.isCharacterMenuShown2x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown2x", Variables.isCharacterMenuShown2x);
            PlayerPrefs.Save();
			gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_2;
			menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
			menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
		}
		else
		{
			// The rate-us menu opens at most once, and only when remindMeLater is 1.
			if(GeneralSettings.remindMeLater == 1 && GeneralSettings.rateUsOneShown == 0)
			{
				GeneralSettings.rateUsOneShown =1 ;
				PlayerPrefs.SetInt("rateUsOneShown", 1);
				PlayerPrefs.Save();
				gameControllerMenu.ShowRateUsMenu();
			}

			StartCoroutine(ShowCharacterMenu(0f));
		}
	}
	/// <summary>
	/// Opens the third character-menu phase once the first world holds at least 35 stars. All three
	/// shown flags are set together, so the first and second phases are not offered afterwards.
	/// </summary>
	IEnumerator ShowCharacterMenu(float delay)
	{
		yield return new WaitForSeconds(delay);
		if(GeneralSettings.starsInWorld[0] >= 35 && Variables.isCharacterMenuShown3x == 0)
		{
            Variables.isCharacterMenuShown1x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown1x", Variables.isCharacterMenuShown1x);
            Variables.isCharacterMenuShown2x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown2x", Variables.isCharacterMenuShown2x);
            Variables.isCharacterMenuShown3x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown3x", Variables.isCharacterMenuShown3x);
            PlayerPrefs.Save();
            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_3;
			menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
			menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
		}
	}

	/// <summary>
	/// Indices 1 to 8 each have their own key. Any other index writes no flag, though the unlocked
	/// count is still written. This method does not call PlayerPrefs.Save.
	/// </summary>
	private void SetPlayerPrefs(int level)
    {
        switch(level)
        {
            case 1:                
                PlayerPrefs.SetInt("levelTwoUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 2:
                PlayerPrefs.SetInt("levelTwoTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 3:
                PlayerPrefs.SetInt("levelThreeUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 4:
                PlayerPrefs.SetInt("levelThreeTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 5:
                PlayerPrefs.SetInt("levelFourUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 6:
                PlayerPrefs.SetInt("levelFourTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 7:
                PlayerPrefs.SetInt("levelFiveUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 8:
                PlayerPrefs.SetInt("levelFiveTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
        }
        PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldOne", GeneralSettings.numberOfUnlockedLevelInWorldOne);
    }

    public void LoadLevel(int currentLevel)
    {
        // Repeat keys are cleared only when switching to a different level; reopening the same
        // level keeps them.
        if(GeneralSettings.currentLevel != currentLevel)
        {
            GeneralSettings.keysToRepeat.Clear();
        }
        GeneralSettings.currentLevel = currentLevel;
        SoundManager.Instance.SoundClickPlay();
        // currentLevel already holds the chosen level when the Loading scene is requested.
        SceneManager.LoadScene("Loading");
    }    

    private void OnDisable()
    {
        // Forces a full garbage collection whenever this component is disabled.
        GC.Collect();
    }

}
