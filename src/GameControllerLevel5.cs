/*
 * Holds this level's hidden-object table and, on start-up, may request an asset check. Awake runs
 * the base setup first. Only when the current world-2 level's game number is 1 and an object
 * tagged AssetsController exists does it start that controller's CheckAsset coroutine on this
 * object. EnableCollider then works through the inherited hiddenObjectsDictionary one name per
 * call: it maps the first name to a slot in hiddenObjectsInThisGame, enables that object's
 * Collider2D and removes the name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Adds an asset-check step to Awake and its own 42-entry name-to-slot table, slots 0 to 41, to
/// GameControllerBaseClass.
/// </summary>
public class GameControllerLevel5 : GameControllerBaseClass {
    static Dictionary<string, int> dd;

    protected override void Awake()
    {
        // base.Awake runs before the check, so any state the base class prepares in Awake already
        // exists when the coroutine starts.
        base.Awake();
        // Reads world2GameNumberInLevel at index world2CurrentLevel, so that index must be in
        // range. With any value other than 1, Awake ends after the base setup and no check is
        // started.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // FindGameObjectWithTag returns null when no active object carries the tag. In that
            // case the check is skipped without an error. The next line searches again, and that
            // search yields the same object unless the scene changes in between.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
            {
                // StartCoroutine is called on this controller rather than on the AssetsController.
                // The coroutine is therefore tied to this object and stops if this object is
                // destroyed or deactivated.
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 6));
            }
        }
    }
    /// <summary>
    /// Each call consumes at most one name; an empty dictionary leaves everything unchanged.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
             // Exact, case-sensitive comparison. An unlisted name enables nothing but is still
             // removed after the switch.
             switch (hiddenObjectsDictionary.First().Key)
            {
                case "Billiard ball":
                    // "Billiard ball" is slot 0 here but slot 33 in level 4. Each level's indices
                    // refer only to its own hiddenObjectsInThisGame order.
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red ribbon":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shoulder bag":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crown":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Heart":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Security camera":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wall clock":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Table lamp":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Letter V":
                    // The label includes the letter, so only the exact key "Letter V" selects slot
                    // 9.
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hookah":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybug":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watch":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Violin":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Photo camera":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Buttons":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Photo frame":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Strawberry":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gift bag":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Exit sign":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Present":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Handcuffs":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teapot":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Key":
                    // Worked example: if First() returns "Key", element 25 becomes clickable and
                    // "Key" leaves the dictionary. A later "Keys" entry would match nothing in
                    // this level.
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Heeled sandal":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pearl":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Telephone":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toiletry bag":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Perfume":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Doll":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cat":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wine bottle":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Radio":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flamingo":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wig stand":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Martini":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Matryoshka doll":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ballet shoes":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hairbrush":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rose":
                    // Slot 41 is the highest index used. hiddenObjectsInThisGame needs at least 42
                    // elements, each with a Collider2D, or this assignment throws before the name
                    // is removed.
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                    
            }
            // First() again yields the key just switched on, because nothing modified the
            // dictionary in between. Removing it means the next call handles another name.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
