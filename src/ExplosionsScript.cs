/// <summary>
/// Grows and fades an explosion sprite, then destroys it. Start classifies the spawn point: more
/// than 8 units beside the camera gives type 2, at or below y -5 gives type 1, otherwise type 0
/// with a random rotation. Update raises the scale s by 0.1 each frame and lowers the alpha t. Type
/// 1 is stretched threefold along y and type 2 along x.
/// </summary>
[System.Serializable]
public class ExplosionsScript : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Current scale, starting at 0.1; it reaches 1 around the ninth frame, when the colour and
    /// second sprite are applied.
    /// </summary>
    private float s;
    /// <summary>
    /// Alpha, starting at 1. It drops 0.06 per frame while at least 0.5, then 0.1, so it falls to
    /// 0.46 after nine frames and to 0 or below after fourteen.
    /// </summary>
    private float t;
    private int type;
    public UnityEngine.Sprite[] anim;
    public ExplosionsScript()
    {
        this.s = 0.1f;
        this.t = 1f;
    }
    public virtual void Start()
    {
        if (this.transform.position.x < UnityEngine.Camera.main.gameObject.transform.position.x - 8f || this.transform.position.x > UnityEngine.Camera.main.gameObject.transform.position.x + 8f)
        {
            this.type = 2;
        }
        if (this.transform.position.y <= -5f)
        {
            this.type = 1;
        }
        if (this.type == 0)
        {
            this.transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Random.Range(0, 360));
        }
        if (this.type == 0)
        {
            this.transform.localScale = new UnityEngine.Vector2(this.s, this.s);
        }
        if (this.type == 1)
        {
            this.transform.localScale = new UnityEngine.Vector2(this.s, this.s * 3f);
        }
        if (this.type == 2)
        {
            this.transform.localScale = new UnityEngine.Vector2(this.s * 3f, this.s);
        }
    }
    public virtual void Update()
    {
        if (this.t >= 0.5f)
        {
            this.t -= 0.06f;
        }
        else
        {
            this.t -= 0.1f;
        }
        this.s += 0.1f;
        if (this.type == 0)
        {
            this.transform.localScale = new UnityEngine.Vector2(this.s, this.s);
        }
        if (this.type == 1)
        {
            this.transform.localScale = new UnityEngine.Vector2(this.s, this.s * 3f);
        }
        if (this.type == 2)
        {
            this.transform.localScale = new UnityEngine.Vector2(this.s * 3f, this.s);
        }
        if (this.s >= 1f)
        {
            ((UnityEngine.SpriteRenderer)this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(255f, 255f, 255f, this.t);
        }
        if (this.s >= 1f)
        {
            ((UnityEngine.SpriteRenderer)this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.anim[1];
        }
        // Timing is counted in frames, not deltaTime, so the effect's length in seconds depends on
        // frame rate.
        if (this.t <= 0f)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
