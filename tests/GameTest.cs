using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new run: the statics of the game, the stand-ins and the player, PlayerPrefs
// among them, are cleared, and the player's scenes are installed.
public abstract class GameTest
{
    protected GameTest()
    {
        foreach (var type in new[] { typeof(Menu), typeof(Engine), typeof(Player) }.SelectMany(t => t.Assembly.GetTypes()))
        {
            if (type.ContainsGenericParameters)
            {
                continue;
            }
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
            if (type.TypeInitializer != null)
            {
                // Reflection runs a type initializer once only; a call emitted as code runs it again.
                var initialize = new DynamicMethod("initialize", null, Type.EmptyTypes, type.Module, true);
                var code = initialize.GetILGenerator();
                code.Emit(OpCodes.Call, type.TypeInitializer);
                code.Emit(OpCodes.Ret);
                initialize.Invoke(null, null);
            }
        }
        SceneBuilder.Install();
    }

    protected static string Scene
    {
        get { return Application.loadedLevelName; }
    }

    protected static int TotalScore
    {
        get { return PlayerPrefs.GetInt("TotalScore"); }
    }

    protected static void Open(string scene)
    {
        Application.LoadLevel(scene);
        Frame();
    }

    protected static void Frame()
    {
        Engine.Step(0.1f);
    }

    // A line typed to the player: a button, wait N, esc, kill or die.
    protected static void Do(string line)
    {
        Assert.True(Player.Run(line), line);
    }

    // Presses the button: "shown" shows and "hidden" hides.
    protected static void Switches(string button, string shown, string hidden)
    {
        Do(button);
        Assert.True(Shown(shown), shown);
        Assert.False(Shown(hidden), hidden);
    }

    protected static T Script<T>() where T : Object
    {
        return Object.FindObjectsOfType<T>().Single();
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    // What the action writes to the console.
    protected static string Output(Action action)
    {
        var console = Console.Out;
        var output = new System.IO.StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
