// The program's start: does Unity's part for the three scenes on the stand-in engine, building each
// scene as its scene file would, and reads typed lines in place of the mouse and the keyboard.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public static class Program
{
    /// <summary>
    /// Build order as the scripts load it: 0 the title, 1 the player, 2 the wrap-up.
    /// </summary>
    public static readonly Func<MonoBehaviour[]>[] scenes =
    {
        () => new MonoBehaviour[]
        {
            new Navigation { howToMenu = new GameObject { name = "how-to panel" } },
        },
        () => new MonoBehaviour[]
        {
            new Player
            {
                officeVideoPlayer = new VideoPlayer { name = "office player" },
                movieVideoPlayer = new VideoPlayer { name = "movie player" },
            },
            new CameraController
            {
                office = new GameObject { name = "office" },
                movie = new GameObject { name = "movie" },
                officeOverlay = new Canvas { name = "overlay" },
                shotNumberText = new Text { name = "shot number" },
                shotNumberShadow = new Text { name = "shot number shadow" },
            },
            new PlayerNav
            {
                quitButton = new Button { name = "quit button" },
                fullScreenButton = new Button { name = "full screen button" },
                pauseMenu = new GameObject { name = "pause menu" },
            },
        },
        () => new MonoBehaviour[]
        {
            new WrapUp
            {
                first = new Text { name = "1-20" },
                second = new Text { name = "21-40" },
                third = new Text { name = "41-60" },
            },
        },
    };

    /// <summary>
    /// Clicks the button that the running scene wires to the word; any other line holds a key down
    /// for one frame.
    /// </summary>
    public static void Type(string line)
    {
        switch (line.Trim())
        {
            case "start": Click<Navigation>(navigation => navigation.StartPowerHour()); break;
            case "howto": Click<Navigation>(navigation => navigation.HowToOn()); break;
            case "back": Click<Navigation>(navigation => navigation.HowToOff()); break;
            case "fullscreen": Click<PlayerNav>(playerNav => playerNav.ToggleFullScreen()); break;
            case "quit": Click<PlayerNav>(playerNav => playerNav.QuitPowerHour()); break;
            case "restart": Click<WrapUp>(wrapUp => wrapUp.RestartPowerHour()); break;
            default: Engine.PressKey(); break;
        }
    }

    private static void Click<T>(Action<T> onClick) where T : MonoBehaviour
    {
        T button = Engine.Find<T>();
        if (button != null)
        {
            onClick(button);
        }
    }

    /// <summary>
    /// The optional argument scales time: 1 is real time, 100 runs the show in under a minute.
    /// Runs frames until Quit is asked or the input ends.
    /// </summary>
    public static void Main(string[] args)
    {
        double scale = args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 1;
        BlockingCollection<string> input = new BlockingCollection<string>();
        new Thread(() =>
        {
            for (string line; (line = Console.ReadLine()) != null;)
            {
                input.Add(line);
            }
            input.CompleteAdding();
        }) { IsBackground = true }.Start();

        Engine.scenes = scenes;
        SceneManager.LoadScene(0);
        Stopwatch clock = Stopwatch.StartNew();
        while (!Engine.quitAsked && !input.IsCompleted)
        {
            if (input.TryTake(out string line))
            {
                Type(line);
            }
            double due = clock.Elapsed.TotalSeconds * scale;
            if (Engine.time >= due)
            {
                Thread.Sleep(1);
            }
            Engine.Frame(due);
        }
    }
}
