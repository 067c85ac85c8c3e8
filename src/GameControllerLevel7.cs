/*
 * Runs the scene logic for this level by overriding Awake and EnableCollider from
 * GameControllerBaseClass. Awake performs the base setup and, when the current level's game number
 * equals 1, starts the CheckAsset coroutine of the scene's AssetsController with false, the SCENE
 * file type and 8. EnableCollider takes the first key of the inherited hiddenObjectsDictionary,
 * enables the Collider2D on the element of hiddenObjectsInThisGame that the key maps to, and
 * removes the key. Here 43 names map to indices 0 to 42 in case order. Repeated calls enable
 * colliders one by one until the dictionary is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
public class GameControllerLevel7 :GameControllerBaseClass
{

    static Dictionary<string, int> dictionary;


    protected override void Awake()
    {
        // Called before the asset check so the base class's setup is complete when the coroutine
        // starts.
        base.Awake();

        // The check starts only for game number 1. The current level must be a valid index into
        // world2GameNumberInLevel, and any other game number leaves Awake with just the base
        // setup.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // Without an active object tagged AssetsController, the lookup returns null and the
            // coroutine is simply not started.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
            {
                // The second lookup must find a component of type AssetsController on the same
                // object. StartCoroutine is called on this controller, not on the
                // AssetsController, so the coroutine's lifetime follows this GameObject.
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 8));
            }
        }
    }


    /// <summary>
    /// Does nothing on an empty dictionary and otherwise consumes exactly one entry, whether or not
    /// that entry matches a case.
    /// </summary>
    public override void EnableCollider()
    {
        // Guards the First() calls below, which would throw on an empty collection.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Keys are compared as exact, case-sensitive strings against the names below, and the
            // index used for each case is its position in the list.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Example: a first key of "Magnifying glass" enables element 0 and then leaves the
                // dictionary. The same name maps to element 38 in GameControllerLevel6, so each
                // level's array order is separate.
                case "Magnifying glass":
                    // Each targeted element must exist and carry a Collider2D. A missing component
                    // makes GetComponent return null and the assignment throw.
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Necklace":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piece of cake":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bra":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Suitcase":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Makeup mirror":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wreath":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladder":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Stapler":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Footstool":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Smoothie":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                // Names may contain punctuation such as the apostrophe here, and the key must
                // match it character for character.
                case "Doctor's bag":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Grapes":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Doily":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Vacuum cleaner":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Newspaper":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plaster head":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cash register":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ballet dancer":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mannequin":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Speaker":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scissors":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watch":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pearl necklace":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cufflinks":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tulips":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hand heart":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hairbrush":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Vase":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper bag":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Houseplant":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lipsticks":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toiletry bag":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Medicine bottle":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teacup":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Small bottle":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candy bowl":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard ball":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mascara":
                    // The highest index is 42, so hiddenObjectsInThisGame needs at least 43
                    // elements for this case to stay in range.
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Calls First() again to remove the same key handled above. An unmatched key is
            // removed too, so it can never block the entries after it.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
