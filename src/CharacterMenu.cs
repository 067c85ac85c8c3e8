using UnityEngine;

/// <summary>
/// The character menu; the main menu sets which of its showings is due before it opens.
/// </summary>
public class CharacterMenu : MonoBehaviour
{
    public Enums.CharacterMenuPhases CharacterMenuPhases { get; set; }
}
