// The run's effects: clouds, the scrolling background, explosions, rings, blood and body parts.
// Explosions, rings, blood and body parts come from the player's own script, which is not in these
// sources: a test spawns the run's prefab where that script would.
using UnityEngine;
using Xunit;

public class EffectTests
{
    /// <summary>
    /// Tests measure an effect's distance behind the camera from this x, so the camera's movement
    /// during a wait is followed.
    /// </summary>
    static float CameraX
    {
        get { return Camera.main.transform.position.x; }
    }

    /// <summary>
    /// Spawns the run's prefab of that name at "X Y" and returns the copy.
    /// </summary>
    static GameObject Spawn(Session game, string name, string place)
    {
        // The copy is found by the prefab's name with "(Clone)" added.
        game.Do("spawn " + name + " " + place);
        return Session.Find(name + "(Clone)");
    }

    /// <summary>
    /// A drift of -0.4 to 0.5 per wait that repeats to 4 decimals on the next wait shows a steady
    /// speed. The cloud is removed once it is between 11.5 and 12.5 units behind the camera.
    /// </summary>
    [Fact]
    public void ACloudDriftsAndGoesTwelveUnitsBehindTheCamera()
    {
        Session game = new Session(2);
        game.Wait(2);
        Transform cloud = Session.Find("Cloud 1").transform;
        float x = cloud.position.x;
        game.Wait(1);
        float drift = cloud.position.x - x;
        Assert.InRange(drift, -0.4f, 0.5f);
        game.Wait(1);
        Assert.Equal(x + drift * 2, cloud.position.x, 4);

        cloud.position = new Vector3(CameraX - 11.5f, 2, 8);
        game.Wait(1);
        // The overloaded == treats a destroyed object as equal to null. Assert.Null checks the
        // reference, which is still set, so these checks use == instead.
        Assert.True(cloud != null);
        cloud.position = new Vector3(CameraX - 12.5f, 2, 8);
        game.Wait(1);
        Assert.True(cloud == null);
    }

    [Fact]
    public void TheBackgroundScrollsUntilThePlayerIsGone()
    {
        Session game = new Session(2);
        game.Wait(2);
        Material material = Session.Find("Background").GetComponent<Renderer>().material;
        float offset = material.mainTextureOffset.x;
        game.Wait(1);
        // The texture offset must move by 0.002 per wait, to 5 decimals. After the player is
        // destroyed and 200 more are waited, it must not move over the next 10 waits.
        Assert.Equal(0.002f, material.mainTextureOffset.x - offset, 5);

        game.Do("destroy Player", "wait 200");
        offset = material.mainTextureOffset.x;
        game.Wait(10);
        Assert.Equal(offset, material.mainTextureOffset.x);
    }

    [Fact]
    public void AnExplosionGrowsStretchedAtTheEdgesFadesAndGoes()
    {
        Session game = new Session(2);
        game.Wait(1);
        GameObject[] explosions = { Spawn(game, "Explosion", "0 0"), Spawn(game, "Explosion", "0 -6"), Spawn(game, "Explosion", "10 0") };
        game.Wait(1);
        Vector3 round = explosions[0].transform.localScale;
        Assert.Equal(0.2f, round.x, 4);
        Assert.Equal(round.x, round.y);
        // An explosion at 0 -6 must be three times as tall as it is wide, and one at 10 0 three
        // times as wide as it is tall. The one at the centre stays round at 0.2.
        Assert.Equal(explosions[1].transform.localScale.x * 3, explosions[1].transform.localScale.y, 4);
        Assert.Equal(explosions[2].transform.localScale.y * 3, explosions[2].transform.localScale.x, 4);

        game.Wait(9);
        Assert.Equal("explosion 1", Session.Shown(explosions[0]));
        Assert.InRange(explosions[0].GetComponent<SpriteRenderer>().color.a, 0.1f, 0.5f);
        game.Wait(10);
        Assert.All(explosions, e => Assert.True(e == null));
    }

    [Fact]
    public void ARingGrowsFadesAndGoes()
    {
        Session game = new Session(2);
        game.Wait(1);
        GameObject ring = Spawn(game, "Ring", "0 0");
        game.Wait(1);
        // After one wait the ring's scale must be between 1.15 and 1.25 and its alpha 0.9. It is
        // gone 11 waits later.
        Assert.InRange(ring.transform.localScale.x, 1.15f, 1.25f);
        Assert.Equal(0.9f, ring.GetComponent<SpriteRenderer>().color.a, 4);
        game.Wait(11);
        Assert.True(ring == null);
    }

    [Fact]
    public void BloodFliesBackFromWhereItStartsShrinksAndFades()
    {
        Session game = new Session(2);
        game.Wait(1);
        GameObject right = Spawn(game, "Blood", "10 0");
        GameObject left = Spawn(game, "Blood", "-9 0");
        GameObject bottom = Spawn(game, "Blood", "0 -6");
        game.Wait(1);
        // Each drop moves away from the side it starts on: the right one moves left, the left one
        // moves right and the bottom one moves up. The bottom drop grows to a scale of 1.5 to 1.8
        // without fading, and all three are gone 140 waits later.
        Assert.InRange(right.GetComponent<Rigidbody2D>().velocity.x, -10, -3);
        Assert.InRange(left.GetComponent<Rigidbody2D>().velocity.x, 3, 10);
        Assert.InRange(bottom.GetComponent<Rigidbody2D>().velocity.y, 6, 16);
        game.Wait(4);
        Assert.InRange(bottom.transform.localScale.x, 1.5f, 1.8f);
        Assert.Equal(1, bottom.GetComponent<SpriteRenderer>().color.a);
        game.Wait(140);
        Assert.True(right == null && left == null && bottom == null);
    }

    [Fact]
    public void BodyPartsGetTheirBodiesAndAreThrown()
    {
        Session game = new Session(2);
        game.Wait(1);
        Spawn(game, "Body Parts", "0 0");
        GameObject body = Session.Find("Body");
        GameObject eye = Session.Find("Left Eye");
        GameObject mouth = Session.Find("Mouth");
        game.Wait(1);
        Rigidbody2D thrown = body.GetComponent<Rigidbody2D>();
        // The body is thrown up at a speed of at least 2 with gravity scale 2. The eye gets a
        // Rigidbody2D at once but its CircleCollider2D only 12 waits later, and the mouth gets no
        // Rigidbody2D.
        Assert.Equal(2, thrown.gravityScale);
        Assert.True(thrown.velocity.y >= 2);
        Assert.Equal(0.5f, body.GetComponent<BoxCollider2D>().size.x);
        Assert.True(eye.GetComponent<Rigidbody2D>() != null);
        Assert.True(eye.GetComponent<CircleCollider2D>() == null);
        Assert.True(mouth.GetComponent<Rigidbody2D>() == null);
        game.Wait(12);
        Assert.True(eye.GetComponent<CircleCollider2D>() != null);
    }
}
