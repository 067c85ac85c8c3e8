/*
 * Enables colliders on this level's hidden objects one per call. The name at the front of the
 * inherited pending collection picks a fixed slot in the inherited object array, that slot's
 * Collider2D is switched on, and the name is dropped. Forty-two names map to slots 0 through 41,
 * so the array must be ordered to match them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class GameControllerLevel10 : GameControllerBaseClass
{
	/// <summary>
	/// Repeated calls step through the pending names in the collection's enumeration order until
	/// none are left; an unmatched name still uses up a call.
	/// </summary>
	public override void EnableCollider()
	{
		// Skipping the empty case avoids the exception First() raises when there is no element.
		if (hiddenObjectsDictionary.Count>0)
		{
			// The key string must match a label character for character, including capitals, as in
			// "Balloon Elephant".
			switch (hiddenObjectsDictionary.First().Key)
			{
			case "Magnifying glass":
				// Requires element 0 to exist and hold a Collider2D component, otherwise indexing
				// or the enabled assignment throws.
				hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled=true;
				break;
			case "Rocking horse":
				hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled=true;
				break;
			case "Books":
				hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled=true;
				break;
			case "Toy car":
				hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled=true;
				break;
			case "Apple":
				hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled=true;
				break;
			case "Skateboard":
				hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled=true;
				break;
			case "Basketball":
				hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled=true;
				break;
			case "Soccer ball":
				hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled=true;
				break;
			case "Baguette":
				hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled=true;
				break;
			case "Kick scooter":
				hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled=true;
				break;
			case "Number 2":
				hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled=true;
				break;
			case "Belt":
				hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled=true;
				break;
			case "Moon":
				hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled=true;
				break;
			case "Racing flag":
				hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled=true;
				break;
			case "Maracas":
				hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled=true;
				break;
			case "Basketball hoop":
				hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled=true;
				break;
			case "T-shirt":
				hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled=true;
				break;
			case "Dreamcatcher":
				hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled=true;
				break;
			case "Gingerbread man":
				hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled=true;
				break;
			case "Pencil":
				hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled=true;
				break;
			// Labels containing apostrophes, such as this one, need the same apostrophe character
			// in the key to match.
			case "Kid's shoes":
				hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled=true;
				break;
			case "Socks":
				hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled=true;
				break;
			case "Bananas":
				hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled=true;
				break;
			case "Tennis rackets":
				hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled=true;
				break;
			case "Coins":
				hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled=true;
				break;
			case "Men's sandals":
				hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled=true;
				break;
			case "Music note":
				hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled=true;
				break;
			case "Stop sign":
				hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled=true;
				break;
			case "Balloon Elephant":
				// Trace: when "Balloon Elephant" is first, element 28's collider is enabled and
				// that name is removed, leaving the next pending name for the following call.
				hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled=true;
				break;
			case "Drum":
				hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled=true;
				break;
			case "Cupcake":
				hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled=true;
				break;
			case "Sports bag":
				hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled=true;
				break;
			case "Mask":
				hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled=true;
				break;
			case "Accordion":
				hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled=true;
				break;
			case "Teddy bear":
				hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled=true;
				break;
			case "Globe":
				hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled=true;
				break;
			case "Telephone":
				hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled=true;
				break;
			case "Ribbon":
				hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled=true;
				break;
			case "Hat":
				hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled=true;
				break;
			case "Present":
				hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled=true;
				break;
			case "Heart":
				hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled=true;
				break;
			case "Pearl necklace":
				// Slot 41 is the top index for this level, so the array needs at least 42 entries.
				hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled=true;
				break;
			}
			// First() is read again here rather than cached; nothing changes the collection in
			// between, so it returns the same key the switch used and that exact entry is removed.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}
	}
}
