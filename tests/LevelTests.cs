/*
 * Checks how a level opens its hidden objects to taps. Each test builds a level from its
 * scenes/levelN.txt names without an asset server, runs its frames, and then calls EnableCollider
 * once per find. After each call it compares the objects whose Collider2D is enabled with the
 * names in slot order.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Levels 1 to 10, one test case each.
    /// </summary>
    public static IEnumerable<object[]> AllLevels => Enumerable.Range(1, 10).Select(level => new object[] { level });

    /// <summary>
    /// Names of the hidden objects whose collider is enabled, in the order of
    /// hiddenObjectsInThisGame; the tests compare this with the file's order.
    /// </summary>
    static string[] Opened(GameControllerBaseClass controller) =>
        controller.hiddenObjectsInThisGame.Where(o => o.GetComponent<Collider2D>().enabled).Select(o => o.name).ToArray();

    [Theory]
    [MemberData(nameof(AllLevels))]
    public void EachFindOpensTheNextObjectInSlotOrder(int level)
    {
        GameRun.Start();
        string[] names = GameRun.SceneNames(level);
        GameControllerBaseClass controller = LevelScene.Build(level, names, null);
        Program.RunFrames();
        // After the start only the first slot is open.
        Assert.Equal(names.Take(1), Opened(controller));

        // With n names, n - 1 calls open all of them; for five names, the fourth call opens the
        // fifth.
        for (int found = 1; found < names.Length; found++)
        {
            controller.EnableCollider();
            Assert.Equal(names.Take(found + 1), Opened(controller));
        }

        // Every object is open: a further call changes nothing.
        controller.EnableCollider();
        Assert.Equal(names, Opened(controller));
    }

    [Theory]
    [MemberData(nameof(AllLevels))]
    public void AnObjectNoCaseNamesIsSkippedWithoutOpeningAnything(int level)
    {
        GameRun.Start();
        string[] names = GameRun.SceneNames(level);
        // Slot 1 gets a name no case knows; the first find then opens nothing, and the second find
        // skips past it to slot 2.
        names[1] = "Unknown object";
        GameControllerBaseClass controller = LevelScene.Build(level, names, null);
        Program.RunFrames();

        controller.EnableCollider();
        Assert.Equal(new[] { names[0] }, Opened(controller));
        controller.EnableCollider();
        Assert.Equal(new[] { names[0], names[2] }, Opened(controller));
    }
}
