/// <summary>
/// Drives a floating enemy at normal time scale. Each frame it holds a fixed leftward speed, kicks
/// upward whenever it sinks below y -4, and turns one way or the other depending on whether it is
/// still coming back from that kick. Start picks this instance's speeds and a random uniform size.
/// </summary>
[System.Serializable]
public class EnemyAIScript : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Upward speed set on each kick; the integer Range overload gives 10 to 13.
    /// </summary>
    private float sp;
    /// <summary>
    /// Leftward speed, an integer from 1 to 3 drawn with Range(1, 4).
    /// </summary>
    private float sp2;
    private float sp3;
    /// <summary>
    /// Set by a kick and cleared once vertical speed settles within ±0.4 while at or above y -4; it
    /// picks the rotation direction.
    /// </summary>
    private bool spinningBack;
    public virtual void Start()
    {
        this.sp = UnityEngine.Random.Range(10, 14);
        this.sp2 = UnityEngine.Random.Range(1, 4);
        this.sp3 = UnityEngine.Random.Range(0.7f, 1f);
        this.transform.localScale = new UnityEngine.Vector2(this.sp3, this.sp3);
    }
    public virtual void Update()
    {
        // At any other timeScale the enemy is neither moved nor turned.
        if (UnityEngine.Time.timeScale == 1f)
        {
            if (this.rigidbody2D.velocity.y < 0.4f)
            {
                if (this.rigidbody2D.velocity.y > -0.4f)
                {
                    if (this.transform.position.y >= -4f)
                    {
                        this.spinningBack = false;
                    }
                }
            }
            if (this.transform.position.y < -4f)
            {
                UnityEngine.Vector2 velocity = this.rigidbody2D.velocity;
                velocity.y = this.sp;
                this.rigidbody2D.velocity = velocity;
                this.spinningBack = true;
            }
            UnityEngine.Vector2 velocity2 = this.rigidbody2D.velocity;
            velocity2.x = -this.sp2;
            this.rigidbody2D.velocity = velocity2;
            if (!this.spinningBack)
            {
                this.transform.Rotate(UnityEngine.Vector3.forward);
            }
            else
            {
                this.transform.Rotate(UnityEngine.Vector3.back);
            }
        }
    }
    public virtual void Main()
    {
    }
}
