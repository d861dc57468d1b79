/*
 * Drives the home screen on every frame. It animates a particle effect and spawns bubble prefabs
 * at a rate that grows with the stored "totalPoints". It draws that total as up to six digit
 * sprites centred on x = 0, and opens one of three menus when a button object has the "Released"
 * tag. The shared StaticVars.stage value links these parts: Awake resets it to 0, opening a menu
 * sets it to 1, 2 or 3, and the camera slides toward y = 0 while it is 0 and toward y = -10
 * otherwise. The total is read from PlayerPrefs on every frame rather than cached.
 */
using UnityEngine;

[System.Serializable]
public class HomeScript : MonoBehaviour
{
    /// <summary>
    /// Prefabs spawned on both sides of the view. Index 0 is the usual bubble and index 1 the rare
    /// one, chosen for about one spawn in a thousand.
    /// </summary>
    public GameObject[] bubbles;
    /// <summary>
    /// Scene objects addressed by fixed index. Indexes 0 to 2 are polled for the "Released" tag to
    /// open menus, 3 holds the ParticleSystem that is varied every frame, and 4 to 9 carry the
    /// SpriteRenderers for the score digits, from hundred-thousands (4) down to ones (9).
    /// </summary>
    public GameObject[] buttons;
    /// <summary>
    /// Menu prefabs, where menus[i] is created at the origin when buttons[i] is released, for i
    /// from 0 to 2.
    /// </summary>
    public GameObject[] menus;
    /// <summary>
    /// Digit sprites indexed by digit value, so the array needs at least ten entries for the digits
    /// 0 to 9.
    /// </summary>
    public Sprite[] sprs;
    float cost1 = 100;
    float cost2 = 100;
    float cost3 = 100;
    float cost4 = 100;
    float cost5 = 100;
    /// <summary>
    /// Decimal digits of "totalPoints", recomputed on every Update: p1 is the ones digit, p2 the
    /// tens, and so on up to p6 for hundred-thousands.
    /// </summary>
    int p1;
    int p2;
    int p3;
    int p4;
    int p5;
    int p6;

    /// <summary>
    /// Puts the scene into its home state: stage 0 enables the button checks and the upward camera
    /// slide in Update. Health is refilled from the stored "maxHealth", which PlayerPrefs.GetInt
    /// returns as 0 if the key is absent. Time.timeScale is global across scenes, so setting it to
    /// 1 makes time-scaled motion run at normal speed whatever value an earlier scene left.
    /// </summary>
    void Awake()
    {
        StaticVars.stage = 0;

        StaticVars.health = PlayerPrefs.GetInt("maxHealth");
        Time.timeScale = 1;
    }

