/*
 * Waits until ins[0] is gone, lets about 1.9 seconds pass, then loads scene index 1 once at half
 * game speed.
 */
using System;
using UnityEngine;

[Serializable]
public class d : MonoBehaviour
{
    public GameObject[] ins;
    
    private float countdown = 2f;
    
    private bool loadPending = true;
    
    public virtual void Start()
    {
        Time.timeScale = 1;
        StaticVars.health = PlayerPrefs.GetInt("maxHealth");
    }
    
    public virtual void Update()
    {
        // Destroyed Unity objects compare equal to null; countdown starts at 2.
        if (ins[0] == null && countdown > 0.1f)
            countdown -= Time.deltaTime;

        if (countdown <= 0.1f && loadPending == true)
        {
            loadPending = false;
            Application.LoadLevel(1);
            Time.timeScale = 0.5f;
        }
        
    }
}
