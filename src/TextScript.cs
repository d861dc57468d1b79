/*
 * Drives an in-game score and elapsed-time readout built from sprite digits, then turns it into an
 * end screen that records the results. In stage 0 it keeps the score as four decimal digits, with
 * the ones digit held in StaticVars.playPoints, carries overflow upward, and runs a clock while
 * Time.timeScale is 1. While timeScale is 0.5 the object climbs until it passes y 7.9, which
 * switches it to stage 1. In stage 1 it follows a horizontally, settles at y 3.8, redraws both
 * numbers with the second sprite set, and saves totals and per-difficulty records to PlayerPrefs
 * once.
 */
using System;
using UnityEngine;

[Serializable]
public class TextScript : MonoBehaviour
{
    /// <summary>
    /// Digit sprites: indices 0 to 9 form the playing set, 10 to 19 the end-screen set (digit plus
    /// 10), and 20 is drawn between the minutes and seconds in stage 1.
    /// </summary>
    public Sprite[] sprs;
    
    /// <summary>
    /// Indices 4 to 7 show the score's ones, tens, hundreds and thousands; 0 to 3 show seconds,
    /// tens of seconds, minutes and tens of minutes; 8 is used only in stage 1.
    /// </summary>
    public GameObject[] digits;
    public GameObject[] text;
    /// <summary>
    /// Spawned on a new record: ins[0] for score, left of this object, and ins[1] for time, to its
    /// right.
    /// </summary>
    public GameObject[] ins;

    public GameObject a;
    
    /// <summary>
    /// 0 while playing, 1 once the climb ends; nothing sets it back to 0.
    /// </summary>
    private int stage = 0;
    /// <summary>
    /// Tens, hundreds and thousands of the score; the ones digit lives in StaticVars.playPoints.
    /// </summary>
    private int p2 = 0;
    private int p3 = 0;
    private int p4 = 0;

    /// <summary>
    /// Ones of seconds, kept as a float accumulator; the other three are whole clock digits.
    /// </summary>
    private float sec1 = 0;
    private int sec2 = 0;
    private int min1 = 0;
    private int min2 = 0;
    
    private int total = 0;

    /// <summary>
    /// Limits the PlayerPrefs writes to the first stage 1 frame, while Update keeps redrawing on
    /// every frame.
    /// </summary>
    private bool saved = false;
    
