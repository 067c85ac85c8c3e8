using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the host's part that Unity would do: builds a scene from the input, runs its frames and
/// prints what the game's scripts did.
///   menu POINTS:STARS ... [--current N] [--data DIR] [--load N]
///   level N SCENEFILE [--finds K] [--assets DIR] [--data DIR]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        List<string> positional = new List<string>();
        Dictionary<string, string> options = new Dictionary<string, string>();
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i].StartsWith("--") && i + 1 < args.Length)
                options[args[i]] = args[++i];
            else
                positional.Add(args[i]);
        }

        string command = args.Length > 0 ? args[0] : "";
        if (command != "menu" && !(command == "level" && positional.Count == 2))
        {
            Console.Error.WriteLine("usage: menu POINTS:STARS ... [--current N] [--data DIR] [--load N]");
            Console.Error.WriteLine("       level N SCENEFILE [--finds K] [--assets DIR] [--data DIR]");
            return 2;
        }

        // Unity's persistentDataPath: a fixed folder unless one is given, so a run reads what the
        // run before saved.
        string data = Path.GetFullPath(options.GetValueOrDefault("--data", Path.Combine(Path.GetTempPath(), "hidden-object-game-data")));
        Directory.CreateDirectory(data);
        Application.persistentDataPath = data;

        if (command == "menu")
            MenuScene.Run(positional, options, Console.Out);
        else
            LevelScene.Run(int.Parse(positional[0]), File.ReadAllLines(positional[1]), options, Console.Out);
        return 0;
    }

    /// <summary>
    /// Runs frames of 1/30 s until no coroutine is left, at most a minute of game time.
    /// </summary>
    public static void RunFrames()
    {
        int frames = 0;
        do
        {
            Player.RunFrame(1f / 30);
        }
        while (Player.coroutineCount > 0 && ++frames < 30 * 60);
    }
}
