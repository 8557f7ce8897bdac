/*
 * Drives the game from standard input. Main builds the scene, runs one frame so the active
 * behaviours get their Start, then passes each line to Do and prints the message of any exception
 * instead of stopping. Do sends "wait" to PlayerLoop.Run, "show" to Show and any other line to
 * SendMessage on the named object, and Describe turns each shown field value into text.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It builds the scene, runs its first frame, then reads typed
/// lines: "object method [argument]" sends that press to the object, "wait seconds" runs frames,
/// "show object" prints it, and "show UserPrefs" the player's settings.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        PlayerLoop.Run(0);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            try
            {
                Do(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public static void Do(string line)
    {
        // At most three words, so the argument keeps its spaces: "X SetText a b" gives X, SetText
        // and "a b".
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // Everything after the first word, so an object name with spaces, as in "show Main
        // Camera", reaches Find whole.
        string rest = line.Trim().Substring(words[0].Length).Trim();
        if (words[0] == "wait")
        {
            // The invariant parse reads "0.5" the same in any locale, and 0.5 runs 16 frames of
            // 1/32 s.
            PlayerLoop.Run(float.Parse(rest, CultureInfo.InvariantCulture));
        }
        else if (words[0] == "show")
        {
            Show(rest);
        }
        else
        {
            Find(words[0]).SendMessage(words[1], words.Length > 2 ? words[2] : null);
        }
    }

    static GameObject Find(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("There is no object " + name);
    }

    static void Show(string name)
    {
        if (name == "UserPrefs")
        {
            Console.WriteLine(string.Join(", ", typeof(UserPrefs).GetFields().Select(f => f.Name + " " + Describe(f.GetValue(null)))));
            return;
        }
        GameObject shown = Find(name);
        Console.WriteLine(shown.name + (shown.activeSelf ? " (active)" : " (inactive)"));
        foreach (Component component in shown.GetComponents<Component>())
        {
            FieldInfo[] fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + " " + Describe(f.GetValue(component)))));
        }
    }

    static string Describe(object value)
    {
        // Order matters: labels and sprites come before Component, which would catch them, and
        // string before IEnumerable, which would print its characters as a list.
        switch (value)
        {
            case GameObject gameObject:
                return gameObject.name + (gameObject.activeSelf ? " (shown)" : " (hidden)");
            case UILabel label:
                return "\"" + label.text + "\"" + (label.enabled ? " " : " (hidden) ") + label.color;
            case UISprite sprite:
                return sprite.spriteName;
            case Component component:
                return component.name;
            case string text:
                return text;
            case IEnumerable list:
                return "[" + string.Join(", ", list.Cast<object>().Select(Describe)) + "]";
            default:
                return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