    public virtual void Update()
    {
        int i;
        // The climb step is y/28 per frame, so it speeds up as y grows; from y 4 the first step is
        // about 0.14. The stage switch is checked after the step, so the frame that crosses 7.9
        // already skips the stage 0 block below.
        if ((Time.timeScale == 0.5f))
        {
            if (((transform.position.y < 8) && (stage == 0)))
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + transform.position.y / 28, transform.position.z); 
            }
            if (((transform.position.y > 7.9f) && (stage == 0)))
            {
                stage = 1;
            }
        }
		if (stage == 0)
		{
            // Carry for the ones digit: only 10, 11 and 12 are folded back, so the ones digit must
            // be at most 12 between frames; for example 9 plus 3 becomes 2 with one carry into the
            // tens.
            if (StaticVars.playPoints == 10)
            {
				StaticVars.playPoints = 0;
				p2 = p2 + 1;
            }
            
            if (StaticVars.playPoints == 11)
            {
				StaticVars.playPoints = 1;
				p2 = p2 + 1;
            }
            
            if (StaticVars.playPoints == 12)
            {
				StaticVars.playPoints = 2;
				p2 = p2 + 1;
            }
            
			// Tens into hundreds. It runs after the ones carry, so a carry made this frame passes
			// on at once: 99 plus 1 becomes 100 in a single frame.
			if (p2 == 10)
			{
				p2 = 0;
				p3 = p3 + 1;
			}
            
			if (p2 == 11)
			{
				p2 = 1;
				p3 = p3 + 1;
			}
            
			if (p2 == 12)
			{
				p2 = 2;
				p3 = p3 + 1;
			}
			
			// Hundreds into thousands; p4 is the top digit and is not folded.
			if (p3 == 10)
			{
				p3 = 0;
				p4 = p4 + 1;
			}
            
			if (p3 == 11)
			{
				p3 = 1;
				p4 = p4 + 1;
			}
            
			if (p3 == 12)
			{
				p3 = 2;
				p4 = p4 + 1;
			}
            
            // Digits are drawn first and leading zeros are blanked after, so the blanking blocks
            // below must stay after these assignments.
            digits[4].GetComponent<SpriteRenderer>().sprite = sprs[StaticVars.playPoints];
            digits[5].GetComponent<SpriteRenderer>().sprite = sprs[p2];
			digits[6].GetComponent<SpriteRenderer>().sprite = sprs[p3];
			digits[7].GetComponent<SpriteRenderer>().sprite = sprs[p4];

			// Leading-zero layout. Each shorter case overrides the one before it and packs the
			// remaining digits so the highest one sits at x+2.6. For example, score 57 blanks
			// digits 6 and 7, with tens at +2.6 and ones at +3.0. With a nonzero thousands digit,
			// positions are left as they are.
			if (p4 == 0)
			{
				digits[7].GetComponent<SpriteRenderer>().sprite = null;
				digits[4].transform.position = new Vector3(transform.position.x + 3.4f, digits[4].transform.position.y, digits[4].transform.position.z);
				digits[5].transform.position = new Vector3(transform.position.x + 3.0f, digits[5].transform.position.y, digits[5].transform.position.z);
				digits[6].transform.position = new Vector3(transform.position.x + 2.6f, digits[6].transform.position.y, digits[6].transform.position.z);
			}

			if (p3 == 0 && p4 == 0)
			{
				digits[6].GetComponent<SpriteRenderer>().sprite = null;
				digits[4].transform.position = new Vector3(transform.position.x + 3.0f, digits[4].transform.position.y, digits[4].transform.position.z);
				digits[5].transform.position = new Vector3(transform.position.x + 2.6f, digits[5].transform.position.y, digits[5].transform.position.z);
            }

			if (p2 == 0 && p3 == 0 && p4 == 0)
			{
				digits[5].GetComponent<SpriteRenderer>().sprite = null;
				digits[4].transform.position = new Vector3(transform.position.x + 2.6f, digits[4].transform.position.y, digits[4].transform.position.z);
            }

			// The clock advances only at normal speed, so it halts while time is slowed to 0.5 or
			// paused.
			if (Time.timeScale == 1)
				sec1 += Time.deltaTime;
			
			// Clock digits roll over at 10 seconds, 6 tens of seconds and 6 minutes, giving mm:ss;
			// 0:59 plus one second becomes 1:00.
			if (sec1 >= 10)
			{
				sec1 = 0;
				sec2 = sec2 + 1;
			}

			if (sec2 >= 6)
			{
				sec2 = 0;
				min1 = min1 + 1;
			}

			if (min1 >= 6)
			{
				min1 = 0;
				min2 = min2 + 1;
			}
            
            // FloorToInt takes the whole-second part of the accumulator for the ones-of-seconds
            // sprite.
            digits[0].GetComponent<SpriteRenderer>().sprite = sprs[Mathf.FloorToInt(sec1)];
			digits[1].GetComponent<SpriteRenderer>().sprite = sprs[sec2];
			digits[2].GetComponent<SpriteRenderer>().sprite = sprs[min1];
			digits[3].GetComponent<SpriteRenderer>().sprite = sprs[min2];
		}

        if (stage == 1)
        {
            // Tracks a's x on every frame so the end panel stays with it.
            transform.position = new Vector3(a.transform.position.x, transform.position.y, transform.position.z);

			// Eases y toward 3.8 by one eighth of the remaining gap per frame; the snap below ends
			// the approach once y is within 0.002.
			if (transform.position.y > 3.8f)
				transform.position = new Vector3(transform.position.x, transform.position.y - (transform.position.y - 3.8f) / 8, transform.position.z);
            
            if (transform.position.y < 3.802f)
                transform.position = new Vector3(transform.position.x, 3.8f, transform.position.z);

            // The text objects are removed on entering the end screen; this loop runs on every
            // stage 1 frame.
            for (i = 0; i < text.Length; i++)
                Destroy(text[i]);

			digits[4].GetComponent<SpriteRenderer>().sprite = sprs[StaticVars.playPoints + 10];
			digits[5].GetComponent<SpriteRenderer>().sprite = sprs[p2 + 10];
			digits[6].GetComponent<SpriteRenderer>().sprite = sprs[p3 + 10];
			digits[7].GetComponent<SpriteRenderer>().sprite = sprs[p4 + 10];

			// The score now sits left of this object, with the ones digit at x-1.8 and each higher
			// digit 0.6 further left. For scores below 1000, the blocks below keep the highest
			// shown digit at x-3.0.
			digits[4].transform.position = new Vector3(transform.position.x - 1.8f, digits[4].transform.position.y, digits[4].transform.position.z);
			digits[5].transform.position = new Vector3(transform.position.x - 2.4f, digits[5].transform.position.y, digits[5].transform.position.z);
			digits[6].transform.position = new Vector3(transform.position.x - 3.0f, digits[6].transform.position.y, digits[6].transform.position.z);
			digits[7].transform.position = new Vector3(transform.position.x - 3.6f, digits[7].transform.position.y, digits[7].transform.position.z);
            
			if (p4 == 0)
			{
				digits[7].GetComponent<SpriteRenderer>().sprite = null;
				digits[4].transform.position = new Vector3(transform.position.x - 1.8f, digits[4].transform.position.y, digits[4].transform.position.z);
				digits[5].transform.position = new Vector3(transform.position.x - 2.4f, digits[5].transform.position.y, digits[5].transform.position.z);
				digits[6].transform.position = new Vector3(transform.position.x - 3.0f, digits[6].transform.position.y, digits[6].transform.position.z);
			}

			if (p3 == 0 && p4 == 0)
			{
				digits[6].GetComponent<SpriteRenderer>().sprite = null;
				digits[4].transform.position = new Vector3(transform.position.x - 2.4f, digits[4].transform.position.y, digits[4].transform.position.z);
				digits[5].transform.position = new Vector3(transform.position.x - 3.0f, digits[5].transform.position.y, digits[5].transform.position.z);
            }

			if (p2 == 0 && p3 == 0 && p4 == 0)
			{
				digits[5].GetComponent<SpriteRenderer>().sprite = null;
				digits[4].transform.position = new Vector3(transform.position.x - 3.0f, digits[4].transform.position.y, digits[4].transform.position.z);
            }

			// Vertical alignment is done separately, so the x placement above works whichever
			// leading-zero case applied.
			digits[4].transform.position = new Vector3(digits[4].transform.position.x, transform.position.y, digits[4].transform.position.z);
			digits[5].transform.position = new Vector3(digits[5].transform.position.x, transform.position.y, digits[5].transform.position.z);
			digits[6].transform.position = new Vector3(digits[6].transform.position.x, transform.position.y, digits[6].transform.position.z);
			digits[7].transform.position = new Vector3(digits[7].transform.position.x, transform.position.y, digits[7].transform.position.z);

			// Time goes to the right, from x+1.6 to x+3.6, as digits 3, 2, separator 8, 1, 0: tens
			// of minutes, minutes, separator, tens of seconds, seconds.
			digits[0].transform.position = new Vector3(transform.position.x + 3.6f, digits[0].transform.position.y, digits[0].transform.position.z);
			digits[1].transform.position = new Vector3(transform.position.x + 3.0f, digits[1].transform.position.y, digits[1].transform.position.z);
			digits[8].transform.position = new Vector3(transform.position.x + 2.6f, digits[8].transform.position.y, digits[8].transform.position.z);
			digits[2].transform.position = new Vector3(transform.position.x + 2.2f, digits[2].transform.position.y, digits[2].transform.position.z);
			digits[3].transform.position = new Vector3(transform.position.x + 1.6f, digits[3].transform.position.y, digits[3].transform.position.z);

			digits[0].transform.position = new Vector3(digits[0].transform.position.x, transform.position.y, digits[0].transform.position.z);
			digits[1].transform.position = new Vector3(digits[1].transform.position.x, transform.position.y, digits[1].transform.position.z);
			digits[8].transform.position = new Vector3(digits[8].transform.position.x, transform.position.y, digits[8].transform.position.z);
			digits[2].transform.position = new Vector3(digits[2].transform.position.x, transform.position.y, digits[2].transform.position.z);
			digits[3].transform.position = new Vector3(digits[3].transform.position.x, transform.position.y, digits[3].transform.position.z);

            digits[0].GetComponent<SpriteRenderer>().sprite = sprs[Mathf.FloorToInt(sec1) + 10];
			digits[1].GetComponent<SpriteRenderer>().sprite = sprs[sec2 + 10];
			digits[8].GetComponent<SpriteRenderer>().sprite = sprs[20];
			digits[2].GetComponent<SpriteRenderer>().sprite = sprs[min1 + 10];
			digits[3].GetComponent<SpriteRenderer>().sprite = sprs[min2 + 10];

			// Rebuilds the score as one integer; digits 1, 2, 3, 4 from thousands down give 1234.
			total = StaticVars.playPoints + p2 * 10 + p3 * 100 + p4 * 1000;

            if (!saved)
            {
                saved = true;
				// Adds this run's score to a total kept across runs. PlayerPrefs.GetInt yields 0
				// for a missing key, so the total and every record start from 0.
				PlayerPrefs.SetInt("totalPoints", (PlayerPrefs.GetInt("totalPoints") + total));
                
                // Difficulty values 0 to 3 select the key prefixes easy, normal, hard and
                // extraHard; any other value saves only the running total.
                if (StaticVars.difficulty == 0)
                {
                    if (PlayerPrefs.GetInt("easyHS") < total)
                    {
                        PlayerPrefs.SetInt("easyHS", total);
                        Instantiate(ins[0], new Vector3(transform.position.x - 2.4f, 1, -12), Quaternion.identity);
                    }

                    // Time is packed as the decimal digits mmss: 12:34.7 gives 1234.7 and is
                    // stored truncated as 1234. Because the test is less-than, a longer time
                    // counts as the better record.
                    if (PlayerPrefs.GetInt("easyBT") < (sec1 + sec2 * 10 + min1 * 100 + min2 * 1000))
                    {
                        PlayerPrefs.SetInt("easyBT", (int)(sec1 + sec2 * 10 + min1 * 100 + min2 * 1000));
                        Instantiate(ins[1], new Vector3(transform.position.x + 2.4f, 1, -12), Quaternion.identity);
                    }
				}

                if (StaticVars.difficulty == 1)
                {
                    if (PlayerPrefs.GetInt("normalHS") < total)
                    {
                        PlayerPrefs.SetInt("normalHS", total);
                        Instantiate(ins[0], new Vector3(transform.position.x - 2.4f, 1, -12), Quaternion.identity);
                    }

                    if (PlayerPrefs.GetInt("normalBT") < (sec1 + sec2 * 10 + min1 * 100 + min2 * 1000))
                    {
                        PlayerPrefs.SetInt("normalBT", (int)(sec1 + sec2 * 10 + min1 * 100 + min2 * 1000));
                        Instantiate(ins[1], new Vector3(transform.position.x + 2.4f, 1, -12), Quaternion.identity);
                    }
				}

                if (StaticVars.difficulty == 2)
                {
                    if (PlayerPrefs.GetInt("hardHS") < total)
                    {
                        PlayerPrefs.SetInt("hardHS", total);
                        Instantiate(ins[0], new Vector3(transform.position.x - 2.4f, 1, -12), Quaternion.identity);
                    }

                    if (PlayerPrefs.GetInt("hardBT") < (sec1 + sec2 * 10 + min1 * 100 + min2 * 1000))
                    {
                        PlayerPrefs.SetInt("hardBT", (int)(sec1 + sec2 * 10 + min1 * 100 + min2 * 1000));
                        Instantiate(ins[1], new Vector3(transform.position.x + 2.4f, 1, -12), Quaternion.identity);
                    }
				}

                // The same score and time checks as above, under the extraHard keys.
                if (StaticVars.difficulty == 3)
                {
                    if (PlayerPrefs.GetInt("extraHardHS") < total)
                    {
                        PlayerPrefs.SetInt("extraHardHS", total);
                        Instantiate(ins[0], new Vector3(transform.position.x - 2.4f, 1, -12), Quaternion.identity);
                    }

                    if (PlayerPrefs.GetInt("extraHardBT") < (sec1 + sec2 * 10 + min1 * 100 + min2 * 1000))
                    {
                        PlayerPrefs.SetInt("extraHardBT", (int)(sec1 + sec2 * 10 + min1 * 100 + min2 * 1000));
                        Instantiate(ins[1], new Vector3(transform.position.x + 2.4f, 1, -12), Quaternion.identity);
                    }
                }
            }
            
        }
        
    }
}
