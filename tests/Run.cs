using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player afresh, as a new process would, and feeds it commands.</summary>
static class Run
{
    public static string Player(string commands, string prefsPath = null, int screen = 0, Action setup = null)
    {
        foreach (FieldInfo field in typeof(GameManager).Assembly.GetTypes()
                     .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                     .Where(f => !f.IsLiteral && !f.IsInitOnly))
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        setup?.Invoke();
        var output = new StringWriter();
        Program.Run(new StringReader(commands), output, prefsPath, screen);
        return output.ToString();
    }

    /// <summary>Runs from the screen with a new prefs file, and gives what the file then holds.</summary>
    public static string Player(string commands, int screen, out string prefs)
    {
        string path = Path.GetTempFileName();
        string output = Player(commands, path, screen);
        prefs = File.ReadAllText(path).Trim();
        File.Delete(path);
        return output;
    }

    /// <summary>The commands for each of 0 to count - 1, one after the other.</summary>
    public static string Each(int count, Func<int, string> commands) => string.Concat(Enumerable.Range(0, count).Select(commands));

    /// <summary>How many lines hold the text.</summary>
    public static int Count(this string output, string text) =>
        output.Split('\n').Count(line => line.Contains(text));

    /// <summary>The printed time of the first line that holds the text.</summary>
    public static float At(this string output, string text) =>
        float.Parse(output.Split('\n').First(line => line.Contains(text)).Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
}
