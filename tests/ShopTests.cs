// The upgrade and costume shops, opened from the home screen with touches.
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Opens the upgrades from the home screen: one frame to start, a tap, then 20 frames for the
    /// screen to come in.
    /// </summary>
    static Session Upgrades(params (string key, object value)[] prefs)
    {
        Session game = new Session(1, prefs);
        game.Do("wait 1", "tap Upgrades Trigger", "wait 20");
        return game;
    }

    [Fact]
    public void OnePressBuysOneTierAndShowsItsIcons()
    {
        // With speed 4 and 1000 points, one tap raises speed one tier to 4.5 and takes 100 points.
        // The icon and both price digits then show the next tier.
        Session game = Upgrades(("speed", 4f), ("totalPoints", 1000));
        game.Do("tap Speed", "wait 1");
        Assert.Equal(4.5f, PlayerPrefs.GetFloat("speed"));
        Assert.Equal(900, PlayerPrefs.GetInt("totalPoints"));
        Assert.Equal("upgrade 1", Session.Shown(Session.Find("Speed Icon")));
        Assert.Equal("upgrade 7", Session.Shown(Session.Find("Speed Price 1")));
        Assert.Equal("upgrade 10", Session.Shown(Session.Find("Speed Price 2")));
    }

    [Fact]
    public void TooFewPointsForTheNextTierChangeNothing()
    {
        // At 249 points the next max health tier is unaffordable, so neither the stat nor the
        // total changes.
        Session game = Upgrades(("maxHealth", 3), ("totalPoints", 249));
        game.Do("tap Max Health", "wait 1");
        Assert.Equal(3, PlayerPrefs.GetInt("maxHealth"));
        Assert.Equal(249, PlayerPrefs.GetInt("totalPoints"));
    }

    [Fact]
    public void TheTopTierRemovesTheBuyElementAndPrice()
    {
        // Speed 6 is the top tier, so its buy element and price are gone and a tap changes
        // nothing. Jump 1.2 still shows a price.
        Session game = Upgrades(("speed", 6f), ("jump", 1.2f), ("totalPoints", 1000));
        Assert.True(Session.Find("Speed Buy") == null);
        Assert.True(Session.Find("Speed Price 1") == null);
        Assert.True(Session.Find("Jump Buy") != null);
        Assert.Equal("upgrade 6", Session.Shown(Session.Find("Jump Price 1")));
        Assert.Equal("upgrade 5", Session.Shown(Session.Find("Jump Price 2")));
        game.Do("tap Speed", "wait 1");
        Assert.Equal(6f, PlayerPrefs.GetFloat("speed"));
        Assert.Equal(1000, PlayerPrefs.GetInt("totalPoints"));
    }

    [Fact]
    public void BackOrEscapeClosesTheShop()
    {
        // Each way of closing runs on a fresh session. The items go within one frame, and the
        // Upgrades clone outlasts 25 more frames but not 40.
        foreach (string close in new[] { "tap Home Trigger", "key escape" })
        {
            Session game = Upgrades();
            Assert.True(Session.Find("Upgrade Item 1").activeSelf);
            game.Do(close, "wait 1");
            Assert.True(Session.Find("Upgrade Item 1") == null);
            game.Wait(25);
            Assert.True(Session.Find("Upgrades(Clone)") != null);
            game.Wait(15);
            Assert.True(Session.Find("Upgrades(Clone)") == null);
            Assert.Equal(0, Camera.main.transform.position.y);
        }
    }

    static Session Costumes(string set, params (string key, object value)[] prefs)
    {
        Session game = new Session(1, prefs);
        // Opens the costume sets from home, then the named set's pieces screen after 5 more
        // frames.
        game.Do("wait 1", "tap Costumes Trigger", "wait 20", "tap " + set + " Trigger", "wait 5");
        return game;
    }

    [Fact]
    public void ASetButtonOpensItsPieceScreen()
    {
        Costumes("Devil");
        // Choosing Devil sets stage 12 and replaces the sets screen with the pieces screen.
        Assert.Equal(12, StaticVars.stage);
        Assert.True(Session.Find("Costumes(Clone)") == null);
        Assert.True(Session.Find("Costume Peices(Clone)") != null);
        Assert.Equal("costume 75", Session.Shown(Session.Find("Piece Item 46")));
    }

    [Fact]
    public void BuyingAPieceTakesItsPriceWearsItAndRemovesItsControls()
    {
        Session game = Costumes("Zombie", ("totalPoints", 100));
        // The Zombie body costs 60 (100 to 40) and the left arm 40 (40 to 0). Each bought piece is
        // saved as 2.
        game.Do("tap Body", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("zombieBody"));
        Assert.Equal(40, PlayerPrefs.GetInt("totalPoints"));
        game.Do("tap Left Arm", "wait 2");
        Assert.Equal(2, PlayerPrefs.GetInt("zombieLArm"));
        Assert.Equal(0, PlayerPrefs.GetInt("totalPoints"));
        // After both purchases, the items numbered 23 to 25 and 31 to 33 are removed, while item
        // 35 remains.
        Assert.All(new[] { 23, 24, 25, 31, 32, 33 }, i => Assert.True(Session.Find("Piece Item " + i) == null));
        Assert.True(Session.Find("Piece Item 35") != null);
    }

    [Fact]
    public void WearingAPieceTakesOffEveryOtherSetsPieceInThatSlot()
    {
        Session game = Costumes("Devil", ("redBody", 2), ("angelBody", 1), ("devilBody", 1), ("redEyes", 2));
        // Tapping the owned devil body saves it as 2 and lowers the red and angel bodies to 1. The
        // red eyes are in another slot and keep 2.
        game.Do("tap Body", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("devilBody"));
        Assert.Equal(1, PlayerPrefs.GetInt("redBody"));
        Assert.Equal(1, PlayerPrefs.GetInt("angelBody"));
        Assert.Equal(2, PlayerPrefs.GetInt("redEyes"));
    }

    [Fact]
    public void ALockedPieceCannotBePressed()
    {
        Session game = Costumes("Zombie", ("totalPoints", 30), ("redEyes", 2));
        // The zombie eyes are locked, so the tap changes neither the piece, the points nor the
        // worn red eyes.
        game.Do("tap Eyes", "wait 1");
        Assert.Equal(0, PlayerPrefs.GetInt("zombieEyes"));
        Assert.Equal(30, PlayerPrefs.GetInt("totalPoints"));
        Assert.Equal(2, PlayerPrefs.GetInt("redEyes"));
    }

    [Fact]
    public void SetsWithoutAHeadHideTheHeadSlot()
    {
        Session game = Costumes("Green", ("totalPoints", 100), ("redHead", 2));
        // The Green set hides the Head slot while other slots stay visible, and tapping it changes
        // nothing.
        Assert.False(Session.Find("Head").activeSelf);
        Assert.True(Session.Find("Left Arm").activeInHierarchy);
        game.Do("tap Head", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("redHead"));
        Assert.Equal(100, PlayerPrefs.GetInt("totalPoints"));
    }

    [Fact]
    public void BackLeadsFromThePiecesToTheSetsAndHome()
    {
        Session game = Costumes("Red");
        // Back from the pieces screen returns to the sets at stage 3. A second Back after 40
        // frames returns home at stage 0 with the camera at y 0.
        game.Do("tap Home Trigger", "wait 1");
        Assert.Equal(3, StaticVars.stage);
        Assert.True(Session.Find("Costume Peices(Clone)") == null);
        Assert.True(Session.Find("Costumes(Clone)") != null);
        game.Do("wait 5", "tap Home Trigger", "wait 40");
        Assert.Equal(0, StaticVars.stage);
        Assert.True(Session.Find("Costumes(Clone)") == null);
        Assert.Equal(0, Camera.main.transform.position.y);
    }

    [Fact]
    public void TheHazmatHeadCostsWhatItsLockAsks()
    {
        Session game = Costumes("Hazmat", ("totalPoints", 100));
        // The Hazmat head costs 60, taking 100 points to 40.
        game.Do("tap Head", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("hazmatHead"));
        Assert.Equal(40, PlayerPrefs.GetInt("totalPoints"));
    }
}
