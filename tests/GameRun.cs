using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, as Unity scripts do, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A start of the game for each test: a new data folder, and the game's statics as a first start
/// leaves them.
/// </summary>
static class GameRun
{
    static readonly Type[] statics = { typeof(GeneralSettings), typeof(Variables), typeof(LanguageManager) };
    static readonly Dictionary<FieldInfo, object> firstStart = new Dictionary<FieldInfo, object>();

    static GameRun()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        foreach (Type type in statics)
        {
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                firstStart[field] = Copy(field.GetValue(null));
        }
    }

    static object Copy(object value) => value is Array array ? array.Clone() : value is List<string> list ? new List<string>(list) : value;

    public static void Start()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        foreach (KeyValuePair<FieldInfo, object> field in firstStart)
            field.Key.SetValue(null, Copy(field.Value));
        BannerAndInterstital.Instance.sentStats.Clear();
    }

    public static GameControllerMainMenu OpenMenu(int[] stars, int[] points = null, int currentLevel = 0)
    {
        GameControllerMainMenu menu = MenuScene.Build();
        MenuScene.SetProgress(points ?? new int[MenuScene.Levels], stars, currentLevel);
        MenuScene.Open(menu);
        return menu;
    }

    public static int[] Stars(params int[] first) => first.Concat(new int[MenuScene.Levels - first.Length]).ToArray();

    public static string[] SceneNames(int level) => File.ReadAllLines(Path.Combine("scenes", "level" + level + ".txt"));

    /// <summary>
    /// Runs the example, a whole run of the game, and returns what it printed.
    /// </summary>
    public static string Example(string arguments)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll " + arguments) { RedirectStandardOutput = true };
        using Process example = Process.Start(start);
        string output = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        Assert.Equal(0, example.ExitCode);
        return output;
    }
}
