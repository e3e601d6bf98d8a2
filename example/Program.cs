/*
 * Runs the battle scene as a text session. It builds the scene, seeds the random rolls if an
 * argument is given, then reads standard input until it ends and turns each line into one action.
 * A line can run frames, write or read a field, print the screen, or call a public parameterless
 * method. Fields are found by reflection over Scene.Classes and each class's static instance, and
 * methods on the current BattleManager or BoxChoice instance, so Scene.Build must run before the
 * first line. A failing line is reported and the session goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the battle screen: builds the scene, then reads one command a line.
/// A public method's name of BattleManager or BoxChoice calls it, as a button, an animation event
/// or a hit would; "wait S" runs S seconds of frames; "set Class.field value" and
/// "get Class.field" change or print a field; "show" prints the screen.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scene.Build();
        // The seed feeds UnityEngine.Random.InitState, so Random.Range rolls repeat from run to
        // run with the same argument.
        if (args.Length > 0)
            UnityEngine.Random.InitState(int.Parse(args[0]));

        string line;
        // ReadLine returns null at the end of input, which ends the session.
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line.Trim());
            }
            catch (Exception e)
            {
                // An exception from a pressed method reaches here wrapped in
                // TargetInvocationException, because Press calls it by reflection. One thrown
                // during "wait" arrives unwrapped, because EngineLoop.Call rethrows the inner
                // exception.
                Console.WriteLine("[error] " + e.GetType().Name + ": " + e.Message);
            }
        }
    }

    static void Run(string line)
    {
        // Empty entries are dropped, so runs of spaces do not make empty words, and a blank line
        // does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        if (words[0] == "wait" && words.Length == 2)
        {
            // Frames are Math.Round(S × 60), so "wait 0.5" runs 30 frames. The invariant culture
            // makes "0.5" parse the same in every locale.
            EngineLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        }
        else if (words[0] == "set" && words.Length >= 3)
        {
            (object target, FieldInfo field) = Field(words[1]);
            // The rest of the line is joined with single spaces, so a string value may hold
            // spaces, but runs of spaces shrink to one.
            string value = string.Join(" ", words.Skip(2));
            // A string field gets the text as it is. An int or float goes through
            // Convert.ChangeType, so "set GameManager.heroHp 50" stores 50, while "1.5" for an int
            // field throws FormatException and is reported by the loop.
            field.SetValue(target, field.FieldType == typeof(string) ? value : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
        }
        else if (words[0] == "get" && words.Length == 2)
        {
            (object target, FieldInfo field) = Field(words[1]);
            // Invariant culture prints floats with a dot, matching what "set" accepts.
            Console.WriteLine(words[1] + " = " + Convert.ToString(field.GetValue(target), CultureInfo.InvariantCulture));
        }
        else if (words[0] == "show" && words.Length == 1)
        {
            Show();
        }
        else if (words.Length == 1 && Press(BattleManager.instance, words[0]))
        {
        }
        else if (words.Length == 1 && Press(BoxChoice.instance, words[0]))
        {
        }
        else
        {
            // Reached when no built-in command fits its word count and neither BattleManager nor
            // BoxChoice, tried in that order, declares a public parameterless method of that name.
            Console.WriteLine("I don't know the command: " + line);
        }
    }

    static bool Press(MonoBehaviour target, string name)
    {
        // Type.EmptyTypes matches only an overload with no parameters, so a method that needs
        // arguments is never pressed.
        MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
        // The declaring-type check turns away inherited methods such as ToString or GetHashCode,
        // so only the component's own methods act as buttons.
        if (method == null || method.DeclaringType != target.GetType())
            return false;
        method.Invoke(target, null);
        return true;
    }

    static (object, FieldInfo) Field(string path)
    {
        string[] parts = path.Split('.');
        // The length test inside the lambda makes "Class" or "Class.a.b" find no type, and that
        // ends in the ArgumentException below.
        Type type = Scene.Classes.FirstOrDefault(t => parts.Length == 2 && t.Name == parts[0]);
        FieldInfo field = type?.GetField(parts[1], BindingFlags.Public | BindingFlags.Instance);
        if (field == null || !(field.FieldType == typeof(int) || field.FieldType == typeof(float) || field.FieldType == typeof(string)))
            throw new ArgumentException("no int, float or string field " + path);
        // The target is the value of the class's static instance field, so the read or write goes
        // to the component of the current scene.
        return (type.GetField("instance").GetValue(null), field);
    }

    /// <summary>
    /// Prints, for BattleManager and then GameManager, each directly declared label that has text
    /// and each sprite's fill. It then prints the battle's active single GameObject fields and four
    /// of its flags.
    /// </summary>
    static void Show()
    {
        foreach (MonoBehaviour screen in new MonoBehaviour[] { BattleManager.instance, GameManager.instance })
        {
            foreach (FieldInfo field in screen.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // Fill is printed with "0.###", so 0.97 shows as "0.97" and 1 shows as "1".
                if (field.GetValue(screen) is UILabel label && !string.IsNullOrEmpty(label.text))
                    Console.WriteLine(field.Name + ": " + label.text);
                else if (field.GetValue(screen) is UISprite bar)
                    Console.WriteLine(field.Name + ": " + bar.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
            }
        }
        BattleManager battle = BattleManager.instance;
        // Only fields typed exactly GameObject are listed; GameObject arrays are left out.
        var active = typeof(BattleManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(battle)).activeSelf)
            .Select(f => f.Name);
        Console.WriteLine("active: " + string.Join(", ", active));
        Console.WriteLine("RSPOn " + battle.RSPOn + ", CCCOn " + battle.CCCOn + ", FNSOn " + battle.FNSOn + ", FNSOn2 " + battle.FNSOn2);
    }
}
