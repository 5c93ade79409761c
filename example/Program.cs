// The start: does Unity's part for the game's scripts. It builds a scene as its scene file would hold
// it (Scenes.cs), runs the frames and passes on what a player does, then prints what is shown.
//   dotnet run --project example -- [Key=N ...] SCENE [ACTION ...]
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args) => Run(args);

    public static int Run(params string[] args)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        var i = 0;
        for (; i < args.Length && args[i].Contains('='); i++)
            PlayerPrefs.SetInt(args[i].Split('=')[0], int.Parse(args[i].Split('=')[1]));
        if (i == args.Length || !Engine.Has(args[i]))
        {
            Console.WriteLine("usage: [Key=N ...] SCENE [ACTION ...], where SCENE is Layout, 1 or Gui");
            return 1;
        }
        Console.WriteLine("> scene " + args[i]);
        Engine.Load(args[i]);
        Engine.Frame();
        Print();
        foreach (var action in args.Skip(i + 1))
            Act(action);
        return 0;
    }

    /// <summary>One action of a player or of the world: wait:S, touch:A,B, Type.field=value or a press.</summary>
    public static void Act(string action)
    {
        Console.WriteLine("> " + action);
        if (action.StartsWith("wait:"))
            Engine.Run(double.Parse(action.Substring(5), CultureInfo.InvariantCulture));
        else if (action.StartsWith("touch:"))
            Touch(action.Substring(6).Split(','));
        else if (action.Contains('='))
            Set(action.Substring(0, action.IndexOf('=')), action.Substring(action.IndexOf('=') + 1));
        else
            Press(action);
        Print();
    }

    /// <summary>What a UI button does: calls the public method of the first active component that has one.</summary>
    static void Press(string method)
    {
        var target = Engine.Active().SelectMany(g => g.GetComponents<MonoBehaviour>())
            .FirstOrDefault(c => c.GetType().GetMethod(method, Type.EmptyTypes) != null);
        if (target == null)
            Console.WriteLine("  no active component has " + method);
        else
            Engine.Call(target, method);
    }

    /// <summary>What physics reports when object a enters the trigger of object b.</summary>
    static void Touch(string[] names)
    {
        var collider = GameObject.Find(names[0])?.GetComponent<Collider>();
        var trigger = GameObject.Find(names[^1]);
        if (collider == null || trigger == null)
            Console.WriteLine("  no active collider " + names[0] + " or trigger " + names[^1]);
        else
            trigger.SendMessage("OnTriggerEnter", collider);
    }

    /// <summary>Sets a static field, or the field of the scene's first component of that type.</summary>
    static void Set(string path, string text)
    {
        var type = typeof(Engine).Assembly.GetType(path.Substring(0, path.LastIndexOf('.')));
        var field = type?.GetField(path.Substring(path.LastIndexOf('.') + 1));
        var target = field == null || field.IsStatic ? null : Engine.Objects().Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        if (field == null || !field.IsStatic && target == null)
        {
            Console.WriteLine("  nothing in the scene has " + path);
            return;
        }
        field.SetValue(target, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text)
            : Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture));
    }

    static void Print()
    {
        Console.WriteLine("  active: " + string.Join(", ", Engine.Active().Select(Describe)));
        Console.WriteLine("  prefs: " + string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
    }

    static string Describe(GameObject shown)
    {
        if (shown.GetComponent<Text>() is Text text)
            return $"{shown.name} \"{text.text}\"";
        if (shown.GetComponent<InstantGuiElement>() is InstantGuiElement element)
            return $"{shown.name}[left {element.relative.left}, right {element.relative.right}, top {element.relative.top}, bottom {element.relative.bottom}]";
        return shown.name;
    }
}
