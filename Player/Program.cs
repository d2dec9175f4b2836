using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the Unity player's part. It registers the scenes, loads MainScene, runs the
/// engine's frame loop at 60 frames per second of game time and applies the typed commands read
/// from the input (click, type, key, wait, look, quit) at frame boundaries, until Application.Quit
/// or the end of the input. It is the player's screen too: "look" prints what it shows.
/// </summary>
public static partial class Program
{
    /// <summary>Frames run after each command so that its effects show before the next one.</summary>
    private const int FramesAfterCommand = 6;

    /// <summary>Game time run after loading MainScene before the first command (the boot).</summary>
    private const float BootSeconds = 1f;

    static partial void RegisterLocations();

    /// <summary>
    /// Entry point: real-time frames when the input is a terminal or with "--realtime" (needed when
    /// piped commands wait for backend replies), as fast as possible otherwise.
    /// </summary>
    public static int Main(string[] args)
    {
        return Run(Console.In, !Console.IsInputRedirected || Array.IndexOf(args, "--realtime") >= 0);
    }

    /// <summary>Registers the builders of the scenes the program knows (MainScene, Loc_StartScreen, and the locations other parts add).</summary>
    public static void RegisterScenes()
    {
        SceneManager.RegisterScene("MainScene", MainScene.Build);
        SceneManager.RegisterScene("Loc_StartScreen", MainScene.BuildStartScreen);
        RegisterLocations();
    }

    /// <summary>
    /// Runs the game: loads MainScene, then runs frames and applies the commands read from the
    /// input, until Application.Quit, a "quit" command or the end of the input. With realTime the
    /// frames are paced to the clock; without it they run at once and "wait" is game time only.
    /// </summary>
    public static int Run(TextReader input, bool realTime)
    {
        var commands = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            try
            {
                string line;
                while ((line = input.ReadLine()) != null) commands.Add(line);
            }
            finally
            {
                commands.CompleteAdding();
            }
        })
        { IsBackground = true, Name = "input" };

        RegisterScenes();
        SceneManager.LoadScene("MainScene");
        reader.Start();

        var clock = Stopwatch.StartNew();
        long frames = 0;
        int holdUntil = Time.frameCount + (int)(BootSeconds * 60f);
        string scenes = LoadedScenes();
        Console.WriteLine("[scenes] " + scenes);

        while (!Engine.IsQuitting)
        {
            if (Time.frameCount >= holdUntil)
            {
                string command;
                bool got = realTime ? commands.TryTake(out command) : commands.TryTake(out command, Timeout.Infinite);
                if (got)
                {
                    holdUntil = Time.frameCount + Apply(command.Trim());
                    if (Engine.IsQuitting) break;
                }
                else if (commands.IsCompleted)
                {
                    Console.WriteLine("> (end of input)");
                    break;
                }
            }

            Engine.Frame();
            frames++;

            string now = LoadedScenes();
            if (now != scenes)
            {
                scenes = now;
                Console.WriteLine("[scenes] " + scenes);
            }

            if (realTime)
            {
                long due = frames * 1000 / 60 - clock.ElapsedMilliseconds;
                if (due > 0) Thread.Sleep((int)due);
            }
        }

        Console.WriteLine("Quit.");
        return 0;
    }

    /// <summary>Applies one command; returns the frames to run before the next one.</summary>
    private static int Apply(string command)
    {
        if (command.Length == 0 || command.StartsWith("#")) return 0;
        Console.WriteLine("> " + command);
        string[] parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string verb = parts[0].ToLowerInvariant();
        string arg = parts.Length > 1 ? parts[1] : "";
        switch (verb)
        {
            case "click":
                string words = command.Substring(parts[0].Length).Trim();
                if (!Engine.Click(arg) && !ClickText(words)) Console.WriteLine("  (nothing clickable named or reading '" + words + "' is shown)");
                return FramesAfterCommand;
            case "type":
                if (!Engine.Type(arg, parts.Length > 2 ? parts[2] : "")) Console.WriteLine("  (no active input field or slider named '" + arg + "')");
                return FramesAfterCommand;
            case "key":
                if (Enum.TryParse(arg, true, out KeyCode key)) Engine.PressKey(key);
                else Console.WriteLine("  (unknown KeyCode '" + arg + "')");
                return FramesAfterCommand;
            case "wait":
                if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds > 0)
                    return (int)Math.Ceiling(seconds * 60f);
                Console.WriteLine("  (wait needs seconds)");
                return 0;
            case "look":
                Look();
                return 0;
            case "quit":
                Application.Quit();
                return 0;
            default:
                Console.WriteLine("  (commands: click <name>, type <name> <text>, key <KeyCode>, wait <seconds>, look, quit)");
                return 0;
        }
    }

    /// <summary>
    /// Prints what the screen shows now: each visible text (object name and text), then the names
    /// of the shown objects that take a click themselves.
    /// </summary>
    private static void Look()
    {
        var clickable = new List<string>();
        foreach (Transform t in UnityEngine.Object.FindObjectsByType<Transform>(FindObjectsSortMode.None))
        {
            GameObject go = t.gameObject;
            if (!Shown(go)) continue;
            TMP_Text label = go.GetComponent<TMP_Text>();
            if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) Console.WriteLine("  " + go.name + ": " + label.text);
            bool drawn = go.GetComponent<Selectable>() != null || go.GetComponent<Collider2D>() != null
                || go.GetComponentsInChildren<Graphic>().Any(g => g.enabled && !(g is TMP_Text text && string.IsNullOrEmpty(text.text)));
            if (drawn && Engine.ClickTarget(go, out _) == go) clickable.Add(go.name);
        }
        Console.WriteLine("  clickable: " + string.Join(", ", clickable.Distinct()));
    }

    /// <summary>Clicks the shown text that reads the words (a button's label), as a pointer on it does.</summary>
    private static bool ClickText(string words)
    {
        foreach (TMP_Text label in UnityEngine.Object.FindObjectsByType<TMP_Text>(FindObjectsSortMode.None))
        {
            if (label.text == words && Shown(label.gameObject)) return Engine.Click(label.gameObject);
        }
        return false;
    }

    /// <summary>Whether the object is active and not under a faded-out canvas group.</summary>
    private static bool Shown(GameObject go)
    {
        if (!go.activeInHierarchy) return false;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            CanvasGroup group = t.GetComponent<CanvasGroup>();
            if (group != null && group.alpha <= 0f) return false;
        }
        return true;
    }

    private static string LoadedScenes()
    {
        var names = new List<string>();
        for (int i = 0; i < SceneManager.sceneCount; i++) names.Add(SceneManager.GetSceneAt(i).name);
        return string.Join(", ", names);
    }
}
