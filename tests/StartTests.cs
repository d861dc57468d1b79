// The start of the game through the host's scenes: first launch, home screen, level select, the
// touch buttons and the tutorial's end.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstLaunchSavesTheDefaultsAndOpensTheTutorialWithMusic()
    {
        // For 28 frames the first launch stays in scene 0 with the defaults already saved. By
        // frame 31 it has loaded scene 3 and set firstTime to 1.
        Session game = new Session(0);
        game.Wait(28);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("maxHealth"));
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("musicVolume"));
        game.Wait(3);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("firstTime"));

        AudioSource music = Session.Find("Music").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.StartsWith("song ", music.clip.name);
        // A change to the saved music volume reaches the music source within one frame.
        PlayerPrefs.SetFloat("musicVolume", 0.3f);
        game.Wait(1);
        Assert.Equal(0.3f, music.volume);
    }

    [Fact]
    public void ANewSongStartsWhenOneEnds()
    {
        Session game = new Session(0, ("firstTime", 1));
        game.Wait(1);
        AudioSource music = Session.Find("Music").GetComponent<AudioSource>();
        // A one-second clip replaces the song. It must still be current after 59 frames, and a new
        // song must be playing after 61.
        music.clip = new AudioClip { name = "short song", length = 1 };
        music.Play();
        game.Wait(59);
        Assert.Equal("short song", music.clip.name);
        game.Wait(2);
        Assert.StartsWith("song ", music.clip.name);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void LaterLaunchesOpenTheHomeScreen()
    {
        Session game = new Session(0, ("firstTime", 1));
        game.Wait(31);
        Assert.Equal(1, Application.loadedLevel);
        // The command log records each scene load, and here it names scene 1 Home.
        Assert.Contains("load scene 1 Home", game.Output.ToString());
    }

    [Fact]
    public void HomeShowsTheTotalCentredWithoutLeadingZeros()
    {
        // There are six digit slots, and 1234 leaves the first two blank. The four digits are
        // centred at -0.6, -0.2, 0.2 and 0.6.
        Session game = new Session(1, ("totalPoints", 1234));
        game.Wait(1);
        Assert.Null(Session.Shown(Session.Find("Total 1")));
        Assert.Null(Session.Shown(Session.Find("Total 2")));
        string[] digits = { "digit 1", "digit 2", "digit 3", "digit 4" };
        float[] xs = { -0.6f, -0.2f, 0.2f, 0.6f };
        for (int i = 0; i < 4; i++)
        {
            GameObject digit = Session.Find("Total " + (i + 3));
            Assert.Equal(digits[i], Session.Shown(digit));
            Assert.Equal(xs[i], digit.transform.position.x, 3);
        }

        // A total of 0 shows only the last slot, with digit 0, moved to x 0.
        PlayerPrefs.SetInt("totalPoints", 0);
        game.Wait(1);
        Assert.Equal(new[] { null, null, null, null, null, "digit 0" }, Enumerable.Range(1, 6).Select(i => Session.Shown(Session.Find("Total " + i))));
        Assert.Equal(0, Session.Find("Total 6").transform.position.x);
    }

    [Fact]
    public void BubblesRiseAndGoOnlyWhenThereArePoints()
    {
        // One bubble exists after 30 frames and rises. By frame 130 it is destroyed.
        Session game = new Session(1, ("totalPoints", 1234));
        game.Wait(30);
        GameObject bubble = Session.Find("Fake Bubble(Clone)");
        Assert.True(bubble != null);
        float y = bubble.transform.position.y;
        game.Wait(10);
        Assert.True(bubble.transform.position.y > y);
        game.Wait(90);
        Assert.True(bubble == null);

        // Ninety frames let any remaining bubbles clear, and then none may appear in any of 300
        // frames.
        PlayerPrefs.SetInt("totalPoints", 0);
        game.Wait(90);
        for (int i = 0; i < 300; i++)
        {
            game.Wait(1);
            Assert.DoesNotContain(Engine.Objects, o => o.name.EndsWith("Bubble(Clone)"));
        }
    }

    [Fact]
    public void TotalsBetween1400And1600SpawnBubbles()
    {
        Session game = new Session(1, ("totalPoints", 1500));
        game.Wait(60);
        Assert.Contains(Engine.Objects, o => o.name.EndsWith("Bubble(Clone)"));
    }

    [Fact]
    public void PlayOpensOneLevelSelectAndBackReturnsTheCamera()
    {
        Session game = new Session(1);
        // Tapping Play twice must still leave one Play clone, with the camera at y -10. Home
        // brings the camera back to 0 and removes the clone.
        game.Do("wait 1", "tap Play Trigger", "wait 20", "tap Play Trigger", "wait 20");
        Assert.Single(Engine.Objects, o => o.name == "Play(Clone)");
        Assert.Equal(-10, Camera.main.transform.position.y);

        game.Do("tap Home Trigger", "wait 40");
        Assert.Equal(0, Camera.main.transform.position.y);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Play(Clone)");
    }

    [Fact]
    public void LevelSelectShowsTheRecordsAndStartsTheLevel()
    {
        Session game = new Session(1, ("easyHS", 4709), ("normalHS", 42), ("easyBT", 235));
        game.Do("wait 1", "tap Play Trigger", "wait 20");
        // 4709 fills all four slots, and 42 leaves two leading blanks. The best time 235 is shown
        // with a leading zero as 0, 2, 3, 5.
        Assert.Equal(new[] { "digit 4", "digit 7", "digit 0", "digit 9" }, Enumerable.Range(1, 4).Select(i => Session.Shown(Session.Find("Easy Score " + i))));
        Assert.Equal(new[] { null, null, "digit 4", "digit 2" }, Enumerable.Range(1, 4).Select(i => Session.Shown(Session.Find("Normal Score " + i))));
        Assert.Equal(new[] { "digit 0", "digit 2", "digit 3", "digit 5" }, Enumerable.Range(1, 4).Select(i => Session.Shown(Session.Find("Easy Time " + i))));

        // Hard loads scene 2 with difficulty 2 and stage 0.
        game.Do("tap Hard Trigger", "wait 1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, StaticVars.difficulty);
        Assert.Equal(0, StaticVars.stage);
    }

    [Fact]
    public void EscapeClosesTheLevelSelect()
    {
        Session game = new Session(1);
        // Escape must undo the level select just as Home does: stage 0, no Play clone, and the
        // camera at y 0.
        game.Do("wait 1", "tap Play Trigger", "wait 20", "key escape", "wait 40");
        Assert.Equal(0, StaticVars.stage);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Play(Clone)");
        Assert.Equal(0, Camera.main.transform.position.y);
    }

    [Fact]
    public void ATouchIsReportedOnTheButtonsTag()
    {
        Session game = new Session(1);
        game.Wait(1);
        GameObject trigger = Session.Find("Play Trigger");
        Rect inset = trigger.GetComponent<GUITexture>().pixelInset;
        Assert.Equal(883.2f, inset.width, 2);
        Assert.Equal(194.4f, inset.height, 2);

        // The centre is the inset's corner at 0.27 and 0.2 of a 1920 by 1080 screen, plus half its
        // size.
        Vector2 centre = new Vector2(0.27f * 1920 + inset.width / 2, 0.2f * 1080 + inset.height / 2);
        GameObject play = Session.Find("Play");
        // The button's tag follows the touch, one frame per step: Down on Began, Released on
        // Ended, then Untagged a frame later.
        Engine.Touch(centre, TouchPhase.Began);
        game.Wait(1);
        Assert.Equal("Down", play.tag);
        Engine.Touch(centre, TouchPhase.Ended);
        game.Wait(1);
        Assert.Equal("Released", play.tag);
        game.Wait(1);
        Assert.Equal("Untagged", play.tag);
    }

    [Fact]
    public void MovementButtonsArePlacedByTheAspectBand()
    {
        Session game = new Session(2);
        game.Wait(1);
        float camera = Camera.main.transform.position.x;
        Assert.Equal(-6.5f, Session.Find("Left").transform.position.x - camera, 3);
        Assert.Equal(-4f, Session.Find("Right").transform.position.x - camera, 3);
        Assert.Equal(6.5f, Session.Find("Up").transform.position.x - camera, 3);

        game = new Session(2);
        // The screen size is changed after the Session is built and before its first frame. At
        // 1600 by 1000 the buttons sit 0.5 nearer the centre than at the default size.
        Screen.width = 1600;
        Screen.height = 1000;
        game.Wait(1);
        camera = Camera.main.transform.position.x;
        Assert.Equal(-6f, Session.Find("Left").transform.position.x - camera, 3);
        Assert.Equal(-3.5f, Session.Find("Right").transform.position.x - camera, 3);
        Assert.Equal(6f, Session.Find("Up").transform.position.x - camera, 3);
    }

    [Fact]
    public void TwitterOpensTheTweetWithTheShareTextEscaped()
    {
        Session game = new Session(1);
        game.Do("wait 1", "tap Twitter Trigger");
        // Exactly one output line must open a URL, and the text is the part between the first "="
        // and "&amp;".
        string url = game.Output.ToString().Split('\n').Single(l => l.StartsWith("open url ")).Trim().Substring("open url ".Length);
        Assert.StartsWith("http://twitter.com/intent/tweet?text=", url);
        Assert.EndsWith("&amp;lang==en", url);
        string text = url.Substring(url.IndexOf("=") + 1, url.IndexOf("&amp;") - url.IndexOf("=") - 1);
        // Spaces and question marks must appear only escaped, and unescaping restores the share
        // text.
        Assert.DoesNotContain(' ', text);
        Assert.DoesNotContain('?', text);
        Assert.StartsWith("This game is addicting! It's called ", Uri.UnescapeDataString(text));
    }

    [Fact]
    public void TheTutorialEndsInTheHomeScreenAboutTwoSecondsAfterThePlayer()
    {
        Session game = new Session(3);
        // The player is removed after ten frames so the tutorial has started.
        game.Do("wait 10", "destroy Player");
        float gameTime = 0;
        // Game time is summed from deltaTime while scene 3 stays loaded, and the 3-second limit
        // ends the loop if the home screen never loads.
        while (Application.loadedLevel == 3 && gameTime < 3)
        {
            game.Wait(1);
            gameTime += Time.deltaTime;
        }
        Assert.Equal(1, Application.loadedLevel);
        Assert.InRange(gameTime, 1.85f, 1.95f);
    }
}
