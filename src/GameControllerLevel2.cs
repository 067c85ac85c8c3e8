/*
 * Each call enables the Collider2D of the scene object that corresponds to the first pending name,
 * then deletes that name, so successive calls process the inherited name collection one entry at a
 * time. The mapping from 42 names to array slots 0 through 41 is fixed in code, and the inherited
 * object array must hold the objects in that same order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class GameControllerLevel2 : GameControllerBaseClass
{

	/// <summary>
	/// Has no effect when nothing is pending; otherwise one name is consumed per call, matched or
	/// not.
	/// </summary>
	public override void EnableCollider()
	{
		// Guards First(), which throws on an empty collection, and keeps Remove from being reached
		// with no key.
		if (hiddenObjectsDictionary.Count>0)
		{
		// Names are matched exactly, so the spelling and capitalisation of the keys, for example
		// "Eye Shadow Palette", must equal these labels; any other key falls through and is simply
		// removed.
		switch (hiddenObjectsDictionary.First().Key)
		{
		case "Jacket":
			// Element 0 must exist and carry a Collider2D; a missing component makes GetComponent
			// return null and this assignment throw.
			hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled=true;
			break;
		case "Cactus":
			hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled=true;
			break;
		case "Record":
			hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled=true;
			break;
		case "Hat":
			hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled=true;
			break;
		case "Mask":
			hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled=true;
			break;
		case "Fruit bowl":
			hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled=true;
			break;
		case "Gloves":
			hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled=true;
			break;
		case "Balloon Dog":
			// Example: a front key of "Balloon Dog" enables element 7's collider only; other
			// elements keep whatever collider state they already had.
			hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled=true;
			break;
		case "Roses":
			hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled=true;
			break;
		case "T-shirt":
			hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled=true;
			break;
		case "Ribbon":
			hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled=true;
			break;
		case "Bracelet":
			hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled=true;
			break;
		case "Scepter":
			hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled=true;
			break;
		case "Boots":
			hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled=true;
			break;
		case "Eye Shadow Palette":
			hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled=true;
			break;
		case "Letter E":
			hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled=true;
			break;
		case "Box of pizza":
			hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled=true;
			break;
		case "Cushion":
			hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled=true;
			break;
		case "Coat hanger":
			hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled=true;
			break;
		case "Cake":
			hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled=true;
			break;
		case "Plaster head":
			hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled=true;
			break;
		case "Radio":
			hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled=true;
			break;
		case "Lantern":
			hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled=true;
			break;
		case "Wall lamp":
			hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled=true;
			break;
		case "Lemonade":
			hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled=true;
			break;
		case "Sphinx":
			hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled=true;
			break;
		case "Coffee to go":
			hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled=true;
			break;
		case "Pomegranate":
			hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled=true;
			break;
		case "Sunglasses":
			hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled=true;
			break;
		case "Mascara":
			hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled=true;
			break;
		case "Dominoes":
			hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled=true;
			break;
		case "Gramophone":
			hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled=true;
			break;
		case "Toiletry bag":
			hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled=true;
			break;
		case "Bonsai tree":
			hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled=true;
			break;
		case "Makeup mirror":
			hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled=true;
			break;
		case "Headphones":
			hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled=true;
			break;
		case "Billiard ball":
			hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled=true;
			break;
		case "Cat":
			hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled=true;
			break;
		case "Bowling pin":
			hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled=true;
			break;
		case "Crown":
			hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled=true;
			break;
		case "Magnifying glass":
			hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled=true;
			break;
		case "Scotch tape":
			// Last case, index 41, so the array must have at least 42 elements.
			hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled=true;
			break;
		}
		// Placed after the switch so that First() still names the handled entry; each call thus
		// lowers Count by one until the guard ends processing.
		hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}
	}
}
