/*
 * Drives a level-select screen. Each frame it reads four high scores and four times from
 * PlayerPrefs, splits each into four decimal digits and shows them as digit sprites. It also turns
 * presses on five scene objects into either a scene load with a chosen difficulty or an exit. A
 * press is seen through a "Released" tag on the object and is gated by acceptsPress, so only the
 * first accepted press acts. The screen lasts only while the shared StaticVars.stage is 1; any
 * other value makes Update destroy buttons[5] to [9] at once and the whole GameObject 0.6 seconds
 * later.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayScript : MonoBehaviour
{
    /// <summary>
    /// Indexed by position: 0 exits, 1 to 4 pick difficulty 0 to 3 and also serve as the x anchors
    /// for each level's score digits, 5 to 9 appear after a delay and are destroyed on exit, 10 to
    /// 25 are score digit slots and 26 to 41 are time digit slots, four per level with the
    /// thousands slot first. The array must hold at least 42 entries.
    /// </summary>
    public GameObject[] buttons;
    /// <summary>
    /// Each digit is used directly as an index, so entry d must be the sprite for digit d and the
    /// array needs at least ten entries.
    /// </summary>
    public Sprite[] sprs;
    /// <summary>
    /// p1 to p16 hold the four score digits of the four levels in turn, ones digit first: p1 to p4
    /// for easy, p5 to p8 for normal, and so on. They are recomputed every frame.
    /// </summary>
    private int p1;
    private int p2;
    private int p3;
    private int p4;
    private int p5;
    private int p6;
    private int p7;
    private int p8;
    private int p9;
    private int p10;
    private int p11;
    private int p12;
    private int p13;
    private int p14;
    private int p15;
    private int p16;
    /// <summary>
    /// t1 to t16 hold the time digits, laid out the same way as p1 to p16.
    /// </summary>
    private int t1;
    private int t2;
    private int t3;
    private int t4;
    private int t5;
    private int t6;
    private int t7;
    private int t8;
    private int t9;
    private int t10;
    private int t11;
    private int t12;
    private int t13;
    private int t14;
    private int t15;
    private int t16;
    /// <summary>
    /// Lets the exit branch in Update run only once, so the delayed Destroy is scheduled and
    /// buttons[5] to [9] are destroyed a single time.
    /// </summary>
    private bool open = true;
    /// <summary>
    /// Starts true and is cleared by the first accepted button press, after which no button's tag
    /// is acted on again for the life of this object.
    /// </summary>
    private bool acceptsPress = true;

    public virtual void Start()
    {
        // These five are hidden at start and shown again by Ins 0.2 seconds later.
        buttons[5].SetActive(false);
        buttons[6].SetActive(false);
        buttons[7].SetActive(false);
        buttons[8].SetActive(false);
        buttons[9].SetActive(false);
        // Invoke calls Ins by name, so renaming Ins breaks the call without a compile error.
        Invoke("Ins",0.2f);
    }

    public virtual void Update()
    {
        // Ones digit: n minus n rounded down to tens. For n = 4372 this gives 4372 - 4370 = 2. A
        // missing key reads as 0, which shows a single centred 0. Only the last four digits of a
        // larger value are shown, since every digit is taken from n modulo 10000.
        this.p1 = PlayerPrefs.GetInt("easyHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyHS") / 10) * 10;
        // Subtracting the ones digit rather than its place value still works because the integer
        // division drops it. For 4372: (4372 - 4300 - 2) / 10 = 70 / 10 = 7.
        this.p2 = (PlayerPrefs.GetInt("easyHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyHS") / 100) * 100 - this.p1) / 10;
        // For 4372: (4372 - 4000 - 2 - 7) / 100 = 363 / 100 = 3. The digits subtracted total at
        // most 18, so they never pull the quotient below the hundreds digit.
        this.p3 = (PlayerPrefs.GetInt("easyHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyHS") / 1000) * 1000 - this.p1 - this.p2) / 100;
        // For 4372: (4372 - 0 - 2 - 7 - 3) / 1000 = 4360 / 1000 = 4.
        this.p4 = (PlayerPrefs.GetInt("easyHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyHS") / 10000) * 10000 - this.p1 - this.p2 - this.p3) / 1000;
        ((SpriteRenderer) this.buttons[13].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p1];
        ((SpriteRenderer) this.buttons[12].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p2];
        ((SpriteRenderer) this.buttons[11].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p3];
        ((SpriteRenderer) this.buttons[10].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p4];
        // A zero thousands digit blanks its slot and re-centres the other three on buttons[1] at
        // offsets -0.4, 0 and +0.4. Positions are only ever written here, never restored, so a
        // four-digit score leaves the slots where the scene placed them.
        if (this.p4 == 0)
        {
            ((SpriteRenderer) this.buttons[10].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[11].transform.position;
            position.x = this.buttons[1].transform.position.x - 0.4f;
            this.buttons[11].transform.position = position;
            position = this.buttons[12].transform.position;
            position.x = this.buttons[1].transform.position.x;
            this.buttons[12].transform.position = position;
            position = this.buttons[13].transform.position;
            position.x = this.buttons[1].transform.position.x + 0.4f;
            this.buttons[13].transform.position = position;
        }
        // This block runs after the one above and overrides the positions it just set. For a score
        // of 57 the tens and ones move to -0.2 and +0.2, and the hundreds slot is blanked.
        if ((this.p4 == 0) && (this.p3 == 0))
        {
            ((SpriteRenderer) this.buttons[11].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[12].transform.position;
            position.x = this.buttons[1].transform.position.x - 0.2f;
            this.buttons[12].transform.position = position;
            position = this.buttons[13].transform.position;
            position.x = this.buttons[1].transform.position.x + 0.2f;
            this.buttons[13].transform.position = position;
        }
        // With three leading zeros only the ones slot stays, placed exactly on the anchor. This is
        // what a score of 0 or a missing key shows.
        if (((this.p4 == 0) && (this.p3 == 0)) && (this.p2 == 0))
        {
            ((SpriteRenderer) this.buttons[12].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[13].transform.position;
            position.x = this.buttons[1].transform.position.x;
            this.buttons[13].transform.position = position;
        }
        // Same digit split and centring as for easy, using normalHS, slots 14 to 17 and buttons[2]
        // as the anchor.
        this.p5 = PlayerPrefs.GetInt("normalHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalHS") / 10) * 10;
        this.p6 = (PlayerPrefs.GetInt("normalHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalHS") / 100) * 100 - this.p5) / 10;
        this.p7 = (PlayerPrefs.GetInt("normalHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalHS") / 1000) * 1000 - this.p5 - this.p6) / 100;
        this.p8 = (PlayerPrefs.GetInt("normalHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalHS") / 10000) * 10000 - this.p5 - this.p6 - this.p7) / 1000;
        ((SpriteRenderer) this.buttons[17].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p5];
        ((SpriteRenderer) this.buttons[16].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p6];
        ((SpriteRenderer) this.buttons[15].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p7];
        ((SpriteRenderer) this.buttons[14].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p8];
        // The three blocks below must keep this order, since each later one overrides positions
        // set by the earlier ones.
        if (this.p8 == 0)
        {
            ((SpriteRenderer) this.buttons[14].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[15].transform.position;
            position.x = this.buttons[2].transform.position.x - 0.4f;
            this.buttons[15].transform.position = position;
            position = this.buttons[16].transform.position;
            position.x = this.buttons[2].transform.position.x;
            this.buttons[16].transform.position = position;
            position = this.buttons[17].transform.position;
            position.x = this.buttons[2].transform.position.x + 0.4f;
            this.buttons[17].transform.position = position;
        }
        if ((this.p8 == 0) && (this.p7 == 0))
        {
            ((SpriteRenderer) this.buttons[15].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[16].transform.position;
            position.x = this.buttons[2].transform.position.x - 0.2f;
            this.buttons[16].transform.position = position;
            position = this.buttons[17].transform.position;
            position.x = this.buttons[2].transform.position.x + 0.2f;
            this.buttons[17].transform.position = position;
        }
        if (((this.p8 == 0) && (this.p7 == 0)) && (this.p6 == 0))
        {
            ((SpriteRenderer) this.buttons[16].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[17].transform.position;
            position.x = this.buttons[2].transform.position.x;
            this.buttons[17].transform.position = position;
        }
        // Same as above for hardHS, with slots 18 to 21 anchored on buttons[3].
        this.p9 = PlayerPrefs.GetInt("hardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardHS") / 10) * 10;
        this.p10 = (PlayerPrefs.GetInt("hardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardHS") / 100) * 100 - this.p9) / 10;
        this.p11 = (PlayerPrefs.GetInt("hardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardHS") / 1000) * 1000 - this.p9 - this.p10) / 100;
        this.p12 = (PlayerPrefs.GetInt("hardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardHS") / 10000) * 10000 - this.p9 - this.p10 - this.p11) / 1000;
        ((SpriteRenderer) this.buttons[21].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p9];
        ((SpriteRenderer) this.buttons[20].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p10];
        ((SpriteRenderer) this.buttons[19].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p11];
        ((SpriteRenderer) this.buttons[18].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p12];
        if (this.p12 == 0)
        {
            ((SpriteRenderer) this.buttons[18].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[19].transform.position;
            position.x = this.buttons[3].transform.position.x - 0.4f;
            this.buttons[19].transform.position = position;
            position = this.buttons[20].transform.position;
            position.x = this.buttons[3].transform.position.x;
            this.buttons[20].transform.position = position;
            position = this.buttons[21].transform.position;
            position.x = this.buttons[3].transform.position.x + 0.4f;
            this.buttons[21].transform.position = position;
        }
        if ((this.p12 == 0) && (this.p11 == 0))
        {
            ((SpriteRenderer) this.buttons[19].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[20].transform.position;
            position.x = this.buttons[3].transform.position.x - 0.2f;
            this.buttons[20].transform.position = position;
            position = this.buttons[21].transform.position;
            position.x = this.buttons[3].transform.position.x + 0.2f;
            this.buttons[21].transform.position = position;
        }
        if (((this.p12 == 0) && (this.p11 == 0)) && (this.p10 == 0))
        {
            ((SpriteRenderer) this.buttons[20].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[21].transform.position;
            position.x = this.buttons[3].transform.position.x;
            this.buttons[21].transform.position = position;
        }
        // Same as above for extraHardHS, with slots 22 to 25 anchored on buttons[4].
        this.p13 = PlayerPrefs.GetInt("extraHardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardHS") / 10) * 10;
        this.p14 = (PlayerPrefs.GetInt("extraHardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardHS") / 100) * 100 - this.p13) / 10;
        this.p15 = (PlayerPrefs.GetInt("extraHardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardHS") / 1000) * 1000 - this.p13 - this.p14) / 100;
        this.p16 = (PlayerPrefs.GetInt("extraHardHS") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardHS") / 10000) * 10000 - this.p13 - this.p14 - this.p15) / 1000;
        ((SpriteRenderer) this.buttons[25].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p13];
        ((SpriteRenderer) this.buttons[24].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p14];
        ((SpriteRenderer) this.buttons[23].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p15];
        ((SpriteRenderer) this.buttons[22].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.p16];
        if (this.p16 == 0)
        {
            ((SpriteRenderer) this.buttons[22].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[23].transform.position;
            position.x = this.buttons[4].transform.position.x - 0.4f;
            this.buttons[23].transform.position = position;
            position = this.buttons[24].transform.position;
            position.x = this.buttons[4].transform.position.x;
            this.buttons[24].transform.position = position;
            position = this.buttons[25].transform.position;
            position.x = this.buttons[4].transform.position.x + 0.4f;
            this.buttons[25].transform.position = position;
        }
        if ((this.p16 == 0) && (this.p15 == 0))
        {
            ((SpriteRenderer) this.buttons[23].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[24].transform.position;
            position.x = this.buttons[4].transform.position.x - 0.2f;
            this.buttons[24].transform.position = position;
            position = this.buttons[25].transform.position;
            position.x = this.buttons[4].transform.position.x + 0.2f;
            this.buttons[25].transform.position = position;
        }
        if (((this.p16 == 0) && (this.p15 == 0)) && (this.p14 == 0))
        {
            ((SpriteRenderer) this.buttons[24].GetComponent(typeof(SpriteRenderer))).sprite = null;
            Vector3 position = this.buttons[25].transform.position;
            position.x = this.buttons[4].transform.position.x;
            this.buttons[25].transform.position = position;
        }
        // Times always show all four digits, leading zeros included, and are never re-centred. Each
        // level's ones digit goes to the last of its four slots and the thousands to the first.
        this.t1 = PlayerPrefs.GetInt("easyBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyBT") / 10) * 10;
        // Same digit method as the scores. For a stored time of 305 the slots show 0, 3, 0, 5.
        this.t2 = (PlayerPrefs.GetInt("easyBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyBT") / 100) * 100 - this.t1) / 10;
        this.t3 = (PlayerPrefs.GetInt("easyBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyBT") / 1000) * 1000 - this.t1 - this.t2) / 100;
        this.t4 = (PlayerPrefs.GetInt("easyBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("easyBT") / 10000) * 10000 - this.t1 - this.t2 - this.t3) / 1000;
        ((SpriteRenderer) this.buttons[29].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t1];
        ((SpriteRenderer) this.buttons[28].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t2];
        ((SpriteRenderer) this.buttons[27].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t3];
        ((SpriteRenderer) this.buttons[26].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t4];
        // The normal time goes to slots 30 to 33, with the ones digit in slot 33.
        this.t5 = PlayerPrefs.GetInt("normalBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalBT") / 10) * 10;
        this.t6 = (PlayerPrefs.GetInt("normalBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalBT") / 100) * 100 - this.t5) / 10;
        this.t7 = (PlayerPrefs.GetInt("normalBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalBT") / 1000) * 1000 - this.t5 - this.t6) / 100;
        this.t8 = (PlayerPrefs.GetInt("normalBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("normalBT") / 10000) * 10000 - this.t5 - this.t6 - this.t7) / 1000;
        ((SpriteRenderer) this.buttons[33].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t5];
        ((SpriteRenderer) this.buttons[32].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t6];
        ((SpriteRenderer) this.buttons[31].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t7];
        ((SpriteRenderer) this.buttons[30].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t8];
        // The hard time goes to slots 34 to 37.
        this.t9 = PlayerPrefs.GetInt("hardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardBT") / 10) * 10;
        this.t10 = (PlayerPrefs.GetInt("hardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardBT") / 100) * 100 - this.t9) / 10;
        this.t11 = (PlayerPrefs.GetInt("hardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardBT") / 1000) * 1000 - this.t9 - this.t10) / 100;
        this.t12 = (PlayerPrefs.GetInt("hardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("hardBT") / 10000) * 10000 - this.t9 - this.t10 - this.t11) / 1000;
        ((SpriteRenderer) this.buttons[37].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t9];
        ((SpriteRenderer) this.buttons[36].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t10];
        ((SpriteRenderer) this.buttons[35].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t11];
        ((SpriteRenderer) this.buttons[34].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t12];
        // The extra hard time goes to slots 38 to 41.
        this.t13 = PlayerPrefs.GetInt("extraHardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardBT") / 10) * 10;
        this.t14 = (PlayerPrefs.GetInt("extraHardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardBT") / 100) * 100 - this.t13) / 10;
        this.t15 = (PlayerPrefs.GetInt("extraHardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardBT") / 1000) * 1000 - this.t13 - this.t14) / 100;
        this.t16 = (PlayerPrefs.GetInt("extraHardBT") - Mathf.FloorToInt(PlayerPrefs.GetInt("extraHardBT") / 10000) * 10000 - this.t13 - this.t14 - this.t15) / 1000;
        ((SpriteRenderer) this.buttons[41].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t13];
        ((SpriteRenderer) this.buttons[40].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t14];
        ((SpriteRenderer) this.buttons[39].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t15];
        ((SpriteRenderer) this.buttons[38].GetComponent(typeof(SpriteRenderer))).sprite = this.sprs[this.t16];
        // Escape is read with GetKey and is not gated by acceptsPress. Setting stage to 0 is what
        // triggers the exit branch further down in this same frame.
        if ((((this.buttons[0].tag == "Released") && this.acceptsPress) || Input.GetKey(KeyCode.Escape)))
        {
            // Because each check below also tests acceptsPress, the order of the checks sets
            // priority. If several objects carry the tag in the same frame, the first one in order
            // (0, then 1 to 4) wins and the rest are skipped. This class only reads the "Released"
            // tag; it never sets or clears it.
            this.acceptsPress = false;
            StaticVars.stage = 0;
        }
        // Each difficulty button sets stage to 0, which also triggers the exit branch at the end
        // of this same Update call before the load takes effect.
        if (((this.buttons[1].tag == "Released") && this.acceptsPress))
        {
            this.acceptsPress = false;
            StaticVars.stage = 0;
            // StaticVars.difficulty is assigned after LoadLevel returns, still within this Update
            // call. Buttons 1 to 4 map to difficulty 0 to 3.
            Application.LoadLevel(2);
            StaticVars.difficulty = 0;
        }
        if (((this.buttons[2].tag == "Released") && this.acceptsPress))
        {
            this.acceptsPress = false;
            StaticVars.stage = 0;
            Application.LoadLevel(2);
            StaticVars.difficulty = 1;
        }
        if (((this.buttons[3].tag == "Released") && this.acceptsPress))
        {
            this.acceptsPress = false;
            StaticVars.stage = 0;
            Application.LoadLevel(2);
            StaticVars.difficulty = 2;
        }
        if (((this.buttons[4].tag == "Released") && this.acceptsPress))
        {
            this.acceptsPress = false;
            StaticVars.stage = 0;
            Application.LoadLevel(2);
            StaticVars.difficulty = 3;
        }
        // Any stage value other than 1 closes the screen, whether it was set by the checks above
        // or elsewhere. If stage is not 1 when the scene begins, this branch runs on the first
        // frame.
        if ((StaticVars.stage != 1) && this.open)
        {
            this.open = false;
            // Invoke calls this class's own Destroy method by name after 0.6 seconds, while the
            // five objects below go at once.
            Invoke("Destroy", 0.6f);
            // These are the same objects that Ins may later try to reactivate, which is why Ins
            // tests each one first.
            UnityEngine.Object.Destroy(this.buttons[5].gameObject);
            UnityEngine.Object.Destroy(this.buttons[6].gameObject);
            UnityEngine.Object.Destroy(this.buttons[7].gameObject);
            UnityEngine.Object.Destroy(this.buttons[8].gameObject);
            UnityEngine.Object.Destroy(this.buttons[9].gameObject);
        }
    }

    public virtual void Ins()
    {
        // If the exit branch ran within the first 0.2 seconds, these objects are already
        // destroyed. Unity's == treats a destroyed object as equal to null, so the check skips
        // them instead of calling SetActive on them.
        if(this.buttons[5]!=null)this.buttons[5].SetActive(true);
        if(this.buttons[6]!=null)this.buttons[6].SetActive(true);
        if(this.buttons[7]!=null)this.buttons[7].SetActive(true);
        if(this.buttons[8]!=null)this.buttons[8].SetActive(true);
        if(this.buttons[9]!=null)this.buttons[9].SetActive(true);
    }

    public virtual void Destroy()
    {
        // Removes the whole GameObject this component sits on, which also ends this component and
        // its Update loop.
        UnityEngine.Object.Destroy(base.gameObject);
    }

    public virtual void Main()
    {
    }
}
