using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A hidden-object level's scene as Unity would load it: the scene's objects, each with a
/// disabled Collider2D, the level's controller, and the asset controller when an address is given.
/// </summary>
public static class LevelScene
{
    /// <summary>
    /// Builds level n's scene; the controller wakes once its objects are wired, as in Unity.
    /// </summary>
    public static GameControllerBaseClass Build(int level, string[] names, string assetsFolder)
    {
        SceneManager.LoadScene("Level" + level);
        GeneralSettings.world2CurrentLevel = level - 1;
        if (assetsFolder != null)
        {
            GameObject assets = new GameObject("AssetsController");
            assets.tag = "AssetsController";
            assets.AddComponent<AssetsController>().assetsAddress = new Uri(Path.GetFullPath(assetsFolder) + "/").AbsoluteUri;
        }

        GameObject[] hiddenObjects = names.Select(name => new GameObject(name)).ToArray();
        foreach (GameObject hiddenObject in hiddenObjects)
            hiddenObject.AddComponent<Collider2D>().enabled = false;

        GameObject controllerObject = new GameObject("GameController");
        controllerObject.SetActive(false);
        Type controllerType = typeof(GameControllerBaseClass).Assembly.GetType("GameControllerLevel" + level);
        GameControllerBaseClass controller = (GameControllerBaseClass)controllerObject.AddComponent(controllerType);
        controller.hiddenObjectsInThisGame = hiddenObjects;
        controllerObject.SetActive(true);
        return controller;
    }

    public static void Run(int level, string[] sceneFile, Dictionary<string, string> options, TextWriter output)
    {
        string[] names = sceneFile.Where(line => line.Trim().Length > 0).ToArray();
        GameControllerBaseClass controller = Build(level, names, options.GetValueOrDefault("--assets"));
        List<string> opened = new List<string>();
        Program.RunFrames();
        NoteOpened(controller, opened);
        // Each find makes the rest of the game open the next object.
        for (int find = 1; find < int.Parse(options.GetValueOrDefault("--finds", "1")); find++)
        {
            controller.EnableCollider();
            NoteOpened(controller, opened);
        }
        Program.RunFrames();

        output.WriteLine("open to taps, in the order they opened:");
        for (int i = 0; i < opened.Count; i++)
            output.WriteLine("  " + (i + 1) + ". " + opened[i]);
        output.WriteLine("files in " + Application.persistentDataPath + ": "
            + string.Join(", ", Directory.GetFiles(Application.persistentDataPath).Select(Path.GetFileName).OrderBy(name => name)));
    }

    static void NoteOpened(GameControllerBaseClass controller, List<string> opened)
    {
        foreach (GameObject hiddenObject in controller.hiddenObjectsInThisGame)
        {
            if (hiddenObject.GetComponent<Collider2D>().enabled && !opened.Contains(hiddenObject.name))
                opened.Add(hiddenObject.name);
        }
    }
}
