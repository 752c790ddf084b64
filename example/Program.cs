/*
 * Builds a scene of six script objects, replays text commands from standard input against it, and
 * prints one line of state after each command. Load fills every script's public fields with
 * placeholders and sends Start. Run applies a command. Main then prints each field that Show can
 * render, plus the shared static values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Keyed by the GameObject names chosen in Load; Run looks scripts up by this key, so an
    /// unknown name throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, MonoBehaviour> Scene;

    public static void Main()
    {
        Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
            var shown = from script in Scene.Values
                        from field in script.GetType().GetFields()
                        let value = Show(field.GetValue(script))
                        where value != null
                        select $"{script.name}.{field.Name}={value}";
            Console.WriteLine($"{string.Join(" ", shown)} timeScale={Time.timeScale} score={GameManagerScript.Score_Increase} speed={PlayerMotor.Speed}");
        }
    }

    public static void Load()
    {
        Scene = new Dictionary<string, MonoBehaviour>();
        foreach (var (name, type) in new[] { ("MainMenu", typeof(MainMenuButtonManager)), ("SettingsScreen", typeof(Settings_ButtonManager)), ("StoreScreen", typeof(Store_ButtonManager)), ("SettingScreenPopup", typeof(SettingScreenPopup)), ("Tile32", typeof(Tile32)), ("Sharpener", typeof(sharpenerScript)) })
        {
            var script = Scene[name] = (MonoBehaviour)new GameObject(name).AddComponent(type);
            // Bool fields keep their default; every other public field gets a fresh inactive child
            // named after the field with "Btn" turned into "Untap", so TapToPlayBtn gets a child
            // called TapToPlayUntap.
            foreach (var field in type.GetFields().Where(field => field.FieldType != typeof(bool)))
            {
                var child = new GameObject(field.Name.Replace("Btn", "Untap"));
                child.SetActive(false);
                field.SetValue(script, field.FieldType == typeof(Sprite) ? new Sprite { name = field.Name } : field.FieldType == typeof(GameObject) ? child : child.AddComponent(field.FieldType));
                if (field.GetValue(script) is Button button)
                {
                    // A button starts with a sprite named after its child, which the tests read as
                    // the untapped look.
                    button.image.sprite = new Sprite { name = child.name };
                }
            }
        }
        Send("Start");
    }

    public static void Run(string line)
    {
        var words = line.Split(' ');
        if (words[0] == "key")
        {
            Input.heldKey = Enum.Parse<KeyCode>(words[1]);
        }
        if (words[0] == "click")
        {
            Scene[words[1]].gameObject.SendMessage(words[2]);
        }
        if (words[0] == "enter")
        {
            Scene[words[1]].gameObject.SendMessage("OnTriggerEnter", new GameObject(words[2]).AddComponent(typeof(Collider)));
        }
        // The command is tested first, so words[1] is parsed only for frame commands; clearing
        // heldKey after each Update makes a key count for a single frame.
        for (int i = 0; words[0] == "frame" && i < int.Parse(words[1]); i++)
        {
            Send("Update");
            Input.heldKey = KeyCode.None;
        }
    }

    static void Send(string methodName)
    {
        foreach (var script in Scene.Values)
        {
            script.gameObject.SendMessage(methodName);
        }
    }

    /// <summary>
    /// Unrenderable values give null, which Main drops from the printed line.
    /// </summary>
    static string Show(object value) => value switch
    {
        Button button => button.image.sprite.name,
        Text text => text.text,
        GameObject child => child.activeSelf ? "shown" : "hidden",
        Animation animation => animation.isPlaying ? "playing" : "stopped",
        _ => null
    };
}
