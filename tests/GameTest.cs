using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh in "main menu", with the example's scenes, and plays it as a
/// user does: taps, keys and waits.
/// </summary>
public abstract class GameTest
{
    private readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        CultureInfo.CurrentCulture = new CultureInfo("id-ID");
        Engine.Reset();
        LanguageSetting.language = "Indonesia";
        Splashscreen.nextLevel = null;
        Scoreboard.scoreBenar = Scoreboard.scoreSalah = Scoreboard.totalSoal = 0;
        Scoreboard.previousScene = string.Empty;
        Setting.settingState = Setting.SettingState.disappear;
        ButtonNextPrevHijaiyah.currentPage = 1;
        AdClientStandIn.Ads.Clear();
        Admob.bannerView = null;
        Scenes.Register();
        Application.LoadLevel("main menu");
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>
    /// Everything the game printed: logs, clips played, scenes loaded, addresses opened, ad calls.
    /// </summary>
    protected string Output
    {
        get { return output.ToString(); }
    }

    /// <summary>
    /// The printed lines that start with prefix, in order.
    /// </summary>
    protected List<string> Printed(string prefix)
    {
        return Output.Split('\n').Where(line => line.StartsWith(prefix)).ToList();
    }

    protected static void Tap(string name)
    {
        GameObject target = GameObject.Find(name);
        Assert.True(target != null, "no active object named " + name);
        Engine.Tap(target);
    }

    protected static void Wait(float seconds)
    {
        Engine.Run(seconds);
    }

    /// <summary>
    /// Taps each scene's menu button in turn and waits through the loading screen.
    /// </summary>
    protected static void Open(params string[] scenes)
    {
        foreach (string scene in scenes)
        {
            Tap("open_" + scene.Replace(' ', '_'));
            Wait(7);
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    protected static bool Visible(string name)
    {
        return Engine.Visible().Any(item => item.name == name);
    }

    protected static List<string> Labels()
    {
        return Engine.Labels.Select(label => label.text).ToList();
    }

    /// <summary>
    /// The script on the object named like its class, as the example builds it.
    /// </summary>
    protected static T Script<T>() where T : Component
    {
        return GameObject.Find(typeof(T).Name).GetComponent<T>();
    }

    protected static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    /// <summary>
    /// The quiz's prompt, drawn 130 down in the 1280x800 GUI.
    /// </summary>
    protected static DrawnLabel Question()
    {
        return Engine.Labels.First(label => label.rect.y == 130);
    }

    /// <summary>
    /// Taps the right answer, taps it again during the praise, which must not score twice, and
    /// waits through the praise.
    /// </summary>
    protected static void AnswerRight(MonoBehaviour quiz)
    {
        string right = Field<string>(quiz, "jawabanBenar");
        Tap(right);
        Tap(right);
        Wait(1.2f);
    }

    protected static void AnswerWrong(MonoBehaviour quiz)
    {
        Tap("abcd".Replace(Field<string>(quiz, "jawabanBenar"), "").Substring(0, 1));
        Wait(0.6f);
    }
}
