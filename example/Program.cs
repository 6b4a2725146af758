/*
 * Runs the title screen without a window: it resets the shared static scene, builds the title
 * objects into it and feeds the command-line inputs through the frame loop one at a time. It
 * prints Describe's summary whenever that changes and stops once a level load is recorded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The start: presses each input named on the command line for one frame (Jump, Fire1, Right, Left, P),
// runs frames until no book clip plays and three seconds more, and prints what changed on the title screen.
public static class Program
{
    public static void Main(string[] args)
    {
        // This must run before the TitleScreen is built, because each new GameObject joins the
        // scene list that this empties. It also sets loadedLevel to -1, which the loops below read
        // as nothing loaded.
        Loop.Clear();
        var title = new TitleScreen();
        string last = Describe(title);
        Console.WriteLine("title screen: " + last);
        foreach (string input in args)
        {
            Console.WriteLine("> " + input);
            Press(input);
            Loop.Frame();
            Release(input);
            float after = 0f;
            while (after < 3f && Application.loadedLevel < 0)
            {
                Loop.Frame();
                // Only frames with no book clip playing count toward the wait, so at the default
                // 1/60 s a frame the wait ends after about 180 still frames.
                if (!title.BookMoving) after += Time.deltaTime;
                string now = Describe(title);
                if (now != last) Console.WriteLine("  " + now);
                last = now;
            }
            if (Application.loadedLevel >= 0) break;
        }
        Console.WriteLine(Application.loadedLevel >= 0 ? "scene " + Application.loadedLevel + " loaded" : "no scene loaded");
    }

    static void Press(string input)
    {
        if (input == "Right" || input == "Left") Input.SetAxis("Horizontal", input == "Right" ? 1f : -1f);
        else if (input == "P") Input.Hold(KeyCode.P);
        else Input.Hold(input);
    }

    static void Release(string input)
    {
        Input.SetAxis("Horizontal", 0f);
        Input.Release(KeyCode.P);
        Input.Release(input);
    }

    static string Describe(TitleScreen title)
    {
        var parts = new List<string>();
        parts.Add(title.start.Mode == 0 ? "book closed" : title.BookMoving ? "book moving" : "book opened");
        for (int i = 0; i < title.pages.Length; i++)
            if (title.pages[i].active) parts.Add("page " + (i + 1) + " shown" + (i + 1 > PlayerPrefs.GetInt("ClearedWorlds") + 1 ? " (locked)" : ""));
        if (title.arrows.active) parts.Add("arrows on");
        if (title.fade.GetComponent<FadeScript>().sceneStarting) parts.Add("fade started");
        if (title.start.StartLevel > 0) parts.Add("level " + title.start.LevelCount + " picked");
        return string.Join(", ", parts);
    }
}
