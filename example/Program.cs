using System;
using System.Globalization;
using GoogleMobileAds.Common;
using UnityEngine;

/// <summary>
/// Plays the host's part: opens "main menu", then reads one command a line from standard input
/// (tap NAME, key escape, wait SECONDS, screen) until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("main menu");
        // The first frame loads the scene, the second starts its scripts.
        Engine.Frame();
        Engine.Frame();
        string line;
        while (!Engine.Stopped && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
            float seconds;
            if (words[0] == "tap" && GameObject.Find(argument) != null)
                Engine.Tap(GameObject.Find(argument));
            else if (words[0] == "tap")
                Console.WriteLine("no active object named " + argument);
            else if (words[0] == "key" && argument == "escape")
                Engine.PressKey(KeyCode.Escape);
            else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                Engine.Run(seconds);
            else if (words[0] == "screen")
            {
                Console.Write(Engine.Listing());
                foreach (AdClientStandIn ad in AdClientStandIn.Ads)
                {
                    if (ad.Shown && ad.Size != null)
                        Console.WriteLine("  ad banner " + ad.Size + " " + ad.Position);
                }
            }
            else if (words[0].Length > 0)
                Console.WriteLine("unknown command: " + line);
        }
    }
}
