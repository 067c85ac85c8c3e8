using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every level controller. The scene wires its hidden objects in slot order; Start opens
/// the first of them to taps, and each later EnableCollider call opens the next.
/// </summary>
public abstract class GameControllerBaseClass : MonoBehaviour
{
    public GameObject[] hiddenObjectsInThisGame;

    /// <summary>
    /// Each hidden object's name to its slot, in slot order; a level removes a name once it has
    /// opened that object.
    /// </summary>
    protected Dictionary<string, int> hiddenObjectsDictionary = new Dictionary<string, int>();

    /// <summary>
    /// Counts this game in its level, so a level's first game reads 1, and fills the dictionary.
    /// </summary>
    protected virtual void Awake()
    {
        GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]++;
        for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
        {
            hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].name, i);
        }
    }

    void Start()
    {
        EnableCollider();
    }

    public abstract void EnableCollider();
}
