/// <summary>
/// Runs an end screen. While time runs at half scale, it lifts the object by a shrinking step each
/// frame. Once that bounce has almost settled, a released button loads the next scene or build
/// index 1, and the play points are reset.
/// </summary>
[System.Serializable]
public class FinishScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] buttons;
    public UnityEngine.GameObject player;
    /// <summary>
    /// Lift per frame, starting at 2 and shrinking by an eighth each frame; 2 × 0.875^n falls below
    /// 0.12 after about 22 frames, and values at or below 0.01 snap to 0.
    /// </summary>
    private float bounce;
    public FinishScript()
    {
        this.bounce = 2f;
    }
    public virtual void Update()
    {
        if (UnityEngine.Time.timeScale == 0.5f)
        {
            UnityEngine.Vector3 position = this.transform.position;
            position.y = this.transform.position.y + this.bounce;
            this.transform.position = position;
            if (this.bounce <= 0.01f)
            {
                this.bounce = 0f;
            }
            if (this.bounce > 0f)
            {
                this.bounce -= this.bounce / 8f;
            }
        }
        // Buttons signal a press by having their tag set to "Released"; buttons[0] is checked
        // before buttons[1].
        if (this.buttons[0].tag == "Released")
        {
            if (this.bounce < 0.12f)
            {
                // From "Scene1" it loads build index 2; from any other scene, index 3.
                if (UnityEngine.Application.loadedLevelName == "Scene1")
                {
                    UnityEngine.Application.LoadLevel(2);
                }
                else
                {
                    UnityEngine.Application.LoadLevel(3);
                }
                StaticVars.playPoints = 0;
            }
        }
        if (this.buttons[1].tag != "Released")
        {
            return;
        }
        if (this.bounce >= 0.12f)
        {
            return;
        }
        UnityEngine.Application.LoadLevel(1);
        StaticVars.playPoints = 0;
    }
    public virtual void Main()
    {
    }
}
