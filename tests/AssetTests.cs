/*
 * Checks when a level stores the next scene's file. Each test gets a fresh data folder from
 * GameRun.Start, serves the scene file from a new temporary folder, builds the level against that
 * folder, runs its frames, and then looks for the file under the data folder. The last test runs
 * the separate example program, which takes its own data folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Levels 5 to 9 fetch the next scene's file on their first game; the asset server is a folder.
/// </summary>
public class AssetTests
{
    /// <summary>
    /// Range(5, 5) yields the levels 5, 6, 7, 8 and 9, one test case each.
    /// </summary>
    public static IEnumerable<object[]> CheckingLevels => Enumerable.Range(5, 5).Select(level => new object[] { level });

    static string Server(int level)
    {
        // A new empty folder on each call, so no test sees another test's file; for level 5 it
        // holds "scene6" with the text "scene 6".
        string server = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(server, "scene" + (level + 1)), "scene " + (level + 1));
        return server;
    }

    /// <summary>
    /// Depends on persistentDataPath, so it must be called after GameRun.Start has set the test's
    /// data folder.
    /// </summary>
    static string Stored(int level) => Path.Combine(Application.persistentDataPath, "scene" + (level + 1));

    static void Play(int level, string server)
    {
        // The scene names come from scenes/levelN.txt and the folder is passed as the asset
        // address; the frames that follow let the level start, and the fetch happens then.
        LevelScene.Build(level, GameRun.SceneNames(level), server);
        Program.RunFrames();
    }

    [Theory]
    [MemberData(nameof(CheckingLevels))]
    public void OnlyTheFirstGameOfALevelFetchesTheNextScene(int level)
    {
        GameRun.Start();
        string server = Server(level);

        Play(level, server);
        Assert.Equal("scene " + (level + 1), File.ReadAllText(Stored(level)));

        // With the stored file removed, a second fetch would show up as the file reappearing.
        File.Delete(Stored(level));
        Play(level, server);
        Assert.False(File.Exists(Stored(level)));
    }

    [Theory]
    [MemberData(nameof(CheckingLevels))]
    public void AStoredSceneIsNotFetchedAgain(int level)
    {
        GameRun.Start();
        // The server still offers "scene N", so any fetch would replace "kept".
        File.WriteAllText(Stored(level), "kept");

        Play(level, Server(level));

        Assert.Equal("kept", File.ReadAllText(Stored(level)));
    }

    [Theory]
    [MemberData(nameof(CheckingLevels))]
    public void WithoutTheFileOrTheAssetsControllerNothingIsStoredAndTheLevelStarts(int level)
    {
        GameRun.Start();
        string[] names = GameRun.SceneNames(level);

        // The folder is empty, so the fetch finds nothing; the first object must still open to
        // taps.
        GameControllerBaseClass missingFile = LevelScene.Build(level, names, Directory.CreateTempSubdirectory().FullName);
        Program.RunFrames();
        Assert.True(missingFile.hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled);

        // Sets the level's game count back to zero so that the build below plays again as a first
        // game.
        GeneralSettings.world2GameNumberInLevel[level - 1] = 0;
        GameControllerBaseClass noController = LevelScene.Build(level, names, null);
        Program.RunFrames();
        Assert.True(noController.hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled);

        // Neither the failed fetch nor the missing controller may leave any file in the data
        // folder.
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath));
    }

    [Fact]
    public void TheExampleOpensTheFoundObjectsAndStoresTheNextScene()
    {
        string data = Directory.CreateTempSubdirectory().FullName;
        // The arguments name the level file, two finds, the server folder and the data folder, so
        // the output can list that folder.
        string output = GameRun.Example("level 5 scenes/level5.txt --finds 2 --assets " + Server(5) + " --data " + data);

        Assert.Contains("Downloaded scene6\nopen to taps, in the order they opened:\n  1. Billiard ball\n  2. Red ribbon\nfiles in " + data + ": scene6\n", output);
    }
}
