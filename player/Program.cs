// The console player: starts the game on screen 0, reads the person's commands one a line and runs
// the frames; the engine stand-in prints what the screen and speaker would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Stubs;
using UnityEngine;

/// <summary>
/// Run takes any reader and writer, so a file of commands can drive the game as well as a person at
/// the console.
/// </summary>
public static class Program
{
    public static void Main()
    {
        string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "popcornfarm", "prefs.txt");
        Run(Console.In, Console.Out, prefs);
    }

    /// <summary>Runs the commands from the start screen (the game's is 0).</summary>
    public static void Run(TextReader input, TextWriter output, string prefsPath, int screen = 0)
    {
        // This is set before Start, because Start already prints the first screen's load line
        // through Engine.Out.
        Engine.Out = output;
        Engine.Start(prefsPath, Scenes.Build, screen);
        string line;
        // Reading stops at the end of input, once the game has quit, or at a quit command; blank
        // lines are skipped.
        while (!Engine.Quit && (line = input.ReadLine()) != null)
        {
            List<string> words = Words(line);
            if (words.Count == 0) continue;
            if (words[0] == "quit") break;
            string answer = Execute(words);
            if (answer != null) output.WriteLine(answer);
        }
    }

    /// <summary>Words split at spaces; double quotes hold a name with spaces.</summary>
    static List<string> Words(string line)
    {
        var words = new List<string>();
        // After a split at double quotes, the odd pieces lay inside quotes, so a quote is put back
        // in front of each and the loop below keeps them whole. For example, look "Rate us" splits
        // into "look ", "Rate us" and an empty piece, which gives the words look and Rate us.
        foreach (string part in line.Split('"').Select((s, i) => i % 2 == 1 ? "\"" + s : s))
            if (part.StartsWith("\"")) words.Add(part.Substring(1));
            else words.AddRange(part.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        return words;
    }

    /// <summary>
    /// Invariant culture makes 0.5 read the same on any machine; a word that is no number throws
    /// out of Run.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// Two numbers from position at make a point with z 0; fewer than two words there give null.
    /// </summary>
    static Vector3? Point(List<string> words, int at) =>
        words.Count > at + 1 ? new Vector3(Number(words[at]), Number(words[at + 1])) : (Vector3?)null;

    /// <summary>Runs one command; gives the line to print when it could not be done.</summary>
    static string Execute(List<string> words)
    {
        string verb = words[0];
        if (verb == "wait")
        {
            // Seconds become whole frames of 1/30 s, rounded: wait 1.5 runs 45 frames and wait
            // 0.01 runs none. The loop stops early if the game quits.
            for (int i = (int)Math.Round(Number(words[1]) / Engine.FrameLength); i > 0 && !Engine.Quit; i--) Engine.Frame();
            return null;
        }
        if (verb == "key")
        {
            // The key is queued before the frame because Frame clears the queued keys at its end.
            if (words[1] != "escape") return "unknown key " + words[1];
            Engine.Key(KeyCode.Escape);
            Engine.Frame();
            return null;
        }
        if (verb == "move" || verb == "release")
        {
            // Both act on the object pressed before; a release without numbers keeps the last
            // pointer position.
            bool taken = verb == "move" ? Engine.Drag(Point(words, 1).Value) : Engine.Release(Point(words, 1));
            Engine.Frame();
            return taken ? null : "the finger can't " + verb + " anything there";
        }
        if (verb != "tap" && verb != "press" && verb != "touch" && verb != "look") return "unknown command " + verb;
        GameObject go = Engine.Lookup(words[1]);
        // look also reports an inactive object, since Lookup falls back to any object of that
        // name; the other commands need the object active.
        if (verb == "look" && go != null) return Look(go);
        if (go == null || !go.activeInHierarchy) return "\"" + words[1] + "\" is not on screen";
        if (verb == "touch")
        {
            GameObject other = Engine.Lookup(words[2]);
            if (other == null || !other.activeInHierarchy) return "\"" + words[2] + "\" is not on screen";
            bool touched = Engine.Touch(go, other);
            Engine.Frame();
            return touched ? null : "\"" + words[1] + "\" and \"" + words[2] + "\" can't touch";
        }
        // The point defaults to the object's own position. Press leaves the finger down over one
        // frame; tap then lets go and runs a second frame, so down and up come on different
        // frames.
        if (!Engine.Press(go, Point(words, 2) ?? go.transform.position)) return "\"" + words[1] + "\" can't take a press";
        Engine.Frame();
        if (verb == "tap")
        {
            Engine.Release(null);
            Engine.Frame();
        }
        return null;
    }

    /// <summary>The object's state: active, position, scale, and what its components show.</summary>
    static string Look(GameObject go)
    {
        var parts = new List<string> { go.activeInHierarchy ? "active" : "inactive", "at " + go.transform.position, "scale " + go.transform.localScale };
        // Each check stands alone, so an object with both a sprite and a collider lists both;
        // components not listed here add nothing.
        foreach (Component c in go.components)
        {
            if (c is SpriteRenderer s) parts.Add("sprite " + (s.enabled ? "on" : "off") + (s.sprite == null ? "" : " (" + s.sprite.name + ")"));
            if (c is MeshRenderer m) parts.Add("mesh " + (m.enabled ? "on" : "off"));
            if (c is UnityEngine.UI.Image image) parts.Add("image" + (image.sprite == null ? "" : " (" + image.sprite.name + ")"));
            if (c is tk2dButton b) parts.Add("button " + (b.enabled ? "on" : "off"));
            if (c is BoxCollider box) parts.Add("collider " + (box.enabled ? "on" : "off"));
            if (c is AudioSource a) parts.Add("sound " + (a.isPlaying ? "playing" : "silent"));
            if (c is ParticleSystem p) parts.Add("particles " + (p.isPlaying ? "playing" : "still"));
        }
        return go.name + ": " + string.Join(", ", parts);
    }
}
