/*
 * Enables the 2D colliders of this level's hidden objects one at a time. Each EnableCollider call
 * takes the entry that First() returns from the inherited hiddenObjectsDictionary and maps its
 * name to a fixed slot of the inherited hiddenObjectsInThisGame collection. It switches on that
 * object's Collider2D and removes the name, so the next call moves on to another entry. The
 * dictionary thus works as a queue that this method drains, and the slot numbers written here must
 * match the order of the objects in hiddenObjectsInThisGame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Adds the name-to-slot table for this level's 42 hidden objects, slots 0 to 41, on top of
/// GameControllerBaseClass.
/// </summary>
public class GameControllerLevel3 : GameControllerBaseClass {
    static Dictionary<string, int> db;

    /// <summary>
    /// Handles at most one name per call. On an empty dictionary it does nothing, so callers can
    /// invoke it repeatedly without checking the count.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Names are compared exactly and case-sensitively. For example, "Keys" selects slot
            // 41, while "Key" or "keys" matches no case, enables no collider and is still removed
            // below.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Beach umbrella":
                    // hiddenObjectsInThisGame must hold at least 42 elements, each carrying a
                    // Collider2D. Otherwise the index throws, or GetComponent yields null and
                    // setting enabled throws, when that name comes up.
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Blazer":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Suit":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shoes":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Balloons":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "T-shirt":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Digital wall clock":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baby stroller":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladder":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee vending machine":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cap":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piece of cake":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "No smoking":
                    // Only the name decides the slot. Reordering the scene's collection means
                    // changing the index here too. "No smoking" is slot 12 in this level but slot
                    // 4 in the level 4 table.
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice cream":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shirt":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sneakers":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rubber duck":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Donuts":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    // Worked example: if First() returns "Hat", element 20 gets its collider
                    // switched on, "Hat" is removed, and the next call sees one name fewer.
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Smoothie":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Panties":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "ATM":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Double bass":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Escalator sign":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rocket":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pharmacy sign":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Speaker":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toilet sign":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Salt and pepper":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper bags":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fire extinguisher":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Racing flag":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wedding dress":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scooter":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watch":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clutch bag":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Roses":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red handbag":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bow tie":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Keys":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    // Slot 41 is the highest index in this table, so it sets the minimum length of
                    // hiddenObjectsInThisGame.
                    break;
                    
            }
            // First() is read a second time. Nothing changes the dictionary between the switch and
            // this line, so it yields the key just handled. Removing it even when no case matched
            // keeps an unrecognised name from being picked again on every later call.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
