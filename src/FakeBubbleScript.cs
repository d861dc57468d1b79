/// <summary>
/// Launches a bubble upward at a random speed between 5 and 9 and removes it once it reaches y 5.
/// Objects not named "Fake Bubble(Clone)" also get a random starting rotation.
/// </summary>
[System.Serializable]
public class FakeBubbleScript : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.Vector2 velocity = this.rigidbody2D.velocity;
        velocity.y = UnityEngine.Random.Range(9f, 5f);
        this.rigidbody2D.velocity = velocity;
        if (this.name != "Fake Bubble(Clone)")
        {
            this.transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Random.Range(0, 360));
        }
    }
    public virtual void Update()
    {
        if (this.transform.position.y >= 5f)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
