/// <summary>
/// Enumerations shared by the menus and the asset check.
/// </summary>
public class Enums
{
    /// <summary>
    /// Which showing of the character menu is due: after level 7 unlocks, after level 8 unlocks,
    /// and once world one holds 35 stars.
    /// </summary>
    public enum CharacterMenuPhases
    {
        SHOW_1,
        SHOW_2,
        SHOW_3
    }

    /// <summary>
    /// Kinds of file the game downloads; the name, lower-cased and followed by a number, is the
    /// file's name, such as scene6.
    /// </summary>
    public enum TypeOfFilesForDownload
    {
        SCENE
    }
}
