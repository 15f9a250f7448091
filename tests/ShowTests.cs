using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in engine is static, as Unity's scenes are: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs the scripts as the host joins them, from the title scene, on frames whose clock
/// the test steps, and reads the lines a person would see.
/// </summary>
public class ShowTests
{
    private const string Video = "http://media.example/PowerHour/Video/";
    private readonly StringWriter log = new StringWriter();

    public ShowTests()
    {
        // Every line the scripts print lands here, and the tests read it instead of the console.
        Engine.output = log;
        Engine.scenes = Program.scenes;
        Engine.quitAsked = false;
        // Engine.time is not reset, so the load happens at whatever time the last test reached;
        // loading also clears coroutines left from the last test.
        SceneManager.LoadScene(0);
        // Frame with the current time as its target leaves the clock where it is: time becomes
        // max(time, min(next, time)), which is time. It runs one frame and then does the queued
        // load.
        Engine.Frame(Engine.time);
    }

    private static void Run(double seconds, Func<bool> done = null)
    {
        // Each Frame moves at most 0.1s or up to the next due coroutine, so the loop needs many
        // frames; done is checked before each one.
        double end = Engine.time + seconds;
        while (Engine.time < end && (done == null || !done()))
        {
            Engine.Frame(end);
        }
    }

    private static void RunShow()
    {
        Program.Type("start");
        // 6000s is only a bound; the run stops as soon as the wrap-up scene exists.
        Run(6000, () => Engine.Find<WrapUp>() != null);
    }

