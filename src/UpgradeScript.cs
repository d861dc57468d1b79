/*
 * Runs an upgrade shop that spends a stored point total on six stats kept in PlayerPrefs: speed,
 * jump, maxHealth, healthRegeneration, magnet and multiplier. Buttons 1 to 6 each buy the next
 * tier of one stat. Every frame the display sprites of all six stats are set again from the stored
 * levels. A group at indices 7 to 13 is hidden in Start and shown 0.2 s later by Ins. When
 * StaticVars.stage leaves 2 (button 0 or Escape set it to 0), Update removes that group at once
 * and schedules Destroy to remove the shop itself.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeScript : MonoBehaviour 
{

	/// <summary>
	/// Indices have fixed roles. 0 is exit and 1–6 are purchase buttons. 7–13 are the delayed
	/// group, and 14–19 are one level display per stat. 20–31 are two companion displays per stat,
	/// and 32–37 are one object per stat that is removed at its last tier.
	/// </summary>
	public GameObject[] buttons;
	/// <summary>
	/// Only indices 1–5, 7 and 9–11 are read. sprs[1] to sprs[4] follow the stat level in each main
	/// display.
	/// </summary>
	public Sprite[] sprs;
	private bool 	open = true;
	private bool 	acceptsPress		= true;

	public void Start()
	{
		// The group starts hidden and appears only when Ins runs. Invoke finds Ins by its string
		// name, so that string must match the method.
		buttons[7].SetActive(false);
		buttons[8].SetActive(false);
		buttons[9].SetActive(false);
		buttons[10].SetActive(false);
		buttons[11].SetActive(false);
		buttons[12].SetActive(false);
		buttons[13].SetActive(false);
		Invoke("Ins", 0.2f);
	}

	/// <summary>
	/// A button counts as pressed while its tag reads Released, and nothing here resets the tag.
	/// </summary>
	public void Update () 
	{
		// && binds tighter than ||, so Escape sets the stage even after acceptsPress has been
		// cleared. Only the button path is limited to a single use.
		if(buttons[0].tag == "Released" && acceptsPress || Input.GetKey(KeyCode.Escape))
		{
			acceptsPress = false;
			// Moving stage off 2 makes the close block at the end of this same Update run.
			StaticVars.stage = 0; 
		}
		
		
		if(buttons[1].tag == "Released")
		{
			// Tiers are checked from highest to lowest, so a tier bought in this frame never
			// matches a later check. At most one tier is bought per frame while the tag reads
			// Released. Costs are 100, 250, 400 and 600 points. With speed 4 and 1000 points, one
			// frame sets speed to 4.5 and leaves 900 points.
			if(PlayerPrefs.GetFloat("speed") == 5.5f && PlayerPrefs.GetInt("totalPoints") >= 600)
			{
				PlayerPrefs.SetFloat("speed", 6f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 600);
			}
			if(PlayerPrefs.GetFloat("speed") == 5f && PlayerPrefs.GetInt("totalPoints") >= 400)
			{
				PlayerPrefs.SetFloat("speed", 5.5f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 400);
			}
			if(PlayerPrefs.GetFloat("speed") == 4.5f && PlayerPrefs.GetInt("totalPoints") >= 250)
			{
				PlayerPrefs.SetFloat("speed", 5f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 250);
			}
			if(PlayerPrefs.GetFloat("speed") == 4f && PlayerPrefs.GetInt("totalPoints") >= 100)
			{
				PlayerPrefs.SetFloat("speed", 4.5f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 100);
			}
		}
		
		if(buttons[2].tag == "Released")
		{
			// Jump uses the same cascade in steps of 0.05, from 1.2 to 1.4. The float is compared
			// exactly. A stored value that is not one of these literals, or a missing key read as
			// 0, matches no tier, so nothing is bought.
			if(PlayerPrefs.GetFloat("jump") == 1.35f && PlayerPrefs.GetInt("totalPoints") >= 600)
			{
				PlayerPrefs.SetFloat("jump", 1.4f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 600);
			}
			if(PlayerPrefs.GetFloat("jump") == 1.3f && PlayerPrefs.GetInt("totalPoints") >= 400)
			{
				PlayerPrefs.SetFloat("jump", 1.35f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 400);
			}
			if(PlayerPrefs.GetFloat("jump") == 1.25f && PlayerPrefs.GetInt("totalPoints") >= 250)
			{
				PlayerPrefs.SetFloat("jump", 1.3f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 250);
			}
			if(PlayerPrefs.GetFloat("jump") == 1.2f && PlayerPrefs.GetInt("totalPoints") >= 100)
			{
				PlayerPrefs.SetFloat("jump", 1.25f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 100);
			}
		}
		
		if(buttons[3].tag == "Released")
		{
			// maxHealth is an int key stepping from 2 to 6 with the same costs.
			if(PlayerPrefs.GetInt("maxHealth") == 5 && PlayerPrefs.GetInt("totalPoints") >= 600)
			{
				PlayerPrefs.SetInt("maxHealth", 6); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 600);
			}
			if(PlayerPrefs.GetInt("maxHealth") == 4 && PlayerPrefs.GetInt("totalPoints") >= 400)
			{
				PlayerPrefs.SetInt("maxHealth", 5); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 400);
			}
			if(PlayerPrefs.GetInt("maxHealth") == 3 && PlayerPrefs.GetInt("totalPoints") >= 250)
			{
				PlayerPrefs.SetInt("maxHealth", 4); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 250);
			}
			if(PlayerPrefs.GetInt("maxHealth") == 2 && PlayerPrefs.GetInt("totalPoints") >= 100)
			{
				PlayerPrefs.SetInt("maxHealth", 3); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 100);
			}
		}
		
		if(buttons[4].tag == "Released")
		{
			// Regeneration climbs 1.5, 1.6, 1.7, 1.8 and then 2, so the last step is 0.2.
			if(PlayerPrefs.GetFloat("healthRegeneration") == 1.8f && PlayerPrefs.GetInt("totalPoints") >= 600)
			{
				PlayerPrefs.SetFloat("healthRegeneration", 2f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 600);
			}
			if(PlayerPrefs.GetFloat("healthRegeneration") == 1.7f && PlayerPrefs.GetInt("totalPoints") >= 400)
			{
				PlayerPrefs.SetFloat("healthRegeneration", 1.8f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 400);
			}
			if(PlayerPrefs.GetFloat("healthRegeneration") == 1.6f && PlayerPrefs.GetInt("totalPoints") >= 250)
			{
				PlayerPrefs.SetFloat("healthRegeneration", 1.7f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 250);
			}
			if(PlayerPrefs.GetFloat("healthRegeneration") == 1.5f && PlayerPrefs.GetInt("totalPoints") >= 100)
			{
				PlayerPrefs.SetFloat("healthRegeneration", 1.6f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 100);
			}
		}
		
		if(buttons[5].tag == "Released")
		{
			// Magnet climbs from 2 to 4 in steps of 0.5 with the usual costs.
			if(PlayerPrefs.GetFloat("magnet") == 3.5f && PlayerPrefs.GetInt("totalPoints") >= 600)
			{
				PlayerPrefs.SetFloat("magnet", 4f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 600);
			}
			if(PlayerPrefs.GetFloat("magnet") == 3f && PlayerPrefs.GetInt("totalPoints") >= 400)
			{
				PlayerPrefs.SetFloat("magnet", 3.5f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 400);
			}
			if(PlayerPrefs.GetFloat("magnet") == 2.5f && PlayerPrefs.GetInt("totalPoints") >= 250)
			{
				PlayerPrefs.SetFloat("magnet", 3f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 250);
			}
			if(PlayerPrefs.GetFloat("magnet") == 2f && PlayerPrefs.GetInt("totalPoints") >= 100)
			{
				PlayerPrefs.SetFloat("magnet", 2.5f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 100);
			}
		}
		
		if(buttons[6].tag == "Released")
		{
			// Multiplier uses the same ladder and costs as magnet.
			if(PlayerPrefs.GetFloat("multiplier") == 3.5f && PlayerPrefs.GetInt("totalPoints") >= 600)
			{
				PlayerPrefs.SetFloat("multiplier", 4f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 600);
			}
			if(PlayerPrefs.GetFloat("multiplier") == 3f && PlayerPrefs.GetInt("totalPoints") >= 400)
			{
				PlayerPrefs.SetFloat("multiplier", 3.5f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 400);
			}
			if(PlayerPrefs.GetFloat("multiplier") == 2.5f && PlayerPrefs.GetInt("totalPoints") >= 250)
			{
				PlayerPrefs.SetFloat("multiplier", 3f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 250);
			}
			if(PlayerPrefs.GetFloat("multiplier") == 2f && PlayerPrefs.GetInt("totalPoints") >= 100)
			{
				PlayerPrefs.SetFloat("multiplier", 2.5f); 
				PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") - 100);
			}
		}
		// The displays are set from PlayerPrefs every frame, so a purchase shows at once. At the
		// base level no branch matches and the sprites set in the scene stay. Below the top tier
		// the main display takes sprs[1] to sprs[3], and its two companions take a pair drawn from
		// sprs[7], [9], [10], [11] and [5].
		if(PlayerPrefs.GetFloat("speed") == 4.5f)
		{
			(buttons[14].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[1];
			(buttons[20].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[7];
			(buttons[21].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[10];
		}
		if(PlayerPrefs.GetFloat("speed") == 5f)
		{
			(buttons[14].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[2];
			(buttons[20].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[9];
			(buttons[21].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("speed") == 5.5f)
		{
			(buttons[14].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[3];
			(buttons[20].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[11];
			(buttons[21].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		// At the top tier only the main display changes and this stat's object at index 32 is
		// destroyed. The companions keep whatever sprites they last had. The other five stats
		// follow the same pattern with indices 33 to 37.
		if(PlayerPrefs.GetFloat("speed") == 6)
		{
			(buttons[14].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[4];
			Destroy(buttons[32]);
		}
		
		
		if(PlayerPrefs.GetFloat("jump") == 1.25f)
		{
			(buttons[15].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[1];
			(buttons[22].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[7];
			(buttons[23].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[10];
		}
		if(PlayerPrefs.GetFloat("jump") == 1.3f)
		{
			(buttons[15].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[2];
			(buttons[22].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[9];
			(buttons[23].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("jump") == 1.35f)
		{
			(buttons[15].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[3];
			(buttons[22].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[11];
			(buttons[23].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("jump") == 1.4f)
		{
			(buttons[15].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[4];
			Destroy(buttons[33]);
		}
		
		
		// maxHealth is read as an int here, so its display branches match whole numbers only.
		if(PlayerPrefs.GetInt("maxHealth") == 3)
		{
			(buttons[16].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[1];
			(buttons[24].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[7];
			(buttons[25].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[10];
		}
		if(PlayerPrefs.GetInt("maxHealth") == 4)
		{
			(buttons[16].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[2];
			(buttons[24].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[9];
			(buttons[25].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetInt("maxHealth") == 5)
		{
			(buttons[16].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[3];
			(buttons[24].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[11];
			(buttons[25].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetInt("maxHealth") == 6)
		{
			(buttons[16].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[4];
			Destroy(buttons[34]);
		}
		
		if(PlayerPrefs.GetFloat("healthRegeneration") == 1.6f)
		{
			(buttons[17].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[1];
			(buttons[26].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[7];
			(buttons[27].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[10];
		}
		if(PlayerPrefs.GetFloat("healthRegeneration") == 1.7f)
		{
			(buttons[17].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[2];
			(buttons[26].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[9];
			(buttons[27].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("healthRegeneration") == 1.8f)
		{
			(buttons[17].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[3];
			(buttons[26].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[11];
			(buttons[27].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("healthRegeneration") == 2)
		{
			(buttons[17].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[4];
			Destroy(buttons[35]);
		}
		
		
		
		if(PlayerPrefs.GetFloat("magnet") == 2.5f)
		{
			(buttons[18].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[1];
			(buttons[28].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[7];
			(buttons[29].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[10];
		}
		if(PlayerPrefs.GetFloat("magnet") == 3)
		{
			(buttons[18].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[2];
			(buttons[28].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[9];
			(buttons[29].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("magnet") == 3.5f)
		{
			(buttons[18].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[3];
			(buttons[28].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[11];
			(buttons[29].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("magnet") == 4)
		{
			(buttons[18].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[4];
			Destroy(buttons[36]);
		}
		
		
		if(PlayerPrefs.GetFloat("multiplier") == 2.5f)
		{
			(buttons[19].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[1];
			(buttons[30].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[7];
			(buttons[31].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[10];
		}
		if(PlayerPrefs.GetFloat("multiplier") == 3)
		{
			(buttons[19].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[2];
			(buttons[30].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[9];
			(buttons[31].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("multiplier") == 3.5f)
		{
			(buttons[19].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[3];
			(buttons[30].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[11];
			(buttons[31].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[5];
		}
		if(PlayerPrefs.GetFloat("multiplier") == 4)
		{
			(buttons[19].GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprs[4];
			Destroy(buttons[37]);
		}
		
		
		
		
		// Any stage other than 2 closes the shop. Clearing open makes this run once: the intro
		// elements go at once, and the whole shop object goes 0.6 s later.
		if(StaticVars.stage != 2 && open)
		{
			open = false;
			// Invoke calls this class's own Destroy() by name 0.6 s later, so the shop stays up
			// that long after the group is gone.
			Invoke("Destroy", 0.6f);
			// These objects go at once, which is why Ins checks each one for null before showing
			// it.
			Destroy (buttons [7].gameObject);
			Destroy (buttons [8].gameObject);
			Destroy (buttons [9].gameObject);
			Destroy (buttons [10].gameObject);
			Destroy (buttons [11].gameObject);
			Destroy (buttons [12].gameObject);
			Destroy (buttons [13].gameObject);
		}
	}

	/// <summary>
	/// Shows the group hidden in Start. The null checks cover the shop closing within its first 0.2
	/// s, after Update has already destroyed those objects. Unity reports a destroyed object as
	/// equal to null.
	/// </summary>
	public void Ins()
	{
		if(buttons[7] != null)
			buttons[7].SetActive(true);
		if(buttons[8] != null)
			buttons[8].SetActive(true);
		if(buttons[9] != null)
			buttons[9].SetActive(true);
		if(buttons[10] != null)
			buttons[10].SetActive(true);
		if(buttons[11] != null)
			buttons[11].SetActive(true);
		if(buttons[12] != null)
			buttons[12].SetActive(true);
		if(buttons[13] != null)
			buttons[13].SetActive(true);

	}

	/// <summary>
	/// Called only through Invoke from Update. Inside it, Destroy(gameObject) takes an argument, so
	/// it resolves to the engine's static Destroy and not back to this method.
	/// </summary>
	public void Destroy()
	{
		Destroy (gameObject);
	}

}
