// The game's four scenes, built as the scene files would hold them: each object wired the way the
// scripts read it. Art and sounds are named blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The names are indexed by scene number. Build returns names[n], so an n above 3 builds a run
    /// and then throws here.
    /// </summary>
    static readonly string[] names = { "Boot", "Home", "Scene1", "Tutorial" };

    /// <summary>
    /// The prefabs the scene being played holds, as its assets would.
    /// </summary>
    public static readonly List<GameObject> Prefabs = new List<GameObject>();

    /// <summary>
    /// Builds scene n and returns its name.
    /// </summary>
    public static string Build(int n)
    {
        // The list is cleared so that Spawn and Prefabs hold only this scene's prefabs.
        Prefabs.Clear();
        GameObject camera = Make("Main Camera", 0, 0);
        // Camera.main looks for this tag together with a Camera component, so both are needed. The
        // camera's position is the screen's centre.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        if (n == 0) Boot();
        if (n == 1) Home();
        if (n >= 2) Run(camera, n == 3);
        return names[n];
    }

    static void Boot()
    {
        GameObject music = Make("Music", 0, 0);
        music.AddComponent<AudioSource>();
        // The clip lengths, 150 and 180 seconds, decide how long AudioSource.isPlaying stays true
        // after Play.
        music.AddComponent<SoundsScript>().song = new[] { new AudioClip { name = "song 1", length = 150 }, new AudioClip { name = "song 2", length = 180 } };
        music.AddComponent<StaticVars>();
    }

    static void Home()
    {
        GameObject particles = Make("Particles", 0, 0);
        particles.AddComponent<ParticleSystem>();
        HomeScript home = Make("Home", 0, 0).AddComponent<HomeScript>();
        home.bubbles = new[] { Bubble("Fake Bubble"), Bubble("Big Bubble") };
        GameObject play = Sprite("Play", "play", 0, -2.1f);
        GameObject upgrades = Sprite("Upgrades", "upgrades", -6.5f, -3.9f);
        GameObject costumes = Sprite("Costumes", "costumes", 3.1f, -3.9f);
        // The order is 0 play, 1 upgrades, 2 costumes, 3 the particles object, then six
        // sprite-less digit slots at x -1.0 to 1.0 in steps of 0.4.
        home.buttons = new[] { play, upgrades, costumes, particles }
            .Concat(Enumerable.Range(1, 6).Select(i => Sprite("Total " + i, null, i * 0.4f - 1.4f, 2.5f))).ToArray();
        home.sprs = Art("digit", 10);
        GameObject costumeList = Prefab(Costumes());
        GameObject pieces = Prefab(CostumePieces());
        // The two costume menus point at each other. Instantiate redirects only references into
        // the copied hierarchy, so a copy of one keeps pointing at the other prefab, not at a copy
        // of it.
        costumeList.GetComponent<CostumeScript>().menu = pieces;
        pieces.GetComponent<CostumeScript>().menu = costumeList;
        // The menus come in button order: play, upgrades, costumes. The piece screen is reached
        // only through the costume list's menu field.
        home.menus = new[] { Prefab(PlayMenu()), Prefab(Upgrades()), costumeList };
        // These triggers are scene roots, not children of their buttons, so hiding a button leaves
        // its trigger active.
        Trigger("Play Trigger", play, 0.27f, 0.20f);
        Trigger("Upgrades Trigger", upgrades, 0, 0);
        Trigger("Costumes Trigger", costumes, 0.55f, 0);
        Trigger("Twitter Trigger", Sprite("Twitter", "twitter", -7.6f, -2.1f), 0, 0.19f);
    }

    static GameObject Bubble(string name)
    {
        GameObject bubble = Sprite(name, name.ToLower(), 0, 0);
        bubble.AddComponent<FakeBubbleScript>();
        bubble.AddComponent<Rigidbody2D>().gravityScale = 0;
        // As a prefab it is taken out of the live objects, and it runs no script until it is
        // copied.
        return Prefab(bubble);
    }

    static GameObject PlayMenu()
    {
        GameObject menu = Make("Play", 0, 0);
        string[] levels = { "Easy", "Normal", "Hard", "Extra Hard" };
        // Slots: 0 back, 1-4 levels, 5-9 items, 10-25 score digits and 26-41 time digits, four of
        // each for every level.
        GameObject[] buttons = new GameObject[42];
        buttons[0] = Back(menu);
        for (int i = 0; i < 4; i++)
        {
            buttons[i + 1] = Sprite(levels[i], levels[i].ToLower(), GridX(i), -8.4f, menu.transform);
            Trigger(levels[i] + " Trigger", buttons[i + 1], i * 0.25f, 0.40f, menu.transform);
            for (int k = 0; k < 4; k++)
            {
                // The four digits sit 0.4 apart around their level's column, at offsets -0.6,
                // -0.2, 0.2 and 0.6.
                buttons[10 + i * 4 + k] = Sprite(levels[i] + " Score " + (k + 1), null, GridX(i) + k * 0.4f - 0.6f, -10.8f, menu.transform);
                buttons[26 + i * 4 + k] = Sprite(levels[i] + " Time " + (k + 1), null, GridX(i) + k * 0.4f - 0.6f, -11.6f, menu.transform);
            }
        }
        for (int i = 5; i < 10; i++)
            buttons[i] = Sprite("Play Item " + (i - 4), "play item", (i - 7) * 2, -5.4f, menu.transform);
        PlayScript script = menu.AddComponent<PlayScript>();
        script.buttons = buttons;
        script.sprs = Art("digit", 10);
        return menu;
    }

    static GameObject Upgrades()
    {
        GameObject menu = Make("Upgrades", 0, 0);
        string[] stats = { "Speed", "Jump", "Max Health", "Health Regeneration", "Magnet", "Multiplier" };
        // Slots: 0 back, 1-6 stats, 7-13 items, 14-19 icons, 20-31 two price digits for each stat,
        // and 32-37 buy buttons.
        GameObject[] buttons = new GameObject[38];
        buttons[0] = Back(menu);
        for (int i = 0; i < 6; i++)
        {
            buttons[i + 1] = GridButton(stats[i], "upgrade button", stats[i], i, menu);
            // The button's world position anchors its icon to the left, its buy button to the
            // right and its prices below.
            float x = buttons[i + 1].transform.position.x;
            float y = buttons[i + 1].transform.position.y;
            buttons[14 + i] = Sprite(stats[i] + " Icon", "upgrade 0", x - 0.8f, y, menu.transform);
            buttons[32 + i] = Sprite(stats[i] + " Buy", "buy", x + 0.8f, y, menu.transform);
            // The prices are children of the buy button, so hiding the buy button hides them too.
            buttons[20 + i * 2] = Sprite(stats[i] + " Price 1", "upgrade 6", x, y - 0.8f, buttons[32 + i].transform);
            buttons[21 + i * 2] = Sprite(stats[i] + " Price 2", "upgrade 5", x + 0.4f, y - 0.8f, buttons[32 + i].transform);
        }
        for (int i = 7; i < 14; i++)
            buttons[i] = Sprite("Upgrade Item " + (i - 6), "upgrade item", (i - 10) * 2, -5.4f, menu.transform);
        UpgradeScript script = menu.AddComponent<UpgradeScript>();
        script.buttons = buttons;
        script.sprs = Art("upgrade", 12);
        return menu;
    }

    /// <summary>
    /// The set list: back, the eight sets, and items.
    /// </summary>
    static GameObject Costumes()
    {
        GameObject menu = Make("Costumes", 0, 0);
        string[] sets = { "Red", "Green", "Blue", "Yellow", "Zombie", "Hazmat", "Devil", "Angel" };
        // Slots: 0 back, 1-8 sets in two rows of four, and 9-17 items at x -7.2 to 7.2 in steps of
        // 1.8.
        GameObject[] buttons = new GameObject[18];
        buttons[0] = Back(menu);
        for (int i = 0; i < 8; i++)
        {
            buttons[i + 1] = GridButton(sets[i], sets[i].ToLower(), sets[i], i, menu);
        }
        for (int i = 9; i < 18; i++)
            buttons[i] = Sprite("Costume Item " + (i - 8), "costume item", (i - 13) * 1.8f, -5.4f, menu.transform);
        CostumeScript script = menu.AddComponent<CostumeScript>();
        script.buttons = buttons;
        return menu;
    }

    /// <summary>
    /// The piece screen of the set chosen: back, the seven slots, and items. The slots' triggers
    /// take area-9 names.
    /// </summary>
    static GameObject CostumePieces()
    {
        GameObject menu = Make("Costume Peices", 0, 0);
        string[] slots = { "Head", "Left Arm", "Right Arm", "Body", "Eyes", "Left Leg", "Right Leg" };
        // The slot triggers reuse seven set names, so "Red Trigger" exists in both costume menus,
        // and a tap by name takes the newest active one.
        string[] triggers = { "Red", "Green", "Blue", "Yellow", "Zombie", "Hazmat", "Devil" };
        // Slots: 0 back, 1-7 slots, and 8-59 for fifty-two piece items.
        GameObject[] buttons = new GameObject[60];
        buttons[0] = Back(menu);
        for (int i = 0; i < 7; i++)
            buttons[i + 1] = GridButton(slots[i], "piece slot", triggers[i], i, menu);
        for (int i = 8; i < 60; i++)
            buttons[i] = Sprite("Piece Item " + i, "piece item", i % 10 - 5, -12 - i / 10 * 0.3f, menu.transform);
        CostumeScript script = menu.AddComponent<CostumeScript>();
        script.buttons = buttons;
        script.sprs = Art("costume", 91);
        return menu;
    }

    /// <summary>
    /// A run: scene 2, or scene 3 with the tutorial's end.
    /// </summary>
    static void Run(GameObject camera, bool tutorial)
    {
        // Objects parented to view move with the camera: the spawner and the whole heads-up
        // display.
        Transform view = camera.transform;
        GameObject player = Sprite("Player", "player", 0, 0);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        // The player gets gravity 1 and a circle of radius 0.5 by default; it is a live object,
        // not a prefab.
        player.AddComponent<CircleCollider2D>();
        // Its top is at y -7, and it is deep enough that a falling Player can't pass it in a frame.
        GameObject fall = Make("Fall Zone", 0, -507);
        fall.AddComponent<c>();
        // The box is centred on the object, so it spans x -50000 to 50000.
        fall.AddComponent<BoxCollider2D>().size = new Vector2(100000, 1000);
        GameObject particles = Make("Particles", 0, 0);
        particles.AddComponent<ParticleSystem>();

        // World x 9 is just past the right edge, which lies 8.89 from the centre on a 16:9 screen
        // with the camera's half height of 5.
        GameObject spawner = Make("Spawner", 9, 0, view);
        spawner.AddComponent<ScriptConverter>();
        GameObject point = Sprite("Point", "point", 0, 0);
        point.AddComponent<PointMagnetScript>();
        point.AddComponent<CircleCollider2D>();
        point.AddComponent<Rigidbody2D>().gravityScale = 0;
        GameObject enemy = Sprite("Enemy", "enemy", 0, 0);
        enemy.AddComponent<EnemyAIScript>();
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<CircleCollider2D>();
        // The prefabs are handed out by position: 0 point, 1 enemy, 2 magnet, 3 multiplier, 4
        // ball. The ball is built as an obstacle.
        GameObject[] pickups = { Prefab(point), Prefab(enemy), Pickup("Magnet"), Pickup("Multiplier"), Obstacle("Ball") };
        GameObject[] obstacles = Enumerable.Range(1, 4).Select(i => Obstacle("Obstacle " + i)).ToArray();
        foreach (Type type in new[] { typeof(SpawnScript), typeof(SpawnScript2), typeof(SpawnScript3), typeof(SpawnScript4) })
        {
            // The fields are bound at run time, so each of the four types must have fields of
            // these names. All four get the same prefabs.
            dynamic s = spawner.AddComponent(type);
            s.player = player;
            s.point = pickups[0];
            s.enemy = pickups[1];
            s.magnet = pickups[2];
            s.multiplier = pickups[3];
            s.ball = pickups[4];
            s.obj = obstacles;
        }

        GameObject panel = Sprite("Score Panel", "score panel", 0, 4.2f, view);
        TextScript text = panel.AddComponent<TextScript>();
        // Indexes 0-9 are digits, 10-19 result sprites, and 20 the colon.
        text.sprs = Art("digit", 10).Concat(Art("result", 10)).Append(new Sprite { name = "colon" }).ToArray();
        // Digit slots 0-3 are the clock, stepping left from x -2.6; slots 4-7 are the points,
        // stepping left from x 3.4; slot 8 is the colon at -3.2.
        text.digits = Enumerable.Range(0, 4).Select(i => Sprite("Clock " + (i + 1), null, -2.6f - i * 0.4f, 4.2f, panel.transform))
            .Concat(Enumerable.Range(0, 4).Select(i => Sprite("Points " + (i + 1), null, 3.4f - i * 0.4f, 4.2f, panel.transform)))
            .Append(Sprite("Colon", "colon", -3.2f, 4.2f, panel.transform)).ToArray();
        text.text = new[] { Sprite("Time Label", "time label", -4.4f, 4.2f, panel.transform), Sprite("Points Label", "points label", 1.8f, 4.2f, panel.transform) };
        text.ins = new[] { Prefab(Sprite("New High Score", "new high score", 0, 0)), Prefab(Sprite("New Best Time", "new best time", 0, 0)) };
        text.a = camera;

        HealthScript health = Sprite("Health Bar", "health bar", -6.5f, 4.4f, view).AddComponent<HealthScript>();
        // The fill is a child of the bar at the same spot, so it moves and hides with the bar.
        health.child = Sprite("Health Fill", "health fill", -6.5f, 4.4f, health.transform);
        health.player = player;
        GameObject background = Make("Background", 0, 0, view);
        // The background has a plain Renderer, not a sprite, so Show prints its texture offset.
        background.AddComponent<Renderer>();
        ScrollScript scroll = background.AddComponent<ScrollScript>();
        scroll.speed = 0.002f;
        scroll.player = player;
        // The clouds sit at (4, 2), (10, 1) and (16, 0) and are not parented to the camera.
        for (int i = 1; i <= 3; i++)
            Sprite("Cloud " + i, "cloud", i * 6 - 2, 3 - i).AddComponent<BackgroundScript>();

        // All three control sprites sit at world (0, -4). Only their triggers differ, at viewport
        // x 0, 0.21 and 0.79 along the bottom.
        Trigger("Left Trigger", Sprite("Left", "left", 0, -4, view), 0, 0);
        Trigger("Right Trigger", Sprite("Right", "right", 0, -4, view), 0.21f, 0);
        Trigger("Up Trigger", Sprite("Up", "up", 0, -4, view), 0.79f, 0);
        GameObject pause = Sprite("Pause", "pause", 7.5f, 3.9f, view);
        Trigger("Pause Trigger", pause, 0.80f, 0.78f);

        CameraScrolling scrolling = camera.AddComponent<CameraScrolling>();
        GameObject shader = Sprite("Pause Shader", "pause shader", 0, 0);
        shader.AddComponent<PauseShaderScript>();
        // The order is the finish, pause shader and pause menu prefabs, then the live particles
        // object, which is not a prefab.
        scrolling.ins = new[] { Prefab(Finish()), Prefab(shader), Prefab(PauseMenu()), particles };
        scrolling.spawner = spawner;
        scrolling.player = player;
        scrolling.pause = pause;
        if (tutorial) Make("Tutorial", 0, 0).AddComponent<d>().ins = new[] { player };
        DeathEffects();
    }

    /// <summary>
    /// The prefabs the player's own script spawns when the Player dies; that script is not in these
    /// sources, so nothing here points at them.
    /// </summary>
    static void DeathEffects()
    {
        GameObject explosion = Sprite("Explosion", "explosion 0", 0, 0);
        explosion.AddComponent<ExplosionsScript>().anim = Art("explosion", 2);
        Prefab(explosion);
        GameObject ring = Sprite("Ring", "ring", 0, 0);
        ring.AddComponent<Pop>();
        Prefab(ring);
        GameObject blood = Sprite("Blood", "blood", 0, 0);
        blood.AddComponent<Rigidbody2D>();
        blood.AddComponent<Pop>();
        Prefab(blood);
        Transform parts = Make("Body Parts", 0, 0).transform;
        Transform body = Part("Body", 0, 0, parts);
        Part("Mouth", 0, -0.05f, body);
        foreach (int side in new[] { -1, 1 })
        {
            string name = side < 0 ? "Left" : "Right";
            // Each pupil is a child of its eye at the same spot, and each lower limb is a child of
            // its upper one.
            Part(name + " Pupil", side * 0.1f, 0.15f, Part(name + " Eye", side * 0.1f, 0.15f, parts));
            Part(name + " Lower Arm", side * 0.3f, -0.3f, Part(name + " Upper Arm", side * 0.3f, 0, parts));
            Part(name + " Lower Leg", side * 0.15f, -0.65f, Part(name + " Upper Leg", side * 0.15f, -0.35f, parts));
        }
        // MarkPrefab recurses, so the whole body and all its children become one prefab.
        Prefab(parts.gameObject);
    }

    static Transform Part(string name, float x, float y, Transform parent)
    {
        GameObject part = Sprite(name, name.ToLower(), x, y, parent);
        part.AddComponent<DeathScript>();
        return part.transform;
    }

    static GameObject Pickup(string name)
    {
        GameObject pickup = Sprite(name, name.ToLower(), 0, 0);
        // A pickup has a circle collider but no body, so Physics never moves it.
        pickup.AddComponent<CircleCollider2D>();
        return Prefab(pickup);
    }

    static GameObject Obstacle(string name)
    {
        GameObject obstacle = Sprite(name, name.ToLower(), 0, 0);
        // Every obstacle, the ball included, is a 0.6 by 1.2 box.
        obstacle.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 1.2f);
        obstacle.AddComponent<PlayerKiller>();
        return Prefab(obstacle);
    }

    /// <summary>
    /// The end-of-run panel rises about 15.93 units from y 0, so its buttons and triggers sit that
    /// far below where they land.
    /// </summary>
    static GameObject Finish()
    {
        GameObject finish = Make("Finish", 0, 0);
        Sprite("Finish Panel", "finish panel", 0, -15.9f, finish.transform);
        // Replay lands at y 0.3 and main menu at -1.7 after a rise of 15.93.
        GameObject replay = Sprite("Replay", "replay", 0, 0.3f - 15.93f, finish.transform);
        GameObject mainMenu = Sprite("Main Menu", "main menu", 0, -1.7f - 15.93f, finish.transform);
        // Trigger positions are viewport fractions, so 0.45 - 15.93 is -15.48, far below the
        // screen. A rise of 15.93 with the panel brings it to 0.45, which is 486 pixels up on a
        // 1080-high screen.
        Trigger("Replay Trigger", replay, 0.25f, 0.45f - 15.93f, finish.transform);
        Trigger("Main Menu Trigger", mainMenu, 0.25f, 0.25f - 15.93f, finish.transform);
        finish.AddComponent<FinishScript>().buttons = new[] { replay, mainMenu };
        return finish;
    }

    /// <summary>
    /// Buttons 0-2 and the three sliders start 10 units below where they slide in to; each knob
    /// rides its slider.
    /// </summary>
    static GameObject PauseMenu()
    {
        GameObject menu = Make("Pause Menu", 0, 0);
        // Slots: 0-2 buttons, 6, 9 and 12 sliders, 8, 11 and 14 their knobs, and the other six
        // slots items.
        GameObject[] buttons = new GameObject[15];
        string[] names = { "Resume", "Restart", "Home2" };
        float[] triggerY = { 0.66f, 0.49f, 0.32f };
        for (int i = 0; i < 3; i++)
        {
            // The buttons start at y -7.6, -9.3 and -11.0, which is 10 below 2.4, 0.7 and -1.0.
            buttons[i] = Sprite(names[i], names[i].ToLower(), 0, 2.4f - i * 1.7f - 10, menu.transform);
            Trigger(names[i] + " Trigger", buttons[i], 0.25f, triggerY[i], menu.transform);
        }
        string[] sliders = { "Music", "Sfx", "Blood" };
        float[] sliderY = { 4.1f, -2.4f, -3.5f };
        float[] sliderTrigger = { 0.86f, 0.21f, 0.10f };
        for (int i = 0; i < 3; i++)
        {
            buttons[6 + i * 3] = Sprite(sliders[i] + " Slider", "slider", 0.4f, sliderY[i] - 10, menu.transform);
            buttons[8 + i * 3] = Sprite(sliders[i] + " Knob", "knob", 0.4f, sliderY[i] - 10, buttons[6 + i * 3].transform);
            // The volume trigger reports to the knob, yet it is a child of the menu, not of the
            // knob.
            Trigger(sliders[i] + " Volume Trigger", buttons[8 + i * 3], 0.3f, sliderTrigger[i], menu.transform);
        }
        foreach (int i in new[] { 3, 4, 5, 7, 10, 13 })
            buttons[i] = Sprite("Pause Item " + i, "pause item", -5, i - 8, menu.transform);
        menu.AddComponent<PauseButtonsScript>().buttons = buttons;
        return menu;
    }

    static GameObject Back(GameObject menu)
    {
        GameObject back = Sprite("Back", "back", 7.5f, -13.8f, menu.transform);
        Trigger("Home Trigger", back, 0.84f, 0.02f, menu.transform);
        return back;
    }

    /// <summary>
    /// Button i of a menu's grid of four columns and two rows, with its trigger as its child, so
    /// hiding the button hides its trigger.
    /// </summary>
    static GameObject GridButton(string name, string sprite, string trigger, int i, GameObject menu)
    {
        // The column comes from i % 4 and the row from i < 4. So i 5 lands in column 1 at x -2.22,
        // y -9.7, with its trigger at viewport (0.25, 0.40).
        GameObject button = Sprite(name, sprite, GridX(i % 4), i < 4 ? -6.7f : -9.7f, menu.transform);
        Trigger(trigger + " Trigger", button, i % 4 * 0.25f, i < 4 ? 0.70f : 0.40f, button.transform);
        return button;
    }

    /// <summary>
    /// The x of a world column under a quarter of the screen, for the menus' four-column grids.
    /// </summary>
    static float GridX(int column)
    {
        // Columns 0 to 3 give -0.375 to 0.375 of the screen's width from the centre. Times 10
        // units of height and a fixed 16:9 aspect, that is x -6.67, -2.22, 2.22 and 6.67, whatever
        // Screen's size.
        return (column * 0.25f - 0.375f) * 10 * 16 / 9f;
    }

    static GameObject Make(string name, float x, float y, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        // The parent is set before the position, so x and y are world coordinates, not offsets
        // from the parent.
        o.transform.parent = parent;
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static GameObject Sprite(string name, string sprite, float x, float y, Transform parent = null)
    {
        GameObject o = Make(name, x, y, parent);
        // A null sprite name leaves the renderer empty, as for the digit slots, and Show gives it
        // no line.
        o.AddComponent<SpriteRenderer>().sprite = sprite == null ? null : new Sprite { name = sprite };
        return o;
    }

    /// <summary>
    /// A touch area at viewport position (x, y) that reports touches to the button.
    /// </summary>
    static void Trigger(string name, GameObject button, float x, float y, Transform parent = null)
    {
        // The trigger's x and y are viewport fractions, not world units: GUITexture.HitTest scales
        // them by the screen size.
        GameObject trigger = Make(name, x, y, parent);
        trigger.AddComponent<GUITexture>();
        trigger.AddComponent<ControlsScript>().character = button;
    }

    static Sprite[] Art(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite { name = name + " " + i }).ToArray();
    }

    static GameObject Prefab(GameObject o)
    {
        // MarkPrefab takes the object and its children out of the live objects and scripts, so it
        // never updates. The list keeps it findable by Spawn.
        Engine.MarkPrefab(o);
        Prefabs.Add(o);
        return o;
    }
}
