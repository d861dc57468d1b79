// A run, from the host's scene 2 "Scene1". The player's own script is not in these sources: where
// it would act, a test does only what it would have done, and says so.
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
    /// <summary>
    /// Clone names that the spawning test counts once the player is gone; an object whose name is
    /// not listed here is not counted.
    /// </summary>
    static readonly string[] spawned = { "Obstacle 1(Clone)", "Obstacle 2(Clone)", "Obstacle 3(Clone)", "Obstacle 4(Clone)",
        "Point(Clone)", "Enemy(Clone)", "Ball(Clone)", "Magnet(Clone)", "Multiplier(Clone)" };

    /// <summary>
    /// Starts scene 2 with the given saved values. The difficulty must be written after the Session
    /// is built, because its constructor resets StaticVars.difficulty to 0.
    /// </summary>
    static Session Run(int difficulty, params (string key, object value)[] prefs)
    {
        Session game = new Session(2, prefs);
        StaticVars.difficulty = difficulty;
        return game;
    }

    /// <summary>
    /// The camera's x serves the tests both as the run's distance and as the reference for
    /// positions ahead of the player.
    /// </summary>
    static float CameraX
    {
        get { return Camera.main.transform.position.x; }
    }

    /// <summary>
    /// The player's script would end the run when the player dies; here the player is removed.
    /// </summary>
    static void EndRun(Session game)
    {
        // Removing the player is what the other scripts react to. The tests below show the result:
        // the camera stops, time drops to half speed and the finish panel appears.
        game.Do("destroy Player");
    }

    [Fact]
    public void TheCameraStartsAtTheLevelsSpeedAndSpeedsUpToItsCap()
    {
        // After one frame the camera's x equals one frame's step, so these are the starting steps
        // per difficulty. For example, difficulty 2 gives 0.05.
        float[] speeds = { 0.04f, 0.045f, 0.05f, 0.06f };
        for (int difficulty = 0; difficulty < 4; difficulty++)
        {
            Session game = Run(difficulty);
            game.Wait(1);
            Assert.Equal(speeds[difficulty], CameraX, 4);
        }
        // After 600 frames on the hardest level, the per-frame step no longer grows. The
        // difference across one more frame is that cap, 0.115.
        Session hard = Run(3);
        hard.Wait(600);
        float x = CameraX;
        hard.Wait(1);
        Assert.Equal(0.115f, CameraX - x, 4);
    }

    [Fact]
    public void PauseStopsTimeAndASecondTapBringsItBack()
    {
        Session game = Run(0);
        // The ten frames let the scene start before the tap, and the frame after it lets the pause
        // take effect.
        game.Do("wait 10", "tap Pause Trigger", "wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Session.Find("Pause Shader(Clone)") != null);
        Assert.True(Session.Find("Pause Menu(Clone)") != null);
        float x = CameraX;
        // Thirty frames at time scale 0 must leave the camera exactly where it was.
        game.Wait(30);
        Assert.Equal(x, CameraX);

        // A second tap on the same trigger resumes the run. Time scale returns to 1 and the camera
        // moves on from where it stopped.
        game.Do("tap Pause Trigger", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(CameraX > x);
    }

    [Fact]
    public void WithoutThePlayerTheCameraStopsAndTheFinishPanelComesOnce()
    {
        Session game = Run(0);
        game.Wait(100);
        EndRun(game);
        // Sixty frames after the player is removed, time must be at half speed. A further 60
        // frames must neither move the camera nor add a second panel.
        game.Wait(60);
        Assert.Equal(0.5f, Time.timeScale);
        float x = CameraX;
        game.Wait(60);
        Assert.Equal(x, CameraX);
        // Single fails on zero panels as well as on two or more.
        Assert.Single(Engine.Objects, o => o.name == "Finish(Clone)");
    }

    [Fact]
    public void OnlyTheLevelsSpawnerIsLeft()
    {
        // There is one spawner component per difficulty, in difficulty order. After one frame only
        // the entry at the difficulty's index may remain. For example, difficulty 1 leaves only
        // SpawnScript2.
        string[] spawners = { "SpawnScript", "SpawnScript2", "SpawnScript3", "SpawnScript4" };
        for (int difficulty = 0; difficulty < 4; difficulty++)
        {
            Session game = Run(difficulty);
            game.Wait(1);
            GameObject spawner = Session.Find("Spawner");
            // Where keeps the names still found on the Spawner, and the result must be exactly
            // that one name.
            Assert.Equal(new[] { spawners[difficulty] }, spawners.Where(s => spawner.GetComponent(s) != null));
        }
    }

    [Fact]
    public void ObstaclesPointsAndEnemiesAppearAheadUntilThePlayerIsGone()
    {
        Session game = Run(3);
        game.Wait(1);
        // On the first frame no obstacle exists yet. Ten frames later exactly one does, 8 to 10
        // units ahead of the camera.
        GameObject obstacle = Session.Find("Obstacle 1(Clone)") ?? Session.Find("Obstacle 2(Clone)") ?? Session.Find("Obstacle 3(Clone)") ?? Session.Find("Obstacle 4(Clone)");
        Assert.True(obstacle == null);
        game.Wait(10);
        obstacle = Engine.Objects.Single(o => o.name.StartsWith("Obstacle"));
        Assert.InRange(obstacle.transform.position.x - CameraX, 8, 10);
        game.Wait(1200);
        Assert.Contains(Engine.Objects, o => o.name == "Point(Clone)");
        Assert.Contains(Engine.Objects, o => o.name == "Enemy(Clone)");

        // The spawned objects are counted one frame after the player is removed and again 600
        // frames later, and the two counts must match.
        EndRun(game);
        game.Wait(1);
        int count = Engine.Objects.Count(o => spawned.Contains(o.name));
        game.Wait(600);
        Assert.Equal(count, Engine.Objects.Count(o => spawned.Contains(o.name)));
    }

    [Fact]
    public void AnEnemyIsThrownUpDriftsLeftAndSpinsUntilTheRunSlows()
    {
        Session game = Run(0);
        GameObject prefab = Session.Find("Spawner").GetComponent<SpawnScript>().enemy;
        // The enemy prefab is instantiated directly, 5 units ahead of the camera at y -4.5, so the
        // test does not depend on the spawner's timing.
        GameObject enemy = (GameObject)Object.Instantiate(prefab, new Vector3(CameraX + 5, -4.5f, 0), Quaternion.identity);
        game.Wait(2);
        Rigidbody2D body = enemy.GetComponent<Rigidbody2D>();
        Assert.InRange(body.velocity.y, 9, 13);
        Assert.InRange(body.velocity.x, -3, -1);
        Assert.NotEqual(0, enemy.transform.eulerAngles.z);

        // With time at half speed, as after a run ends, a new enemy must be falling and unrotated
        // after two frames.
        Time.timeScale = 0.5f;
        enemy = (GameObject)Object.Instantiate(prefab, new Vector3(CameraX + 5, -4.5f, 0), Quaternion.identity);
        game.Wait(2);
        Assert.True(enemy.GetComponent<Rigidbody2D>().velocity.y < 0);
        Assert.Equal(0, enemy.transform.eulerAngles.z);
    }

    [Fact]
    public void APointNearThePlayerIsPulledOnlyWhileTheMagnetLasts()
    {
        Session game = Run(0, ("magnet", 3.5f));
        game.Wait(1);
        GameObject prefab = Session.Find("Spawner").GetComponent<SpawnScript>().point;
        Vector3 player = Session.Find("Player").transform.position;
        // The point is placed 1.5 right of and 0.5 above the player, which is within the 3.5
        // radius that the saved magnet value gives its collider.
        GameObject point = (GameObject)Object.Instantiate(prefab, player + new Vector3(1.5f, 0.5f, 0), Quaternion.identity);
        game.Wait(3);
        Assert.Equal(3.5f, point.GetComponent<CircleCollider2D>().radius);
        // The Session resets magnetDuration to 0, and with no magnet running the point has no
        // horizontal velocity.
        Assert.Equal(0, point.GetComponent<Rigidbody2D>().velocity.x);

        // The player's script would start the magnet on picking one up.
        StaticVars.magnetDuration = 5;
        game.Wait(1);
        Vector2 velocity = point.GetComponent<Rigidbody2D>().velocity;
        // With the magnet running, the point moves left at 6 and downward, toward the player below
        // and to the left of it.
        Assert.Equal(-6, velocity.x);
        Assert.True(velocity.y < 0);
    }

    [Fact]
    public void HealthRegeneratesToTheMaximumAndTheFillFollows()
    {
        Session game = Run(0, ("maxHealth", 4), ("healthRegeneration", 1.6f));
        game.Wait(1);
        StaticVars.health = 2;
        // One frame after health is set to 2 it reads 2.01. The fill's x scale is health over
        // maxHealth: 2.01 / 4 = 0.5025.
        game.Wait(1);
        Assert.Equal(2.01f, StaticVars.health, 4);
        Assert.Equal(2.01f / 4, Session.Find("Health Fill").transform.localScale.x, 4);
        // 250 more frames at that rate would add far more than 2, so health must be held at the
        // maximum of 4, allowing at most 0.01 over.
        game.Wait(250);
        Assert.InRange(StaticVars.health, 4, 4.01f);
        Assert.Equal(StaticVars.health / 4, Session.Find("Health Fill").transform.localScale.x, 4);
    }

    [Fact]
    public void AnObstacleTouchingThePlayerEndsItsHealth()
    {
        Session game = Run(0, ("maxHealth", 2), ("healthRegeneration", 1.5f));
        game.Wait(1);
        GameObject prefab = Session.Find("Spawner").GetComponent<SpawnScript>().obj[0];
        // The first obstacle prefab is made at the player's position. Health must reach 0 within
        // one frame and stay there for 60 frames despite regeneration, with the fill at 0.
        Object.Instantiate(prefab, Session.Find("Player").transform.position, Quaternion.identity);
        game.Wait(1);
        Assert.Equal(0, StaticVars.health);
        game.Wait(60);
        Assert.Equal(0, StaticVars.health);
        Assert.Equal(0, Session.Find("Health Fill").transform.localScale.x);
    }

    [Fact]
    public void TheFallZonePutsThePlayerBackAtTheTop()
    {
        Session game = Run(0);
        Transform player = Session.Find("Player").transform;
        // The player's script would have moved it along.
        player.position = new Vector3(3, 0, 0);
        int frames = 0;
        // The post-increment caps the loop at 120 waits, so a missing reset fails the asserts
        // below instead of hanging.
        while (player.position.y != 5.5f && frames++ < 120)
            game.Wait(1);
        Assert.Equal(0, player.position.x);
        Assert.Equal(5.5f, player.position.y);
    }

    [Fact]
    public void TheVolumeKnobsSaveWhereTheyAreDragged()
    {
        Session game = Run(0, ("musicVolume", 0.5f), ("sfxVolume", 0.8f), ("blood", 0.4f));
        game.Do("wait 30", "tap Pause Trigger", "wait 2");
        // Opening the pause menu places the music knob 0.4 right of the camera for a saved 0.5,
        // and leaves both saved volumes unchanged.
        Assert.Equal(0.4f, Session.Find("Music Knob").transform.position.x - CameraX, 3);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("musicVolume"), 3);
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("sfxVolume"), 3);

        game.Do("drag Music Volume Trigger 0.6", "wait 1");
        // The expected value evaluates to (1.7778 + 2.55) / 5.9, about 0.734. The drags to 1 and 0
        // must save exactly 1 and 0.
        Assert.Equal((0.1f * 10 * 16 / 9 + 2.55f) / 5.9f, PlayerPrefs.GetFloat("musicVolume"), 3);
        game.Do("drag Music Volume Trigger 1", "wait 1");
        Assert.Equal(1, PlayerPrefs.GetFloat("musicVolume"), 3);
        game.Do("drag Blood Volume Trigger 0", "wait 1");
        Assert.Equal(0, PlayerPrefs.GetFloat("blood"), 3);
    }

    [Fact]
    public void RestartAndHomeLeaveThePauseMenu()
    {
        Session game = Run(0);
        // Ten frames let the run start, and twenty let the menu come in before its buttons are
        // tapped. Restart reloads scene 2 without the menu, and Home2 loads scene 1.
        game.Do("wait 10", "tap Pause Trigger", "wait 20", "tap Restart Trigger", "wait 1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Session.Find("Pause Menu(Clone)") == null);

        game = Run(0);
        game.Do("wait 10", "tap Pause Trigger", "wait 20", "tap Home2 Trigger", "wait 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void AfterResumeTheMenuSlidesOutAndTheOverlayFades()
    {
        Session game = Run(0);
        game.Do("wait 10", "tap Pause Trigger", "wait 20");
        GameObject menu = Session.Find("Pause Menu(Clone)");
        GameObject shader = Session.Find("Pause Shader(Clone)");
        float y = Session.Find("Resume").transform.position.y;
        Assert.True(shader.GetComponent<SpriteRenderer>().color.a >= 1);

        // Resume restores time at once, and the overlay's alpha falls below 0.9 within two frames.
        game.Do("tap Resume Trigger", "wait 2");
        Assert.Equal(1, Time.timeScale);
        Assert.InRange(shader.GetComponent<SpriteRenderer>().color.a, 0, 0.9f);
        game.Wait(8);
        Assert.True(Session.Find("Resume").transform.position.y < y);
        game.Wait(40);
        // After 50 frames both objects are destroyed, and Unity's overloaded comparison makes a
        // destroyed object's reference equal null.
        Assert.True(menu == null);
        Assert.True(shader == null);
    }

    [Fact]
    public void PointsCarryIntoTheTensDigit()
    {
        Session game = Run(0);
        game.Wait(1);
        // The player's script would add points as they are picked up.
        StaticVars.playPoints = 12;
        game.Wait(1);
        Assert.Equal(2, StaticVars.playPoints);
        Assert.Equal("digit 2", Session.Shown(Session.Find("Points 1")));
        Assert.Equal("digit 1", Session.Shown(Session.Find("Points 2")));
        Assert.Null(Session.Shown(Session.Find("Points 3")));
    }

    [Fact]
    public void TheClockCountsOnlyAtFullSpeed()
    {
        Session game = Run(0);
        game.Wait(3614);
        Assert.Equal("digit 0", Session.Shown(Session.Find("Clock 2")));
        Assert.Equal("digit 1", Session.Shown(Session.Find("Clock 3")));
        // The camera takes 42 frames to stop, so time is halved just short of 61 s; the frames
        // after that, while the panel rises, don't count.
        EndRun(game);
        // By 160 frames the finish panel shows the result digits, and the count must be the same
        // one the clock showed before the slowdown.
        game.Wait(160);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal("result 0", Session.Shown(Session.Find("Clock 1")));
        Assert.Equal("result 1", Session.Shown(Session.Find("Clock 3")));
    }

    [Fact]
    public void TheEndOfARunAddsTheScoreOnceAndSavesOnlyBeatenRecords()
    {
        Session game = Run(0, ("totalPoints", 100), ("easyHS", 20), ("easyBT", 9999));
        // Thirty-four points are added one per frame on top of the saved total of 100.
        for (int i = 0; i < 34; i++)
        {
            // The player's script would add each point picked up.
            StaticVars.playPoints++;
            game.Wait(1);
        }
        Transform panel = Session.Find("Score Panel").transform;
        EndRun(game);
        float top = 0;
        // The highest y the panel reaches over 130 frames is tracked. It must rise above 7 and
        // then settle at 3.8.
        for (int i = 0; i < 130; i++)
        {
            game.Wait(1);
            top = System.Math.Max(top, panel.position.y);
        }
        Assert.True(top > 7);
        Assert.Equal(3.8f, panel.position.y);
        // The total becomes 100 + 34 = 134. The high score 34 beats 20 and is saved. The best time
        // 9999 is kept, so only the high score banner appears.
        Assert.Equal(134, PlayerPrefs.GetInt("totalPoints"));
        Assert.Equal(34, PlayerPrefs.GetInt("easyHS"));
        Assert.Equal(9999, PlayerPrefs.GetInt("easyBT"));
        Assert.True(Session.Find("New High Score(Clone)") != null);
        Assert.True(Session.Find("New Best Time(Clone)") == null);
        game.Wait(60);
        // Sixty more frames leave the total at 134, so the score is added only once.
        Assert.Equal(134, PlayerPrefs.GetInt("totalPoints"));
    }

    [Fact]
    public void FinishButtonsReplayTheLevelOrGoHome()
    {
        // Each tuple is (starting scene, button, scene expected to load). Replay from scene 3
        // loading 3 shows that it reloads the current scene.
        foreach ((int scene, string button, int loaded) in new[] { (2, "Replay", 2), (3, "Replay", 3), (2, "Main Menu", 1) })
        {
            Session game = new Session(scene);
            game.Wait(10);
            EndRun(game);
            game.Wait(90);
            // playPoints is set just before the tap, so the assert shows the button itself resets
            // it to 0.
            StaticVars.playPoints = 7;
            game.Do("tap " + button + " Trigger", "wait 1");
            // The last line that starts with "load" is the one written by the tap.
            Assert.Contains("load scene " + loaded, game.Output.ToString().Split('\n').Last(l => l.StartsWith("load")));
            Assert.Equal(0, StaticVars.playPoints);
        }
    }
}
