/*
 * Scrolls the camera to the right every frame at a speed set by StaticVars.difficulty, ramps that
 * speed up to a cap while the player exists, and slows it to zero once the player is gone. When
 * the speed reaches zero, it halves time and spawns ins[0] and ins[1] one time. Each frame it also
 * restyles the particle system on ins[3]. When the pause object's tag is "Released", it switches
 * between paused (time stopped, ins[1] and ins[2] spawned) and running.
 */
using UnityEngine;

public class CameraScrolling : MonoBehaviour {
    private float startSpeed;
    private bool isPaused;
    private bool do1nce;
    public GameObject[] ins;
    public GameObject spawner;
    public GameObject player;
    public GameObject pause;
    public CameraScrolling()
        {
            this.do1nce = true;
        }
    
    /// <summary>
    /// Resets the shared power-up timers and health, read from PlayerPrefs "maxHealth", before
    /// Start picks the starting speed.
    /// </summary>
    public virtual void Awake () {
        StaticVars.magnetDuration = 0;
        StaticVars.multiplierDuration = 0;
        StaticVars.health = PlayerPrefs.GetInt("maxHealth");
        Time.timeScale = 1;
    }

    public virtual void Start () {
        this.startSpeed = 0.04f;
        if (StaticVars.difficulty == 1)
        {
            this.startSpeed = 0.045f;
        }
        if (StaticVars.difficulty == 2)
        {
            this.startSpeed = 0.05f;
        }
        if (StaticVars.difficulty == 3)
        {
            this.startSpeed = 0.06f;
        }
    }

    public virtual void Update () {
        ((ParticleSystem)this.ins[3].GetComponent(typeof(ParticleSystem))).startSpeed = Random.Range(0f, 4f);
        ((ParticleSystem)this.ins[3].GetComponent(typeof(ParticleSystem))).startSize = Random.Range(0.8f, 1.2f);
        if (((ParticleSystem)this.ins[3].GetComponent(typeof(ParticleSystem))).startSize >= 0.8f)
        {
            ((ParticleSystem)this.ins[3].GetComponent(typeof(ParticleSystem))).startSize = Random.Range(0.2f, 2f);
        }
        ((ParticleSystem)this.ins[3].GetComponent(typeof(ParticleSystem))).startColor = new Color(Random.Range(0.4f, 0.6f), Random.Range(0.4f, 0.6f), 1, 1);
        // Speed only becomes exactly 0 through the player-gone branch below, and do1nce keeps this
        // spawn from repeating on later frames.
        if (this.startSpeed == 0 && this.do1nce == true)
        {
            this.do1nce = false;
            // Half time scale also makes BackgroundScript sprites drift at half their step.
            Time.timeScale = 0.5f;
            Object.Instantiate(this.ins[0], new Vector3(this.transform.position.x, 0, 0), Quaternion.identity);
            Object.Instantiate(this.ins[1], new Vector3(this.transform.position.x, 1, -10), Quaternion.identity);
        }
        if (!this.isPaused)
        {
            // The step is per frame, not scaled by deltaTime, so the isPaused check is what stops
            // the camera while time scale is 0.
            this.transform.position = new Vector3(this.transform.position.x + this.startSpeed, this.transform.position.y, this.transform.position.z);
            if (this.player == null)
            {
                // With no player, speed loses a twentieth each frame; for example, 0.08 falls
                // below 0.01 after about 41 frames, and the next frame snaps it to 0.
                if (!(this.startSpeed >= 0.01f))
                {
                    this.startSpeed = 0;
                }
            }
            if (this.player == null)
            {
                if (this.startSpeed >= 0.01f)
                {
                    this.startSpeed = this.startSpeed - (this.startSpeed / 20);
                }
            }
            // Ramping needs a live player, and each difficulty clamps to its own cap; for example,
            // difficulty 3 climbs from 0.06 to 0.115 in about 550 frames at 0.0001 per frame.
            if (StaticVars.difficulty == 0)
            {
                if (!(this.startSpeed >= 0.08f) && this.player != null)
                {
                    this.startSpeed = this.startSpeed + 0.00001f;
                }
                if (this.startSpeed >= 0.08f)
                {
                    this.startSpeed = 0.08f;
                }
            }
            if (StaticVars.difficulty == 1)
            {
                if (!(this.startSpeed >= 0.1f) && this.player != null)
                {
                    this.startSpeed = this.startSpeed + 0.00001f;
                }
                if (this.startSpeed >= 0.1f)
                {
                    this.startSpeed = 0.1f;
                }
            }
            if (StaticVars.difficulty == 2)
            {
                if (!(this.startSpeed >= 0.11f) && this.player != null)
                {
                    this.startSpeed = this.startSpeed + 0.00005f;
                }
                if (this.startSpeed >= 0.11f)
                {
                    this.startSpeed = 0.11f;
                }
            }
            if (StaticVars.difficulty == 3)
            {
                if (!(this.startSpeed >= 0.115f) && this.player != null)
                {
                    this.startSpeed = this.startSpeed + 0.0001f;
                }
                if (this.startSpeed >= 0.115f)
                {
                    this.startSpeed = 0.115f;
                }
            }
        }
        // The same tag pauses or resumes depending on isPaused, and it is ignored once the player
        // is gone.
        if (this.pause.tag == "Released" && !this.isPaused && this.player != null)
        {
            Object.Instantiate(this.ins[1], new Vector3(this.transform.position.x, 1, -10), Quaternion.identity);
            Object.Instantiate(this.ins[2], new Vector3(this.transform.position.x, 0, -12), Quaternion.identity);
            Time.timeScale = 0;
            this.isPaused = true;
        }
        else if (this.pause.tag == "Released" && this.isPaused && this.player != null)
        {
            Time.timeScale = 1f;
            this.isPaused = false;
        }
        // Clears isPaused whenever time is back at full speed, whatever restored it.
        if (Time.timeScale == 1f)
        {
            this.isPaused = false;
        }
    }
}
