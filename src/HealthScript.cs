/// <summary>
/// Shows and regenerates the player's health. While health is below the stored maxHealth and time
/// runs at normal scale, it turns its sprite white and adds healthRegeneration/160 per frame to the
/// shared health if it is above zero. It also scales the child bar's width to health divided by
/// maxHealth. Otherwise the sprite is turned black and the bar keeps its last width.
/// </summary>
[System.Serializable]
public class HealthScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject child;
    public virtual void Update()
    {
        if (StaticVars.health < UnityEngine.PlayerPrefs.GetInt("maxHealth") && UnityEngine.Time.timeScale == 1f)
        {
            ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(1f, 1f, 1f, 1f);
            // Health at zero or below gets no regeneration.
            if (StaticVars.health > 0f)
            {
                // For example, a healthRegeneration of 1.6 adds 0.01 per frame, so one point takes
                // 100 frames.
                StaticVars.health += UnityEngine.PlayerPrefs.GetFloat("healthRegeneration") / 160f;
            }
            // Only maxHealth values from 2 to 6 resize the bar; for example, health 1.5 with
            // maxHealth 3 gives a width of 0.5.
            if (UnityEngine.PlayerPrefs.GetInt("maxHealth") == 2)
            {
                UnityEngine.Vector3 localScale = this.child.transform.localScale;
                localScale.x = StaticVars.health / 2f;
                this.child.transform.localScale = localScale;
            }
            if (UnityEngine.PlayerPrefs.GetInt("maxHealth") == 3)
            {
                UnityEngine.Vector3 localScale2 = this.child.transform.localScale;
                localScale2.x = StaticVars.health / 3f;
                this.child.transform.localScale = localScale2;
            }
            if (UnityEngine.PlayerPrefs.GetInt("maxHealth") == 4)
            {
                UnityEngine.Vector3 localScale3 = this.child.transform.localScale;
                localScale3.x = StaticVars.health / 4f;
                this.child.transform.localScale = localScale3;
            }
            if (UnityEngine.PlayerPrefs.GetInt("maxHealth") == 5)
            {
                UnityEngine.Vector3 localScale4 = this.child.transform.localScale;
                localScale4.x = StaticVars.health / 5f;
                this.child.transform.localScale = localScale4;
            }
            if (UnityEngine.PlayerPrefs.GetInt("maxHealth") == 6)
            {
                UnityEngine.Vector3 localScale5 = this.child.transform.localScale;
                localScale5.x = StaticVars.health / 6f;
                this.child.transform.localScale = localScale5;
            }
            // An exact zero sets the width to 0 whatever maxHealth is.
            if (StaticVars.health == 0f)
            {
                UnityEngine.Vector3 localScale6 = this.child.transform.localScale;
                localScale6.x = 0f;
                this.child.transform.localScale = localScale6;
            }
            return;
        }
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(0f, 0f, 0f, 1f);
    }
    public virtual void Main()
    {
    }
}
