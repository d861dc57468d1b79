// The upgrade and costume shops, opened from the home screen with touches.
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void TheHazmatHeadCostsWhatItsLockAsks()
    {
        Session game = new Session(1, ("totalPoints", 100));
        game.Do("wait 1", "tap Costumes Trigger", "wait 20", "tap Hazmat Trigger", "wait 5", "tap Head", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("hazmatHead"));
        Assert.Equal(40, PlayerPrefs.GetInt("totalPoints"));
    }
}
