// Starts the game from one of the host's scenes, as the host does, and plays commands into it.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (StaticVars, Time, PlayerPrefs, Input): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Session
{
    public readonly StringWriter Output = new StringWriter();
    readonly Commands commands;

    /// <summary>
    /// Clears the engine and the scripts' shared values; the saved values are set before the
    /// scene starts.
    /// </summary>
    public Session(int scene, params (string key, object value)[] prefs)
    {
        commands = new Commands(Output);
        StaticVars.health = 2;
        StaticVars.magnetDuration = 0;
        StaticVars.multiplierDuration = 0;
        StaticVars.playPoints = 0;
        StaticVars.difficulty = 0;
        StaticVars.stage = 0;
        foreach ((string key, object value) in prefs)
            if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetInt(key, (int)value);
        Application.LoadLevel(scene);
    }

    public void Do(params string[] lines)
    {
        foreach (string line in lines)
            commands.Run(line);
    }

    public void Wait(int frames)
    {
        commands.Wait(frames);
    }

    /// <summary>
    /// The newest live object of that name, or null.
    /// </summary>
    public static GameObject Find(string name)
    {
        return Engine.Objects.LastOrDefault(o => o.name == name);
    }

    /// <summary>
    /// The name of the sprite the object shows, or null when it shows none.
    /// </summary>
    public static string Shown(GameObject o)
    {
        Sprite sprite = o.GetComponent<SpriteRenderer>().sprite;
        return sprite == null ? null : sprite.name;
    }
}
