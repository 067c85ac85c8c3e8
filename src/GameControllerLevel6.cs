/*
 * Controls one hidden-object scene by overriding two base-class hooks. Awake runs the base setup
 * and, only when the current level's game number is 1, starts the AssetsController's CheckAsset
 * coroutine with false, the SCENE file type and 7. EnableCollider consumes the inherited
 * hiddenObjectsDictionary one entry per call: it reads the first key, enables the Collider2D of
 * the matching element of hiddenObjectsInThisGame, then removes that key. Colliders are therefore
 * switched on one at a time, in the dictionary's enumeration order. The case order fixes the
 * name-to-index mapping, from 0 to 41.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class GameControllerLevel6 : GameControllerBaseClass 
{
    static Dictionary<string,int> dictionary;

    protected override void Awake()
    {
        // Base setup runs first so that whatever it prepares already exists when the asset check
        // begins.
        base.Awake();

        // world2CurrentLevel must be a valid index into world2GameNumberInLevel. For any game
        // number other than 1, Awake does nothing beyond the base setup.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // FindGameObjectWithTag returns null when no active object has the tag, so a scene
            // without an AssetsController skips the check instead of throwing.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
            {
                // The tagged object must carry an AssetsController component. StartCoroutine runs
                // the iterator from CheckAsset on this component, so Unity stops it if this
                // GameObject is deactivated or destroyed.
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 7));
            }
        }
    }

    /// <summary>
    /// Each call handles at most one dictionary entry, so enabling N colliders takes N calls.
    /// </summary>
    public override void EnableCollider()
    {
        // First() throws on an empty sequence, so this guard makes any call after the last entry
        // is removed do nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Matching is exact and case-sensitive. The first key is read here and again after the
            // switch, which yields the same entry as long as nothing changes the dictionary in
            // between.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Example: with "Birds" first, element 0 gets its collider enabled and "Birds" is
                // removed, so the next call starts from whichever entry then comes first.
                case "Birds":
                    // Every case requires its element to exist and to have a Collider2D, since
                    // GetComponent returns null otherwise and the assignment would throw.
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Guitar":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flyer":
                    // Each index equals the case's position in this list, so
                    // hiddenObjectsInThisGame must be ordered the same way: "Flyer" is third and
                    // uses element 2.
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Alarm":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tablet":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ceiling fan":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Extension cord":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Newspapers":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star ornament":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybug":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Box of chocolates":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Orange":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flamingo":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dice":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Animal skin rug":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Neckroll pillow":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Perfume":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lips":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Owl":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Table lamp":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trombone":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Grapes":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tomato juice":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Decorative squash":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scotch tape":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Yin and yang":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Origami crane":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice skates":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candlestick":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bracelet":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Record player":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper bag":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Calculator":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jewelry box":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Djembe":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candy bowl":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Magnifying glass":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jewelry holder":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hairbrush":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Makeup mirror":
                    // The last case uses index 41, so the array needs at least 42 elements for
                    // every case to stay in range.
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                
             }
            // Removal happens whether or not a case matched. A key with no case, such as one
            // differing only in letter case, is dropped without enabling any collider.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
