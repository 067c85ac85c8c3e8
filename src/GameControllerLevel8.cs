/*
 * Sets up and steps through a hidden-object scene on top of GameControllerBaseClass. Awake chains
 * to the base Awake and then, only if the game number stored for the current level is 1, starts
 * the AssetsController's CheckAsset coroutine with false, the SCENE file type and 9.
 * EnableCollider pops one entry per call from the inherited hiddenObjectsDictionary: the first key
 * selects an element of hiddenObjectsInThisGame, that element's Collider2D is enabled, and the key
 * is removed. The 43 names here map to indices 0 to 42 by their position in the switch. Calls
 * therefore reveal objects in the dictionary's enumeration order.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class GameControllerLevel8 :GameControllerBaseClass
{

    static Dictionary<string, int> dictionary;


    protected override void Awake()
    {
        // Keeps the base initialisation ahead of the asset check; moving it after the check would
        // let the coroutine start before the base state exists.
        base.Awake();

        // Looks up the game number for world2CurrentLevel, which must be in range for
        // world2GameNumberInLevel. Only a value of 1 leads to the asset check.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // A scene with no active AssetsController-tagged object gets null here, and the check
            // is skipped rather than failing.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
            {
                // The found object is expected to hold an AssetsController. The coroutine is owned
                // by this component, so Unity ends it when this GameObject is deactivated or
                // destroyed.
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 9));
            }
        }
    }


    /// <summary>
    /// Enables at most one collider per call and shortens the dictionary by one entry each time it
    /// is non-empty.
    /// </summary>
    public override void EnableCollider()
    {
        // Without this check, First() would throw once every entry has been consumed.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // The switch needs an exact, case-sensitive match; a key that matches no case falls
            // through with no collider enabled.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Example: if "Water dispenser" comes first, element 0 has its collider enabled
                // and the entry is removed, so the following call handles the next entry.
                case "Water dispenser":
                    // Every referenced element must exist and carry a Collider2D, or GetComponent
                    // yields null and the assignment throws.
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lei garland":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clay jar":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Satellite dish":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Treasure chest":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Key":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                // Letter case is part of the key, so "Metal Spring" matches only with a capital S.
                case "Metal Spring":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Speaker":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper bag":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trumpet":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Twine":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bracelet":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Anchor":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swimfins":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                // As elsewhere in this switch, the index is the case's position, so
                // hiddenObjectsInThisGame must list "Beach Umbrella" at element 18.
                case "Beach Umbrella":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy Snail":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Starfish":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Necklace":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swimming Goggles":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Music Note":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Thermos":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Urn":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Women's Sandals":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sailing ship":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toiletry bag":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rubber shark":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wind chime":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Beach ball":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice cream":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Green ball":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Beach towel":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lion":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Makeup set":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wooden horse":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard ball":
                    // The last index is 42, so the array must hold at least 43 elements for this
                    // case to stay in range.
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Removes the key handled above, whether or not a case matched, so an unknown name is
            // discarded instead of being read again on every call.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

}
