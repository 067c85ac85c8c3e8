/*
 * Turns on the 2D collider of one scene object at a time. The object is picked by the name that is
 * currently first in the inherited collection of pending names, and that name is then removed so
 * the following call handles the next one. Each name is bound to a fixed position in the inherited
 * object array, so the array's order must match the case list below, one name per slot from 0 to
 * 42.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class GameControllerLevel1 : GameControllerBaseClass
{

	/// <summary>
	/// Consumes exactly one pending name per call, even when no case matches it, and does nothing
	/// once the collection is empty.
	/// </summary>
	public override void EnableCollider()
	{
		// First() throws on an empty sequence, so this check protects both the switch and the
		// Remove call.
		if (hiddenObjectsDictionary.Count>0)
		{
			// Labels are compared exactly and case-sensitively; a key that matches none of them
			// enables nothing but is still removed after the switch.
			switch (hiddenObjectsDictionary.First().Key)
			{
			case "Calendar":
				// The element at each index must carry a Collider2D; GetComponent returns null
				// when it has none, and setting enabled on null throws.
				hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled=true;
				break;
			case "Light bulb":
				hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled=true;
				break;
			case "Suitcase":
				hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled=true;
				break;
			case "Microphone":
				hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled=true;
				break;
			// Example: with "Umbrella" at the front, only element 4 has its collider enabled, and
			// the next call looks at whichever key is first after this one is removed.
			case "Umbrella":
				hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled=true;
				break;
			case "Belt":
				hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled=true;
				break;
			case "Sports helmet":
				hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled=true;
				break;
			case "Sock":
				hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled=true;
				break;
			case "Wheel rim":
				hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled=true;
				break;
			case "Backpack":
				hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled=true;
				break;
			case "Motorcycle gloves":
				hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled=true;
				break;
			case "Rugby ball":
				hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled=true;
				break;
			case "Magazine":
				hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled=true;
				break;
			case "Glasses":
				hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled=true;
				break;
			case "Baseball bat":
				hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled=true;
				break;
			case "Painting":
				hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled=true;
				break;
			case "Bicycle mirror":
				hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled=true;
				break;
			case "Headphones":
				hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled=true;
				break;
			case "Arrow":
				hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled=true;
				break;
			case "Piggy bank":
				hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled=true;
				break;
			case "Trophy":
				hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled=true;
				break;
			case "Hourglass":
				hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled=true;
				break;
			case "Tennis ball":
				hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled=true;
				break;
			case "Cap":
				hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled=true;
				break;
			case "Coins":
				hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled=true;
				break;
			case "Pinecone":
				hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled=true;
				break;
			case "Pencil":
				hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled=true;
				break;
			case "Lemon":
				hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled=true;
				break;
			case "Dice":
				hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled=true;
				break;
			case "Clothespin":
				hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled=true;
				break;
			case "Hat":
				hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled=true;
				break;
			case "Record":
				hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled=true;
				break;
			case "Candle":
				hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled=true;
				break;
			case "Apple":
				hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled=true;
				break;
			case "Candy jar":
				hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled=true;
				break;
			case "Mug":
				hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled=true;
				break;
			case "Keys":
				hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled=true;
				break;
			case "Butterfly":
				hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled=true;
				break;
			case "Wall clock":
				hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled=true;
				break;
			case "Scissors":
				hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled=true;
				break;
			case "Chain":
				hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled=true;
				break;
			case "Dishtowel":
				hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled=true;
				break;
			// Index 42 is the highest used here, so the object array needs at least 43 elements
			// for this case to stay in range.
			case "Boot":
				hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled=true;
				break;
			}
			// Removal comes after the switch so First() still yields the key just handled;
			// removing earlier would make the switch act on the following key instead. Each call
			// lowers Count by one, so after as many calls as there were names the guard above
			// stops further work.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}
	}
}
