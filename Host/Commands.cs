// Reads the host's typed commands and plays them into the engine stand-in: frames, touches, keys,
// saved values, and what the screen shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Commands
{
    /// <summary>
    /// Every reply goes here, including the scene-load lines that the constructor's builder writes
    /// and the URLs that Wait prints.
    /// </summary>
    readonly TextWriter output;

    /// <summary>
    /// Clears the engine and hands it the scenes; Application.LoadLevel(n) then starts scene n.
    /// </summary>
    public Commands(TextWriter output)
    {
        this.output = output;
        // Reset also puts the screen back to 1920 by 1080, so any other screen size has to be set
        // after this constructor runs, not before.
        Engine.Reset(n =>
        {
            string name = Scenes.Build(n);
            output.WriteLine("load scene " + n + " " + name);
            return name;
        });
    }

    public void Run(string line)
    {
        // Only the first space splits, so the argument keeps its own spaces: "tap Play Trigger"
        // gives the command "tap" and the name "Play Trigger". A blank line trims to "" and does
        // nothing.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        // Only a FormatException becomes a message, as when wait is given text or nothing. Any
        // other exception, such as an OverflowException from a number too large for an int,
        // reaches the caller.
        try
        {
            switch (words[0])
            {
                case "": break;
                case "wait": Wait(int.Parse(arg)); break;
                case "tap": Tap(arg); break;
                case "drag": Drag(arg); break;
                case "key": Key(arg); break;
                case "set": Set(arg); break;
                case "prefs": Prefs(); break;
                case "destroy": Destroy(arg); break;
                case "spawn": Spawn(arg); break;
                case "show": Show(); break;
                default: output.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (FormatException)
        {
            output.WriteLine("not a number in: " + line);
        }
    }

    public void Wait(int frames)
    {
        // Each frame's URLs are printed and then cleared before the next frame, so each opening is
        // shown once, after the frame it happened in.
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
            foreach (string url in Engine.OpenedUrls)
                output.WriteLine("open url " + url);
            Engine.OpenedUrls.Clear();
        }
    }

    void Tap(string name)
    {
        Vector2? centre = Centre(name);
        if (centre == null) return;
        // A fed touch lasts only for the next frame, so the press and the release each need a
        // frame of their own: a tap takes two frames.
        Engine.Touch(centre.Value, TouchPhase.Began);
        Wait(1);
        Engine.Touch(centre.Value, TouchPhase.Ended);
        Wait(1);
    }

    void Drag(string arg)
    {
        // The last space divides, so the name may hold spaces: "drag Music Volume Trigger 0.5" on
        // a 1920-wide screen moves to x 960.
        int space = arg.LastIndexOf(' ');
        if (space < 0)
        {
            output.WriteLine("drag takes a name and a place from 0 to 1");
            return;
        }
        // The place is parsed before the name is looked up, so a bad number is reported even when
        // the name is unknown. Only x moves; y stays at the trigger's centre.
        float x = float.Parse(arg.Substring(space + 1), CultureInfo.InvariantCulture) * Screen.width;
        Vector2? centre = Centre(arg.Substring(0, space));
        if (centre == null) return;
        Engine.Touch(centre.Value, TouchPhase.Began);
        Wait(1);
        Engine.Touch(new Vector2(x, centre.Value.y), TouchPhase.Moved);
        Wait(1);
        Engine.Touch(new Vector2(x, centre.Value.y), TouchPhase.Ended);
        Wait(1);
    }

    /// <summary>
    /// The screen point at the centre of the newest live trigger named name, or whose button is.
    /// </summary>
    Vector2? Centre(string name)
    {
        // Objects lists in the order of making, so LastOrDefault picks the newest match. Several
        // menus share a trigger name such as Home Trigger, and inactive ones are skipped.
        ControlsScript trigger = Engine.Objects.Where(o => o.activeInHierarchy)
            .Select(o => o.GetComponent<ControlsScript>())
            .LastOrDefault(t => t != null && (t.name == name || t.character.name == name));
        if (trigger == null)
        {
            output.WriteLine("no button named " + name);
            return null;
        }
        // The trigger's position is a fraction of the screen. With a zero-sized inset at the
        // origin, a trigger at (0.25, 0.45) on 1920 by 1080 gives the point (480, 486).
        Rect inset = trigger.guiTexture.pixelInset;
        return new Vector2(trigger.transform.position.x * Screen.width + inset.x + inset.width / 2,
            trigger.transform.position.y * Screen.height + inset.y + inset.height / 2);
    }

    void Key(string key)
    {
        if (key != "escape")
        {
            output.WriteLine("no key named " + key);
            return;
        }
        Engine.Key(KeyCode.Escape);
        Wait(1);
    }

    /// <summary>
    /// Sets the StaticVars field of that name, as the player's own script would; else saves the
    /// value as the type the key has, and a new key with a point is a float.
    /// </summary>
    void Set(string arg)
    {
        int space = arg.LastIndexOf(' ');
        if (space < 0)
        {
            output.WriteLine("set takes a key and a value");
            return;
        }
        string key = arg.Substring(0, space);
        string value = arg.Substring(space + 1);
        // Type.GetField finds only public fields by that name. An int field takes an int;
        // otherwise the value is parsed as a float in the invariant culture.
        FieldInfo field = typeof(StaticVars).GetField(key);
        if (field != null)
            field.SetValue(null, field.FieldType == typeof(int) ? int.Parse(value) : (object)float.Parse(value, CultureInfo.InvariantCulture));
        else if (Engine.Prefs.TryGetValue(key, out object old) ? old is float : value.Contains('.'))
            PlayerPrefs.SetFloat(key, float.Parse(value, CultureInfo.InvariantCulture));
        else
            PlayerPrefs.SetInt(key, int.Parse(value));
    }

    void Prefs()
    {
        // Ints and floats both pass through Convert.ToSingle and Number, so they print alike: 3
        // shows as "3" and one third as "0.33".
        foreach (var pref in Engine.Prefs)
            output.WriteLine(pref.Key + " " + Number(Convert.ToSingle(pref.Value)));
    }

    /// <summary>
    /// Removes the object, as deleting it from the editor's hierarchy does.
    /// </summary>
    void Destroy(string name)
    {
        GameObject found = Engine.Objects.LastOrDefault(o => o.name == name);
        if (found == null) output.WriteLine("no object named " + name);
        else UnityEngine.Object.Destroy(found);
    }

    /// <summary>
    /// Copies the scene's prefab of that name to world (x, y), as dragging it into the playing
    /// scene does.
    /// </summary>
    void Spawn(string arg)
    {
        string[] words = arg.Split(' ');
        if (words.Length < 3)
        {
            output.WriteLine("spawn takes a name and X Y");
            return;
        }
        // All but the last two words form the name: "spawn Obstacle 1 4 0" spawns "Obstacle 1" at
        // (4, 0).
        string name = string.Join(" ", words.Take(words.Length - 2));
        float x = float.Parse(words[words.Length - 2], CultureInfo.InvariantCulture);
        float y = float.Parse(words[words.Length - 1], CultureInfo.InvariantCulture);
        // Only the current scene's prefabs can be found, since each scene build clears Prefabs
        // first.
        GameObject prefab = Scenes.Prefabs.LastOrDefault(p => p.name == name);
        if (prefab == null) output.WriteLine("no prefab named " + name);
        else UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
    }

    void Show()
    {
        // Show prints a header line first, then up to three lines for each active object: its
        // sprite, its plain renderer's texture offset, and its sound.
        Transform camera = Camera.main.transform;
        output.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time scale " + Number(Time.timeScale)
            + ", camera " + Number(camera.position.x) + " " + Number(camera.position.y));
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            SpriteRenderer r = o.GetComponent<SpriteRenderer>();
            if (r != null && r.sprite != null)
                output.WriteLine("  " + o.name + ": " + r.sprite.name + " at " + Number(o.transform.position.x) + " "
                    + Number(o.transform.position.y) + ", alpha " + Number(r.color.a) + Scale(o.transform.localScale) + Colour(r.color));
            Renderer plain = o.GetComponent<Renderer>();
            // A SpriteRenderer is also a Renderer; it is left out here because the sprite line
            // above already covers it.
            if (plain != null && !(plain is SpriteRenderer))
                output.WriteLine("  " + o.name + ": texture offset " + Number(plain.material.mainTextureOffset.x) + " "
                    + Number(plain.material.mainTextureOffset.y));
            AudioSource a = o.GetComponent<AudioSource>();
            if (a != null)
                output.WriteLine("  " + o.name + ": sound " + (a.clip == null ? "none" : a.clip.name) + ", volume "
                    + Number(a.volume) + (a.isPlaying ? ", playing" : ""));
        }
    }

    static string Scale(Vector3 scale)
    {
        string shown = Number(scale.x) + " " + Number(scale.y);
        // The comparison uses the rounded text, so a scale of 1.004 by 1 shows as "1 1" and is
        // left out.
        return shown == "1 1" ? "" : ", scale " + shown;
    }

    static string Colour(Color c)
    {
        string shown = Number(c.r) + " " + Number(c.g) + " " + Number(c.b);
        // Only red, green and blue are compared, because alpha has its own field on the sprite
        // line. White at two decimals is left out.
        return shown == "1 1 1" ? "" : ", colour " + shown;
    }

    static string Number(float f)
    {
        // Numbers show at most two decimals and no trailing zeros, with a point whatever the
        // machine's culture: 2 shows "2", 0.5 shows "0.5" and one third "0.33".
        return f.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
