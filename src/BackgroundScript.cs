using UnityEngine;

public class BackgroundScript : MonoBehaviour {
    private float r;
    private float r2;
    private int r3;
    public BackgroundScript()
        {
            this.r = 0.3f;
            this.r2 = 1f;
            this.r3 = 255;
        }
    
    public virtual void Start () {
        // Sizes above 0.6 are rolled again over 0.1 to 1, so smaller sprites turn up more often.
        this.r = Random.Range(0.3f, 1f);
        if (this.r > 0.6f)
        {
            this.r = Random.Range(0.1f, 1f);
        }
        this.r2 = Random.Range(-0.4f, 0.5f);
        // The integer Range excludes its upper bound, so the grey shade is 200 to 254.
        this.r3 = Random.Range(200, 255);
        this.transform.localScale = new Vector2(this.r, this.r);
        // Depth is 7.6 plus the scale, so larger sprites sit farther back.
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, 7.6f + this.r);
        ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color = new Color32((byte)(this.r3), (byte)(this.r3), (byte)(this.r3), 255);
    }

    public virtual void Update () {
        // Drift is per frame, not per second. At any time scale other than 1 it is halved, e.g.
        // 0.5 per frame becomes 0.25.
        if (Time.timeScale == 1f)
        {
            this.transform.position = new Vector3(this.transform.position.x + this.r2, this.transform.position.y, this.transform.position.z);
        }
        else
        {
            this.transform.position = new Vector3(this.transform.position.x + (this.r2 / 2), this.transform.position.y, this.transform.position.z);
        }
        // The sprite is removed once it is 12 units behind the camera. One that drifts faster than
        // the camera stays ahead of it until the scene ends; nothing spawns more of them.
        if (this.transform.position.x <= Camera.main.transform.position.x - 12)
        {
            Destroy(this.gameObject);
        }
    }
}
