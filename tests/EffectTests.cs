// The run's effects: clouds, the scrolling background, explosions, rings, blood and body parts.
// Explosions, rings, blood and body parts come from the player's own script, which is not in these
// sources: a test makes the effect where that script would.
using UnityEngine;
using Xunit;

public class EffectTests
{
    static float CameraX
    {
        get { return Camera.main.transform.position.x; }
    }

    static GameObject Effect(string name, float x, float y)
    {
        GameObject effect = new GameObject(name);
        effect.transform.position = new Vector3(x, y, 0);
        effect.AddComponent<SpriteRenderer>();
        return effect;
    }

    static GameObject Clone(GameObject prefab, float x, float y)
    {
        Engine.MarkPrefab(prefab);
        return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
    }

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
        GameObject[] explosions = { Effect("Explosion", CameraX, 0), Effect("Explosion", CameraX, -6), Effect("Explosion", CameraX + 9, 0) };
        foreach (GameObject e in explosions)
            e.AddComponent<ExplosionsScript>().anim = new[] { new Sprite { name = "explosion 0" }, new Sprite { name = "explosion 1" } };
        game.Wait(1);
        Vector3 round = explosions[0].transform.localScale;
        Assert.Equal(0.2f, round.x, 4);
        Assert.Equal(round.x, round.y);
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
        GameObject ring = Effect("Ring", 0, 0);
        ring.AddComponent<Pop>();
        ring = Clone(ring, CameraX, 0);
        game.Wait(1);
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
        GameObject blood = Effect("Blood", 0, 0);
        blood.AddComponent<Rigidbody2D>();
        blood.AddComponent<Pop>();
        GameObject right = Clone(blood, CameraX + 9, 0);
        GameObject left = Clone(blood, CameraX - 9, 0);
        GameObject bottom = Clone(blood, CameraX, -6);
        game.Wait(1);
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
        GameObject body = Effect("Body", CameraX, 0);
        GameObject eye = Effect("Left Eye", CameraX, 0);
        GameObject mouth = Effect("Mouth", CameraX, 0);
        foreach (GameObject part in new[] { body, eye, mouth })
            part.AddComponent<DeathScript>();
        game.Wait(1);
        Rigidbody2D thrown = body.GetComponent<Rigidbody2D>();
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
