// The start: a console example that plays the engine's part and no more. It registers the
// scenes and prefabs, loads the main menu and reads commands from standard input, one a line:
//   tap OBJECT METHOD   a tap on a UI button: the public METHOD on the active object OBJECT
//   key K               key K (F fires, P forgets saved data) is down during the next frame
//   tilt X              the device's tilt, Input.acceleration.x
//   frames N            runs N frames of 1/30 s
//   gizmos [OBJECT]     the editor's gizmo pass, with OBJECT selected
// After each command it prints the active panels under "Canvas" and every active Text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Start(0);
        Run(Console.In);
        PlayerPrefs.Save();
    }

    // Registers the builders and loads a scene, showing its first frame.
    public static void Start(int scene)
    {
        Scenes.Register();
        Application.quitting = false;
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Show();
    }

    public static void Run(TextReader input)
    {
        string line;
        while (!Application.quitting && (line = input.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            if (!Do(words))
                Console.WriteLine("unknown command: " + line);
            Show();
        }
    }

    static bool Do(string[] words)
    {
        float number = 0;
        bool numbered = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        KeyCode key;
        if (words[0] == "tap" && words.Length == 3)
            Tap(words[1], words[2]);
        else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], true, out key))
            Input.keys.Add(key);
        else if (words[0] == "tilt" && numbered)
            Input.acceleration = new Vector3(number, 0, 0);
        else if (words[0] == "frames" && numbered)
            for (int i = 0; i < number && !Application.quitting; i++)
                Engine.Frame();
        else if (words[0] == "gizmos" && words.Length <= 2)
            Gizmos(words.Length == 2 ? words[1] : null);
        else
            return false;
        return true;
    }

    static void Tap(string objectName, string method)
    {
        GameObject target = GameObject.Find(objectName) ?? GameObject.Find(objectName + "(Clone)");
        if (target != null)
            foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
                if (b.GetType().GetMethod(method, Type.EmptyTypes) != null)
                {
                    Engine.Call(b, method);
                    return;
                }
        Console.WriteLine("nothing to tap: " + objectName + " " + method);
    }

    static void Gizmos(string selected)
    {
        foreach (MonoBehaviour b in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
            Engine.Call(b, "OnDrawGizmos");
        GameObject target = GameObject.Find(selected ?? "");
        if (target != null)
            foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
                Engine.Call(b, "OnDrawGizmosSelected");
    }

    static void Show()
    {
        Debug.Flush();
        var panels = new List<string>();
        GameObject canvas = GameObject.Find("Canvas");
        for (int i = 0; canvas != null && i < canvas.transform.childCount; i++)
            if (canvas.transform.GetChild(i).gameObject.activeSelf)
                panels.Add(canvas.transform.GetChild(i).name);
        Console.WriteLine("== Canvas: " + string.Join(", ", panels));
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
            Console.WriteLine("== " + text.name + ": " + text.text);
    }
}