    /// <summary>
    /// Runs in a fixed order each frame: particle jitter, bubble spawning, digit extraction and
    /// layout, menu triggers, then camera movement. The menu triggers run before the camera block,
    /// so a menu opened this frame already starts the camera moving down in the same frame.
    /// </summary>
    void Update()
    {
        ((ParticleSystem)buttons[3].GetComponent(typeof(ParticleSystem))).startSpeed = Random.Range(2.0f, 4.0f);
        ((ParticleSystem)buttons[3].GetComponent(typeof(ParticleSystem))).startSize = Random.Range(0.8f, 1.2f);

        // The size just drawn lies between 0.8 and 1.2, so this test passes on every frame and the
        // size actually used is redrawn from 0.2 to 2.0.
        if (((ParticleSystem)buttons[3].GetComponent(typeof(ParticleSystem))).startSize >= 0.8f)
            ((ParticleSystem)buttons[3].GetComponent(typeof(ParticleSystem))).startSize = Random.Range(0.2f, 2.0f);

        ((ParticleSystem)buttons[3].GetComponent(typeof(ParticleSystem))).startColor = new Color(Random.Range(0.4f, 0.6f), Random.Range(0.4f,0.6f), 1, 1);

        // Bubble bands. Each band is a range of the stored total with a chance per frame to fire,
        // and the chance grows from 3% up to 40% as the total rises. A total of 0 matches no band.
        // Because the chance is checked per frame, the real spawn rate also depends on frame rate.
        if (PlayerPrefs.GetInt("totalPoints") > 0 && PlayerPrefs.GetInt("totalPoints") <= 80 && Random.Range(0, 1f) > 0.97f)
        {
            // Right-hand spawn, with x between 5 and 7. About 99.9% of spawns use bubbles[0] at y
            // = -1. The rest use bubbles[1] at y = -2 and z = 11. Random.Range(14, 15) uses the
            // integer overload, whose upper bound is exclusive, so z is always 14.
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            // Mirror spawn on the left side, with x between -5 and -7, using the same choice
            // between the two prefabs. Each band that fires therefore creates two bubbles.
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        // The bands touch end to end, each with an exclusive lower bound and an inclusive upper
        // bound, so at most one band can match any total. A total of 160, for example, falls in
        // this band and not the next.
        if (PlayerPrefs.GetInt("totalPoints") > 80 && PlayerPrefs.GetInt("totalPoints") <= 160 && Random.Range(0, 1f) > 0.94f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 160 && PlayerPrefs.GetInt("totalPoints") <= 240 && Random.Range(0, 1f) > 0.9f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 240 && PlayerPrefs.GetInt("totalPoints") <= 300 && Random.Range(0, 1f) > 0.87f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 300 && PlayerPrefs.GetInt("totalPoints") <= 400 && Random.Range(0, 1f) > 0.84f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 400 && PlayerPrefs.GetInt("totalPoints") <= 500 && Random.Range(0, 1f) > 0.8f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 500 && PlayerPrefs.GetInt("totalPoints") <= 600 && Random.Range(0, 1f) > 0.77f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 600 && PlayerPrefs.GetInt("totalPoints") <= 800 && Random.Range(0, 1f) > 0.73f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 800 && PlayerPrefs.GetInt("totalPoints") <= 1000 && Random.Range(0, 1f) > 0.7f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 1000 && PlayerPrefs.GetInt("totalPoints") <= 1200 && Random.Range(0, 1f) > 0.67f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        if (PlayerPrefs.GetInt("totalPoints") > 1200 && PlayerPrefs.GetInt("totalPoints") <= 1400 && Random.Range(0, 1f) > 0.64f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        // The top band has no upper limit. Its 40% chance with two bubbles per hit gives about 0.8
        // bubbles per frame on average for any total above 1400.
        if (PlayerPrefs.GetInt("totalPoints") > 1400 && Random.Range(0, 1f) > 0.6f)
        {
            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(5f, 7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(5f, 7f), -2, 11), Quaternion.identity);

            if (Random.Range(0, 1f) > 0.001f)
                Instantiate(bubbles[0], new Vector3(Random.Range(-5f, -7f), -1, Random.Range(14, 15)), Quaternion.identity);
            else
                Instantiate(bubbles[1], new Vector3(Random.Range(-5f, -7f), -2, 11), Quaternion.identity);
        }

        // Ones digit: the integer division already floors, so this is total minus total rounded
        // down to a multiple of 10. For 1234 it gives 1234 - 1230 = 4.
        p1 = PlayerPrefs.GetInt("totalPoints") - Mathf.FloorToInt(PlayerPrefs.GetInt("totalPoints") / 10) * 10;
        // Each higher digit takes the total modulo the next power of ten and subtracts the lower
        // digits found so far, then divides. The subtracted sum is always below the place value,
        // so integer division still lands on the right digit. For 1234: p2 = (34 - 4) / 10 = 3, p3
        // = (234 - 7) / 100 = 2, p4 = (1234 - 9) / 1000 = 1, and p5 = p6 = 0.
        p2 = (PlayerPrefs.GetInt("totalPoints") - Mathf.FloorToInt(PlayerPrefs.GetInt("totalPoints") / 100) * 100 - p1) / 10;
        p3 = (PlayerPrefs.GetInt("totalPoints") - Mathf.FloorToInt(PlayerPrefs.GetInt("totalPoints") / 1000) * 1000 - p1 - p2) / 100;
        p4 = (PlayerPrefs.GetInt("totalPoints") - Mathf.FloorToInt(PlayerPrefs.GetInt("totalPoints") / 10000) * 10000 - p1 - p2 - p3) / 1000;
        p5 = (PlayerPrefs.GetInt("totalPoints") - Mathf.FloorToInt(PlayerPrefs.GetInt("totalPoints") / 100000) * 100000 - p1 - p2 - p3 - p4) / 10000;
        // Only the lower six digits are kept, so a total of 1,234,567 is drawn as 234567. A
        // negative total would give negative digits, which are not valid indexes into sprs.
        p6 = (PlayerPrefs.GetInt("totalPoints") - Mathf.FloorToInt(PlayerPrefs.GetInt("totalPoints") / 1000000) * 1000000 - p1 - p2 - p3 - p4 - p5) / 100000;

        ((SpriteRenderer)buttons[9].GetComponent(typeof(SpriteRenderer))).sprite = sprs[p1];
        ((SpriteRenderer)buttons[8].GetComponent(typeof(SpriteRenderer))).sprite = sprs[p2];
        ((SpriteRenderer)buttons[7].GetComponent(typeof(SpriteRenderer))).sprite = sprs[p3];
        ((SpriteRenderer)buttons[6].GetComponent(typeof(SpriteRenderer))).sprite = sprs[p4];
        ((SpriteRenderer)buttons[5].GetComponent(typeof(SpriteRenderer))).sprite = sprs[p5];
        ((SpriteRenderer)buttons[4].GetComponent(typeof(SpriteRenderer))).sprite = sprs[p6];

        // Leading zeros are hidden by cascading blocks. Each later block runs after the earlier
        // ones and overwrites their positions, and the last matching block decides the layout.
        // Visible digits are spaced 0.4 apart and centred on x = 0. When p6 is not 0, no block
        // matches and the digit positions keep whatever x they already had.
        if (p6 == 0)
        {
            ((SpriteRenderer)buttons[4].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 _tempPos = buttons[5].transform.position;
            _tempPos.x = -0.8f;
            buttons[5].transform.position = _tempPos;

            _tempPos = buttons[6].transform.position;
            _tempPos.x = -0.4f;
            buttons[6].transform.position = _tempPos;

            _tempPos = buttons[7].transform.position;
            _tempPos.x = 0f;
            buttons[7].transform.position = _tempPos;

            _tempPos = buttons[8].transform.position;
            _tempPos.x = 0.4f;
            buttons[8].transform.position = _tempPos;

            _tempPos = buttons[9].transform.position;
            _tempPos.x = 0.8f;
            buttons[9].transform.position = _tempPos;
        }

        // With two leading zeros, four digits remain at -0.6, -0.2, 0.2 and 0.6. This is the final
        // layout for 1234, since p4 = 1 stops the cascade here.
        if (p6 == 0 && p5 == 0)
        {
            ((SpriteRenderer)buttons[5].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 _tempPos = buttons[6].transform.position;
            _tempPos.x = -0.6f;
            buttons[6].transform.position = _tempPos;

            _tempPos = buttons[7].transform.position;
            _tempPos.x = -0.2f;
            buttons[7].transform.position = _tempPos;

            _tempPos = buttons[8].transform.position;
            _tempPos.x = 0.2f;
            buttons[8].transform.position = _tempPos;

            _tempPos = buttons[9].transform.position;
            _tempPos.x = 0.6f;
            buttons[9].transform.position = _tempPos;
        }

        // Three digits remain, centred at -0.4, 0 and 0.4. The sprites were reassigned at the top
        // of Update, so a digit hidden on one frame reappears as soon as the total grows.
        if (p6 == 0 && p5 == 0 && p4 == 0)
        {
            ((SpriteRenderer)buttons[6].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 _tempPos = buttons[7].transform.position;
            _tempPos.x = -0.4f;
            buttons[7].transform.position = _tempPos;

            _tempPos = buttons[8].transform.position;
            _tempPos.x = 0f;
            buttons[8].transform.position = _tempPos;

            _tempPos = buttons[9].transform.position;
            _tempPos.x = 0.4f;
            buttons[9].transform.position = _tempPos;
        }

        if (p6 == 0 && p5 == 0 && p4 == 0 && p3 == 0)
        {
            ((SpriteRenderer)buttons[7].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 _tempPos = buttons[8].transform.position;
            _tempPos.x = -0.2f;
            buttons[8].transform.position = _tempPos;

            _tempPos = buttons[9].transform.position;
            _tempPos.x = 0.2f;
            buttons[9].transform.position = _tempPos;
        }

        // For a total below 10 only the ones digit remains, at x = 0. A total of 0 passes every
        // block and shows a single sprs[0].
        if (p6 == 0 && p5 == 0 && p4 == 0 && p3 == 0 && p2 == 0)
        {
            ((SpriteRenderer)buttons[8].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 _tempPos = buttons[9].transform.position;
            _tempPos.x = 0;
            buttons[9].transform.position = _tempPos;
        }

        // Opening a menu moves stage away from 0, which disables the other two checks. So at most
        // one menu opens per frame, with buttons[0] checked first, then buttons[1], then
        // buttons[2]. A button that stays tagged does not reopen its menu until stage returns to
        // 0.
        if (buttons[0].tag == "Released" && StaticVars.stage == 0)
        {
            Instantiate(menus[0], new Vector2(0, 0), Quaternion.identity);
            StaticVars.stage = 1;
        }

        if (buttons[1].tag == "Released" && StaticVars.stage == 0)
        {
            StaticVars.stage = 2;
            Instantiate(menus[1], new Vector2(0, 0), Quaternion.identity);
        }

        if (buttons[2].tag == "Released" && StaticVars.stage == 0)
        {
            StaticVars.stage = 3;
            Instantiate(menus[2], new Vector2(0, 0), Quaternion.identity);
        }

        // The camera moves 0.6 units per frame, so its speed depends on frame rate. Coming from
        // -10 it reaches -0.4 after 16 frames and overshoots to 0.2 on the 17th frame.
        if (StaticVars.stage == 0)
        {
            if (Camera.main.transform.position.y < 0)
            {
                Vector3 _tempPos = Camera.main.transform.position;
                _tempPos.y = Camera.main.transform.position.y + 0.6f;
                Camera.main.transform.position = _tempPos;
            }
            // This clamp runs right after the step in the same frame, so the overshoot is never
            // drawn and y ends at exactly 0.
            if (Camera.main.transform.position.y > 0)
            {
                Vector3 _tempPos = Camera.main.transform.position;
                _tempPos.y = 0;
                Camera.main.transform.position = _tempPos;
            }
        }
        else
        {
            // While any menu stage is active, the camera slides down toward y = -10 at the same
            // rate of 0.6 units per frame.
            if (Camera.main.transform.position.y > -10)
            {
                Vector3 _tempPos = Camera.main.transform.position;
                _tempPos.y = Camera.main.transform.position.y - 0.6f;
                Camera.main.transform.position = _tempPos;
            }
            // Clamps the downward overshoot in the same way: from 0, seventeen steps would reach
            // -10.2, which is reset to -10.
            if (Camera.main.transform.position.y < -10)
            {
                Vector3 _tempPos = Camera.main.transform.position;
                _tempPos.y = -10;
                Camera.main.transform.position = _tempPos;
            }
        }
    }
}
