/*
 * Base for the test classes. Its static constructor sends all console output into one shared
 * writer and saved values to a temporary file. Start and Send each clear that writer, run a scene
 * or a command script, and return only what was printed. Start first wipes saved values, the gun
 * flags and the tilt. All of this state is shared, so parallel test runs are turned off.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the start's scenes and commands, and reads what it printed.
public abstract class Game
{
    static readonly StringWriter output = new StringWriter();

    static Game()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Console.SetOut(output);
    }

    // A fresh scene from the start, with no saved values.
    protected static string Start(int scene)
    {
        output.GetStringBuilder().Clear();
        PlayerPrefs.DeleteAll();
        GameRecord.GunActive = GameRecord.ShotGunActive = false;
        Input.acceleration = Vector3.zero;
        Program.Start(scene);
        return output.ToString();
    }

    protected static string Send(string commands)
    {
        output.GetStringBuilder().Clear();
        Program.Run(new StringReader(commands));
        return output.ToString();
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static Transform Player { get { return Find("Player").transform; } }

    protected static void Place(string name, float x, float z)
    {
        Find(name).transform.position = new Vector3(x, 0, z);
    }
}
