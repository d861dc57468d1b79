/*
 * Fades the sprite's alpha in while game time is paused or slowed, and out while it runs normally,
 * then destroys the object once it has faded out.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseShaderScript : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        // Steps are applied once per frame with no time scaling, and a step can carry the alpha
        // past 1.
        if(sp<1 && Time.timeScale==0){sp += 0.2f;}
        if(sp>0 && Time.timeScale==1){sp -= 0.2f;}
        if(sp<1 && Time.timeScale==0.5f){sp += 0.06f;}
        GetComponent<SpriteRenderer>().color = new Color(1,1,1,sp);
        if(sp<0){Destroy(gameObject);}
    }
    public PauseShaderScript(){}
    
    /// <summary>
    /// The alpha starts at zero, so the sprite begins invisible.
    /// </summary>
    private float sp;

}