    /// <summary>
    /// The printed lines as (time, "name: what"), with the lines of a long text left out.
    /// </summary>
    private List<(double time, string what)> Events()
    {
        // Log indents the continuation lines of a multi-line text with spaces, so only lines that
        // begin with a bracketed stamp match here.
        return Regex.Matches(log.ToString(), @"^\[ *([\d.]+)\] (.*)$", RegexOptions.Multiline)
            .Select(match => (double.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), match.Groups[2].Value)).ToList();
    }

    /// <summary>
    /// The urls that the movie player prepared or played, in order.
    /// </summary>
    private List<string> Movies(string verb)
    {
        string prefix = "movie player: " + verb + " ";
        return Events().Select(e => e.what).Where(what => what.StartsWith(prefix)).Select(what => what.Substring(prefix.Length)).ToList();
    }

    [Fact]
    public void TitleShowsAndHidesTheHowToPanelAndStartsTheShow()
    {
        Program.Type("howto");
        // Type calls the button's method at once, so the panel lines print without a frame. The
        // frame after "start" is what loads scene 1.
        Engine.Frame(Engine.time);
        Program.Type("back");
        Program.Type("start");
        Engine.Frame(Engine.time);

        Assert.Equal(new[] { "scene: 0 loaded", "how-to panel: hidden", "how-to panel: shown", "how-to panel: hidden", "scene: 1 loaded" },
            Events().Select(e => e.what).Take(5));
    }

    [Fact]
    public void ShowPlaysTheIntroThenSixtyMoviesEachFollowedByItsNumberedClipThenTheClosingSong()
    {
        RunShow();

        // Drops the title scene's lines so the list begins at the player scene.
        List<(double time, string what)> events = Events().SkipWhile(e => e.what != "scene: 1 loaded").ToList();
        List<string> played = Movies("plays");
        List<string> expected = new List<string> { "scene: 1 loaded", "pause menu: hidden", "overlay: hidden", "office player: plays " + Video + "00-OfficeClip.mp4", "movie player: prepares", "overlay: hidden", "movie player: plays" };
        for (int n = 1; n <= 60; n++)
        {
            expected.AddRange(new[] { "office player: prepares " + Video + n.ToString("00") + "-OfficeClip.mp4", "overlay: shown", "shot number: reads " + n, "shot number shadow: reads " + n,
                "office player: plays " + Video + n.ToString("00") + "-OfficeClip.mp4", "movie player: prepares", "overlay: hidden", "movie player: plays" });
        }
        expected.Add("scene: 2 loaded");

        // Movie urls come in random order, so movie player lines are cut down to their verb before
        // the order is compared.
        Assert.Equal(expected, events.Select(e => Regex.Replace(e.what, @"^(movie player: \w+) .*", "$1")).Take(expected.Count));
        Assert.Equal(Movies("prepares"), played);
        Assert.Equal(61, played.Count);
        Assert.Equal(60, played.Take(60).Distinct().Count());
        Assert.Equal(Video + "WhiteChristmas.mp4", played[60]);
        // The intro's fixed wait, and clip 3's 9s plus the buffer.
        Assert.Equal(21.5, events.First(e => e.what.StartsWith("movie player: plays")).time - events[0].time, 3);
        double clip3 = events.First(e => e.what.EndsWith("03-OfficeClip.mp4") && e.what.Contains("plays")).time;
        Assert.Equal(10.15, events.First(e => e.time > clip3 && e.what.StartsWith("movie player: plays")).time - clip3, 3);
    }

    [Fact]
    public void PauseMenuOpensOnAKeyTogglesFullScreenClosesAtTheNextSwitchAndQuits()
    {
        // Screen's static flag keeps its value from earlier tests, so the expected toggle text
        // depends on it.
        bool fullScreen = Screen.fullScreen;
        Program.Type("start");
        // 22s passes the intro's 21.5s wait, so movie 1 is playing when the key goes down.
        Run(22);
        Program.Type("any key");
        // Input.anyKeyDown is true only during this frame.
        Engine.Frame(Engine.time);
        Program.Type("fullscreen");
        Program.Type("any key");
        Engine.Frame(Engine.time);
        Run(100, () => !PlayerNav.instance.menuActive);
        Program.Type("quit");

        List<(double time, string what)> events = Events();
        // Skip(1) drops the "pause menu: hidden" line printed when scene 1 loads.
        Assert.Equal(new[] { "pause menu: shown", "screen: full screen " + (fullScreen ? "off" : "on"), "pause menu: hidden", "pause menu: shown", "pause menu: hidden", "application: quit" },
            events.Select(e => e.what).Where(what => what.StartsWith("pause menu") || what.StartsWith("screen") || what.StartsWith("application")).Skip(1));
        Assert.True(Engine.quitAsked);
        // It closed when movie 1 ended and office clip 1 began.
        Assert.Equal(events.First(e => e.what.EndsWith("01-OfficeClip.mp4") && e.what.Contains("plays")).time, events.Last(e => e.what == "pause menu: hidden").time);
    }

    [Fact]
    public void WrapUpListsTheSixtyMoviesInPlayOrderAndRestartsAFreshShow()
    {
        RunShow();

        // The titles, as the script's own list names them.
        Player catalogue = new Player();
        // Reflection builds the script's private catalogue on a Player that belongs to no scene,
        // to map each url to its title.
        typeof(Player).GetMethod("FillMovieList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(catalogue, null);
        Dictionary<string, string> titles = ((List<MovieClips>)typeof(Player).GetField("movieList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(catalogue))
            .ToDictionary(clip => clip.url, clip => clip.name);
        List<string> played = Movies("plays");
        // Column(20), for example, lists played[20] to played[39], numbered 21 to 40, one per
        // line.
        string Column(int first) => string.Join("\n", Enumerable.Range(first, 20).Select(i => (i + 1) + " " + titles[played[i]]));
        WrapUp wrapUp = Engine.Find<WrapUp>();
        Assert.Equal(Column(0), wrapUp.first.text);
        Assert.Equal(Column(20), wrapUp.second.text);
        Assert.Equal(Column(40), wrapUp.third.text);

        Player last = Player.instance;
        Program.Type("restart");
        Engine.Frame(Engine.time);
        Assert.NotNull(Engine.Find<Navigation>());
        Program.Type("start");
        Engine.Frame(Engine.time);
        // 21.5s reaches the new show's first movie, so the log now holds 61 plays from the first
        // show plus one.
        Run(21.5);
        Assert.NotSame(last, Player.instance);
        played = Movies("plays");
        Assert.Equal(62, played.Count);
        // After one movie, the new list holds only its title, followed by 59 empty slots.
        Assert.Equal(new string[] { titles[played[61]] }.Concat(new string[59]), Player.instance.clipList);
    }
}
