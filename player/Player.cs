// The engine player's part: it loads the first scene, runs the frames and turns typed lines into
// presses. Each line is followed by the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Player
{
    const float frame = 0.1f;

    public static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        SceneBuilder.Install();
        Application.LoadLevel(0);
        Engine.Step(frame);
        Console.WriteLine(Screen());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            if (Run(line.Trim()))
            {
                Console.WriteLine(Screen());
            }
            else if (!quit)
            {
                Console.WriteLine("\"" + line + "\" is not known");
            }
        }
    }

    // Carries out one typed line; false when it is not known.
    public static bool Run(string line)
    {
        var words = line.Split(' ');
        double seconds;
        if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
            {
                Engine.Step(frame);
            }
            return true;
        }
        if (line == "esc")
        {
            Engine.heldKeys.Add(KeyCode.Escape);
            Engine.Step(frame);
            Engine.heldKeys.Remove(KeyCode.Escape);
            Engine.Step(frame);
            return true;
        }
        var game = Object.FindObjectsOfType<Gamecontroller>().FirstOrDefault();
        if (game && line == "kill")
        {
            // What a shot does; the player's weapons are not in this project.
            Object.Destroy(GameObject.FindGameObjectWithTag("Enemy"));
            Engine.Step(frame);
            return true;
        }
        if (game && line == "die")
        {
            // What the player's health code does; it is not in this project.
            game.healthbar.fillAmount = 0;
            Gamecontroller.lvlfailled = true;
            Engine.Step(frame);
            return true;
        }
        return Press(line);
    }

    // A button: a public method of a script in the scene, then a frame.
    static bool Press(string button)
    {
        foreach (var script in Scripts())
        {
            var method = script.GetType().GetMethod(button, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
            if (method != null && method.DeclaringType.Assembly == script.GetType().Assembly)
            {
                Engine.Run(() => method.Invoke(script, null));
                Engine.Step(frame);
                return true;
            }
        }
        return false;
    }

    static MonoBehaviour[] Scripts()
    {
        return Object.FindObjectsOfType<MonoBehaviour>().Where(s => s.GetType().Assembly == typeof(Menu).Assembly).ToArray();
    }

    // The scene's name, the active objects that the scripts' fields hold, each Text, and the banners.
    static string Screen()
    {
        var shown = new List<string>();
        var texts = new List<string>();
        foreach (var script in Scripts())
        {
            foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var held = field.GetValue(script);
                var go = held as GameObject ?? (held as Component ? ((Component)held).gameObject : null);
                if (go && go.activeInHierarchy && held is Text)
                {
                    texts.Add(go.name + ": " + ((Text)held).text);
                }
                else if (go && go.activeInHierarchy && !shown.Contains(go.name))
                {
                    shown.Add(go.name);
                }
            }
        }
        var ads = AdsManager.Instance;
        var banners = new[] { ads.smallBannerTopLeft, ads.smallBannerTopRight, ads.largeBannerBottomLeft, ads.largeBannerBottomRight };
        var names = new[] { "small top-left", "small top-right", "large bottom-left", "large bottom-right" };
        return "== " + Application.loadedLevelName + " ==\n"
            + "shown: " + string.Join(", ", shown) + "\n"
            + string.Concat(texts.Select(t => t + "\n"))
            + "banners: " + string.Join(", ", names.Where((n, i) => banners[i]));
    }
}
