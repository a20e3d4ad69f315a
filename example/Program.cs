/*
 * Drives the game from text commands: each non-blank line is split on spaces, dispatched by its
 * first word to a Host or Scene action, and followed by a fresh screen print. The loop stops at
 * end of input or once Host reports a quit request.
 */
using System;
using System.Globalization;
using UnityEngine;

// The start: builds the scene, runs its first frame, then reads the player's actions from standard
// input, one a line, and after each prints what the screen shows.
Scene scene = Scene.Build();
Host.Run(0);
Console.WriteLine(scene.Show());
string line;
// The quit flag is tested before reading, so a quit raised by the previous action ends the loop
// without consuming another line.
while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        switch (words[0])
        {
            case "tap":
                Host.Tap();
                break;
            case "wait":
                // Invariant culture makes "0.5" parse the same under any system locale.
                Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "click":
                // The value word is optional and is passed as null when absent.
                Scene.Click(words[1], words[2], words.Length > 3 ? words[3] : null);
                break;
            case "offline":
                Host.Network = NetworkReachability.NotReachable;
                break;
            case "online":
                Host.Network = NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            default:
                Console.WriteLine("actions: tap, wait SECONDS, click OBJECT METHOD [VALUE], offline, online");
                // Unknown words print the usage and skip the screen print.
                continue;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
    {
        // A command missing its words, such as a bare "wait", lands here through
        // IndexOutOfRangeException, and the screen is not reprinted.
        Console.WriteLine("cannot: " + e.Message);
        continue;
    }
    Console.WriteLine(scene.Show());
}
