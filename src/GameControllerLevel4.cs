/*
 * Switches on the Collider2D of one hidden object per call, taking names from the inherited
 * hiddenObjectsDictionary. The name that First() returns is mapped through a fixed switch to an
 * index into hiddenObjectsInThisGame. That element's collider is enabled and the name is then
 * dropped from the dictionary. The indices 0 to 41 here are this level's own table and must follow
 * the order in which its objects sit in hiddenObjectsInThisGame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Level controller that supplies this level's 42-entry name-to-index table to the base class's
/// collider step.
/// </summary>
public class GameControllerLevel4 : GameControllerBaseClass
{
    static Dictionary<string, int> dc;
    /// <summary>
    /// Does nothing when the dictionary is empty, and otherwise consumes exactly one entry per
    /// call, whether or not its name is listed below.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Matching is exact string equality. A name with different case, spacing or spelling
            // falls through every case, so no collider is enabled, but the name is still removed.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Purple silk":
                    // Element 0 of hiddenObjectsInThisGame has to be the object for this name. The
                    // same applies to every case in turn, up to element 41, which is also the
                    // minimum collection size this table needs.
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dartboard":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Alarm clock":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pyramid":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "No smoking":
                    // The same name can map to different slots per level. "No smoking" is index 4
                    // here and index 12 in level 3's table.
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ashtray":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cufflinks":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wooden bird":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy car":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Locomotive":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Table lamp":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "USB cable":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crutch":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Brown glass":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chess set":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bowling pin":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shoe box":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bottle of wine":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "David statue":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Typewriter":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Whisky":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horseshoe":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Handbag":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Perfume":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Suitcase":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jewelry box":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                // The ampersand is part of the label, so the dictionary key must be the full
                // string "Symbol &" for slot 28 to be enabled.
                case "Symbol &":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flowers":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mobile phone":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Necktie":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard ball":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hip flask":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Video camera":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tobacco pipe":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                // Here the label is the singular "Key" at slot 37, whereas level 3 expects "Keys".
                // A dictionary filled with "Keys" would enable nothing in this level.
                case "Key":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chocolate truffles":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Knife":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gun":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    // If element 40 has no Collider2D, GetComponent yields null and the assignment
                    // throws before the name is removed, so the same name would be picked again
                    // next time.
                    break;
                case "Books":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                    
            }
            // Re-reads the same first key, since the dictionary has not changed since the switch.
            // Removing it ensures the next call handles a different name, and an unknown name
            // cannot stall the sequence.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
