/*
 * Turns a GUITexture trigger into a touch control for the sprite object held in the character
 * field. Start sorts the main camera's aspect into one of five bands and maps this object's own
 * name to an area code. It then sizes the texture's pixel inset as fractions of the screen and,
 * for area codes 0 to 2, places the character at an x that depends on the band. Update branches on
 * the area code every frame: codes above 2 other than 7 act as buttons that report touch state
 * through the character's tag and sprite color, code 7 drags the character sideways within limits,
 * and codes 0 to 2 act as controls only while StaticVars.stage is 0. The area code and band never
 * change after Start, and Unity runs Start before the first Update.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// One instance sits on each trigger object, and its private area code alone decides which of the
/// three behaviours Update runs, so the same component serves buttons, a drag control and
/// positioned controls.
/// </summary>
[Serializable]
public class ControlsScript : MonoBehaviour
{
    /// <summary>
    /// The object this trigger drives. Update writes its tag and its SpriteRenderer color, the drag
    /// branch and Start also write its x position, so it needs a SpriteRenderer for the color
    /// writes to work.
    /// </summary>
    public GameObject character;

    /// <summary>
    /// Behaviour code taken from this object's name in Start. It stays 0 when the name matches none
    /// of the listed names, and 0 is handled like the positioned controls 1 and 2.
    /// </summary>
    private int area;

    /// <summary>
    /// Drag state for area 7 only: set by a touch that begins on the texture, cleared by any touch
    /// that ends or is cancelled, and read in the same loop to move the character.
    /// </summary>
    private bool press;

    /// <summary>
    /// Input lock for button triggers whose costume part is locked and not affordable. Nothing in
    /// this class sets it back to false, so once set it stays set for the life of this component.
    /// </summary>
    private bool noClick;

    /// <summary>
    /// World-space form of the current dragging touch; written and read only inside the area 7 loop
    /// within one Update call.
    /// </summary>
    private Vector3 targetPosition;

    /// <summary>
    /// Aspect band from 0, the narrowest, to 4, the widest. It is used only to choose the
    /// character's x for area codes 0 to 2.
    /// </summary>
    private int aspectRatio;

    /// <summary>
    /// Runs once, before the first Update. The band and area code must both be resolved before the
    /// sizing and positioning below, since those steps read them.
    /// </summary>
    public virtual void Start()
    {
        // Bands are set from the widest down, and each later test has both a lower and an upper
        // bound, so exactly one assignment applies to any finite aspect. Examples: 16:9 is about
        // 1.778, giving band 4; 5:3 is about 1.667, giving 2; 16:10 is 1.6, giving 1; 4:3 is about
        // 1.333, giving 0.
        if (!(Camera.main.aspect <= 1.74f)) aspectRatio = 4;
        // Band 3 covers aspects above 1.68 up to and including 1.74. Each band's upper bound is
        // the next band's lower bound, so the bands meet without gaps or overlap.
        if (!(Camera.main.aspect <= 1.68f) && !(Camera.main.aspect > 1.74f)) aspectRatio = 3;
        if (!(Camera.main.aspect <= 1.63f) && !(Camera.main.aspect > 1.68f)) aspectRatio = 2;
        if (!(Camera.main.aspect <= 1.55f) && !(Camera.main.aspect > 1.63f)) aspectRatio = 1;
        // Band 0 takes everything at or below 1.55, including portrait aspects below 1.
        if (!(Camera.main.aspect > 1.55f)) aspectRatio = 0;
        // The object name is compared exactly, spaces and case included. Renaming a trigger in the
        // scene changes or removes its behaviour, and an unmatched name falls back to code 0.
        if (this.name == "Continue Trigger") area = 14;
        // Codes 11 and 12 share one size in Start, but only code 12 has extra behaviour in Update,
        // where it opens the share page.
        if (this.name == "Twitter Trigger") area = 12;
        if (this.name == "Facebook Trigger") area = 11;
        // Codes 1 and 2, together with the default 0, are the only codes that also move the
        // character in Start.
        if (this.name == "Right Trigger") area = 1;
        if (this.name == "Up Trigger") area = 2;
        if (this.name == "Play Trigger") area = 3;
        // These two names share code 8 and therefore one inset size.
        if (this.name == "Upgrades Trigger") area = 8;
        if (this.name == "Costumes Trigger") area = 8;
        // Code 5 has its own size and no special case in Update beyond the common button handling.
        if (this.name == "Home Trigger") area = 5;
        // Code 10 gets a square-ish inset of 20% by 20% of the screen.
        if (this.name == "Pause Trigger") area = 10;
        // The four names assigned code 4 here share one tall inset of 25% width by 52% height.
        if (this.name == "Easy Trigger") area = 4;
        if (this.name == "Normal Trigger") area = 4;
        if (this.name == "Hard Trigger") area = 4;
        if (this.name == "Extra Hard Trigger") area = 4;
        // Every name from here down to the last one assigned code 9 shares one size. In Update
        // they act as buttons, and the character's name plus StaticVars.stage decide whether input
        // is locked.
        if (this.name == "Speed Trigger") area = 9;
        if (this.name == "Jump Trigger") area = 9;
        if (this.name == "4*2 Trigger") area = 9;
        if (this.name == "Max Health Trigger") area = 9;
        if (this.name == "Health Regeneration Trigger") area = 9;
        if (this.name == "Magnet Trigger") area = 9;
        if (this.name == "Multiplier Trigger") area = 9;
        if (this.name == "Red Trigger") area = 9;
        if (this.name == "Green Trigger") area = 9;
        if (this.name == "Blue Trigger") area = 9;
        if (this.name == "Yellow Trigger") area = 9;
        if (this.name == "Zombie Trigger") area = 9;
        if (this.name == "Hazmat Trigger") area = 9;
        if (this.name == "Devil Trigger") area = 9;
        if (this.name == "Angel Trigger") area = 9;
        // Code 6 triggers also have their own x pinned at 0.25 every frame in Update.
        if (this.name == "Replay Trigger") area = 6;
        if (this.name == "Main Menu Trigger") area = 6;
        if (this.name == "Resume Trigger") area = 6;
        if (this.name == "Home2 Trigger") area = 6;
        if (this.name == "Restart Trigger") area = 6;
        // Code 7 is the only code that gets drag behaviour in Update; all three names here get the
        // same 44% by 10% inset.
        if (this.name == "Sfx Volume Trigger") area = 7;
        if (this.name == "Music Volume Trigger") area = 7;
        if (this.name == "Blood Volume Trigger") area = 7;
        // The positioned controls get an inset of 20% of screen width by 22% of height; on a 1920
        // by 1080 screen that is 384 by 237.6 pixels.
        if (area == 0 || area == 1 || area == 2)
        {
            // pixelInset is a Rect struct, so the code reads a copy, edits it and assigns it back;
            // editing the copy alone would not change the texture. Only width and height change,
            // and the inset's offsets keep their scene values.
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.2f;
            pixelInset.height = Screen.height * 0.22f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
            // Offsets move further from the centre as the screen widens: area 0 goes from -5.75 in
            // band 0 to -6.5 in band 4, area 1 from -3.25 to -4, and area 2 from 5.75 to 6.5. Only
            // x is set; y and z keep their scene values.
            if (aspectRatio == 0)
            {
                if (area == 0)
                {
                    // transform.position also returns a copy, so one axis is changed by the same
                    // read, edit and write-back pattern.
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -5.75f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 1)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -3.25f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 2)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = 5.75f;
                    this.character.transform.position = characterPosition;
                }
            }
            // Band 1 places each control 0.25 units further out than band 0: -6, -3.5 and 6.
            if (aspectRatio == 1)
            {
                if (area == 0)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -6;
                    this.character.transform.position = characterPosition;
                }
                if (area == 1)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -3.5f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 2)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = 6;
                    this.character.transform.position = characterPosition;
                }
            }
            // Band 2 adds another 0.25: -6.25, -3.75 and 6.25.
            if (aspectRatio == 2)
            {
                if (area == 0)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -6.25f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 1)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -3.75f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 2)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = 6.25f;
                    this.character.transform.position = characterPosition;
                }
            }
            // Band 3 moves only 0.05 beyond band 2: -6.3, -3.8 and 6.3.
            if (aspectRatio == 3)
            {
                if (area == 0)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -6.3f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 1)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -3.8f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 2)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = 6.3f;
                    this.character.transform.position = characterPosition;
                }
            }
            // Band 4, the widest, moves 0.2 beyond band 3: -6.5, -4 and 6.5.
            if (aspectRatio == 4)
            {
                if (area == 0)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -6.5f;
                    this.character.transform.position = characterPosition;
                }
                if (area == 1)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = -4;
                    this.character.transform.position = characterPosition;
                }
                if (area == 2)
                {
                    Vector3 characterPosition = this.character.transform.position;
                    characterPosition.x = 6.5f;
                    this.character.transform.position = characterPosition;
                }
            }
        }
        // Code 3 gets 46% by 18% of the screen; on 1280 by 720 that is 588.8 by 129.6 pixels. Like
        // every size below, it is read, edited and written back as a struct copy.
        if (area == 3)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.46f;
            pixelInset.height = Screen.height * 0.18f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // Code 4 is narrow and tall: 25% of width by 52% of height.
        if (area == 4)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.25f;
            pixelInset.height = Screen.height * 0.52f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // Code 5 is the smallest inset here, 16% by 14%.
        if (area == 5)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.16f;
            pixelInset.height = Screen.height * 0.14f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // Codes 6, 13 and 14 share half the screen width by 16.5% of its height.
        if (area == 6 || area == 13 || area == 14)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.5f;
            pixelInset.height = Screen.height * 0.165f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // The drag control's inset is wide and short, 44% by 10%, matching its sideways use.
        if (area == 7)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.44f;
            pixelInset.height = Screen.height * 0.1f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // Code 8 uses 27% by 18%.
        if (area == 8)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.27f;
            pixelInset.height = Screen.height * 0.18f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // Code 9 uses 25% by 26%.
        if (area == 9)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.25f;
            pixelInset.height = Screen.height * 0.26f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // Code 10 uses 20% by 20%, which is square in pixels only on a square screen.
        if (area == 10)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.2f;
            pixelInset.height = Screen.height * 0.2f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
        // Codes 11 and 12 use 14% by 20%; on 1920 by 1080 that is 268.8 by 216 pixels.
        if (area == 11 || area == 12)
        {
            Rect pixelInset = ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset;
            pixelInset.width = Screen.width * 0.14f;
            pixelInset.height = Screen.height * 0.2f;
            ((GUITexture) this.GetComponent(typeof(GUITexture))).pixelInset = pixelInset;
        }
    }

    /// <summary>
    /// Runs every frame and takes one branch per area code. The button branch and the branch for
    /// codes 0 to 2 both reset the character's tag and color first, so a tag such as Released lasts
    /// only for the frame in which it was set. Codes 0 to 2 do nothing at all while
    /// StaticVars.stage is not 0.
    /// </summary>
    public virtual void Update()
    {
        // One counter shared by all three touch loops below; each loop resets it to 0 before use.
        int index;
        // Button branch: every code above 2 except 7, which has its own drag branch below.
        if (area != 7 && area > 2)
        {
            // The tag and full white color are reset before touches are examined, so they reflect
            // only this frame's input.
            this.character.tag = "Untagged";
            ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            // For stages 6 to 13 the character is a costume part picked by its object name, and
            // each stage reads its own PlayerPrefs keys. A stored 0 with totalPoints below the
            // threshold locks input (60 for Head and Body, 40 for arms, eyes and legs), a stored 2
            // dims the sprite to 0.7 grey, and any other value keeps it white. GetInt returns 0
            // for a missing key, so a part never saved counts as 0. For example, redBody at 0 with
            // 55 points locks input because 55 is below 60, while redLArm at 0 with 55 points does
            // not, because 55 is at least 40.
            if (StaticVars.stage == 6)
            {
                if (this.character.name == "Head" && PlayerPrefs.GetInt("redHead") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                // The color test runs whether or not input was just locked. The else branch is
                // limited to the same part name, so a character whose name matches no part keeps
                // the white set at the top.
                if (this.character.name == "Head" && PlayerPrefs.GetInt("redHead") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Head")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("redLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("redLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("redRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("redRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("redBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("redBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("redEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("redEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("redLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("redLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("redRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("redRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // Stages 7, 8 and 9 have no Head entry, so a character named Head is neither locked
            // nor dimmed by this code in those stages.
            if (StaticVars.stage == 7)
            {
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("greenLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("greenLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("greenRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("greenRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("greenBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("greenBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("greenEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("greenEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("greenLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("greenLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("greenRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("greenRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // Same rules as stage 7 with the blue keys.
            if (StaticVars.stage == 8)
            {
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("blueLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("blueLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("blueRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("blueRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("blueBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("blueBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("blueEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("blueEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("blueLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("blueLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("blueRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("blueRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // Same rules as stage 7 with the yellow keys.
            if (StaticVars.stage == 9)
            {
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("yellowLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("yellowLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("yellowRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("yellowRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("yellowBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("yellowBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("yellowEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("yellowEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("yellowLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("yellowLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("yellowRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("yellowRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // Stage 10 includes Head again, with the same 60-point threshold as Body.
            if (StaticVars.stage == 10)
            {
                if (this.character.name == "Head" && PlayerPrefs.GetInt("zombieHead") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Head" && PlayerPrefs.GetInt("zombieHead") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Head")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("zombieLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("zombieLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("zombieRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("zombieRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("zombieBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("zombieBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("zombieEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("zombieEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("zombieLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("zombieLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("zombieRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("zombieRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // Same seven parts and thresholds as stage 10, read from the hazmat keys.
            if (StaticVars.stage == 11)
            {
                if (this.character.name == "Head" && PlayerPrefs.GetInt("hazmatHead") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Head" && PlayerPrefs.GetInt("hazmatHead") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Head")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("hazmatLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("hazmatLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("hazmatRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("hazmatRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("hazmatBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("hazmatBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("hazmatEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("hazmatEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("hazmatLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("hazmatLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("hazmatRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("hazmatRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // Same seven parts and thresholds, read from the devil keys.
            if (StaticVars.stage == 12)
            {
                if (this.character.name == "Head" && PlayerPrefs.GetInt("devilHead") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Head" && PlayerPrefs.GetInt("devilHead") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Head")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("devilLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("devilLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("devilRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("devilRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("devilBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("devilBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("devilEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("devilEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("devilLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("devilLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("devilRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("devilRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // Same seven parts and thresholds, read from the angel keys.
            if (StaticVars.stage == 13)
            {
                if (this.character.name == "Head" && PlayerPrefs.GetInt("angelHead") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Head" && PlayerPrefs.GetInt("angelHead") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Head")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("angelLArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Arm" && PlayerPrefs.GetInt("angelLArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("angelRArm") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Arm" && PlayerPrefs.GetInt("angelRArm") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Arm")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Body" && PlayerPrefs.GetInt("angelBody") == 0 && PlayerPrefs.GetInt("totalPoints") < 60)
                    noClick = true;
                if (this.character.name == "Body" && PlayerPrefs.GetInt("angelBody") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Body")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("angelEyes") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Eyes" && PlayerPrefs.GetInt("angelEyes") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Eyes")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("angelLLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Left Leg" && PlayerPrefs.GetInt("angelLLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Left Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("angelRLeg") == 0 && PlayerPrefs.GetInt("totalPoints") < 40)
                    noClick = true;
                if (this.character.name == "Right Leg" && PlayerPrefs.GetInt("angelRLeg") == 2)
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f, 0.7f,
                        0.7f, 1);
                else if (this.character.name == "Right Leg")
                    ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            }
            // While noClick is set, touch handling is skipped, so the character stays Untagged and
            // keeps the color chosen above.
            if (Input.touches.Length > 0 && !noClick)
            {
                // Every touch is tested against the texture. When several touches hit it, each
                // later one overwrites the tag that earlier ones set this frame.
                for (index = 0; index < Input.touchCount; index++)
                    if (this.guiTexture.HitTest(Input.GetTouch(index).position))
                    {
                        // Any touch over the texture first marks the character Pressed and grey.
                        // The phase checks that follow refine this: a finger placed this frame
                        // gives Down and stays grey, and a finger lifted this frame gives Released
                        // with white restored.
                        this.character.tag = "Pressed";
                        ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(0.7f,
                            0.7f, 0.7f, 1);
                        // Began occurs only on the first frame of a touch, so Down appears for a
                        // single frame and Pressed holds afterwards.
                        if (Input.GetTouch(index).phase == TouchPhase.Began)
                            this.character.tag = "Down";
                        if (Input.GetTouch(index).phase == TouchPhase.Ended)
                        {
                            // Ended occurs on one frame only. Together with the reset at the top
                            // of Update, this makes Released a one-frame signal.
                            this.character.tag = "Released";
                            ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1,
                                1);
                        }
                        // A cancelled touch restores white but leaves the tag at Pressed for this
                        // frame.
                        if (Input.GetTouch(index).phase == TouchPhase.Canceled)
                            ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1,
                                1);
                    }
            }
            // Code 6 triggers have their own x forced to 0.25 every frame, overriding any other x
            // given to them.
            if (area == 6)
            {
                Vector3 position = this.transform.position;
                position.x = 0.25f;
                this.transform.position = position;
            }
            // Only the code 12 trigger opens the share page, and only while StaticVars.stage is 0.
            // It fires on the single frame the tag reads Released. Invoke finds the method by its
            // string name, so renaming ShareToTwitter would stop this call.
            if (area == 12 && this.character.tag == "Released" && StaticVars.stage == 0)
                this.Invoke("ShareToTwitter", 0);
        }
        // Drag branch: the trigger itself is pinned at x 0.3 each frame, and the character moves
        // along x only.
        if (area == 7)
        {
            Vector3 position = this.transform.position;
            position.x = 0.3f;
            this.transform.position = position;
            // Touches are processed in list order; press can be set and cleared within the same
            // loop.
            if (Input.touches.Length > 0)
            {
                for (index = 0; index < Input.touchCount; index++)
                {
                    // A drag starts only from a touch that begins on the texture. A finger that
                    // slides onto it after touching down elsewhere does not start one.
                    if (this.guiTexture.HitTest(Input.GetTouch(index).position))
                        if (Input.GetTouch(index).phase == TouchPhase.Began)
                            press = true;
                    // Any touch that ends or is cancelled stops the drag, even one that never
                    // touched the slider.
                    if (Input.GetTouch(index).phase == TouchPhase.Canceled ||
                        Input.GetTouch(index).phase == TouchPhase.Ended) press = false;
                    // While press is true, each remaining touch in the loop sets the character's
                    // x. With two fingers down, the last touch in the list decides the position
                    // for this frame.
                    if (press)
                    {
                        // The screen position is converted to world space through the main camera,
                        // and only its x is copied to the character; y and z keep their current
                        // values.
                        this.targetPosition = Input.GetTouch(index).position;
                        this.targetPosition = Camera.main.ScreenToWorldPoint(this.targetPosition);
                        Vector3 characterPosition = this.character.transform.position;
                        characterPosition.x = this.targetPosition.x;
                        this.character.transform.position = characterPosition;
                    }
                }
            }
            // After any dragging, the character's x is clamped to between 2.55 units left and 3.35
            // units right of the camera's x. With the camera at x 10, a touch mapped to 4 becomes
            // 7.45 and one mapped to 15 becomes 13.35. The clamp runs even with no touches, so a
            // character outside this range snaps back.
            if (!(this.character.transform.position.x >= Camera.main.transform.position.x - 2.55f))
            {
                Vector3 characterPosition = this.character.transform.position;
                characterPosition.x = Camera.main.transform.position.x - 2.55f;
                this.character.transform.position = characterPosition;
            }
            if (!(this.character.transform.position.x <= Camera.main.transform.position.x + 3.35f))
            {
                Vector3 characterPosition = this.character.transform.position;
                characterPosition.x = Camera.main.transform.position.x + 3.35f;
                this.character.transform.position = characterPosition;
            }
        }
        // Branch for codes 0 to 2, including triggers whose names matched nothing. It runs only
        // while StaticVars.stage is 0; in other stages these triggers leave the character's tag
        // and color untouched.
        if (area <= 2 && StaticVars.stage == 0)
        {
            this.character.tag = "Untagged";
            ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 1);
            if (Input.touches.Length > 0)
            {
                // As in the button branch, every touch is tested and later hits overwrite earlier
                // ones.
                for (index = 0; index < Input.touchCount; index++)
                    if (this.guiTexture.HitTest(Input.GetTouch(index).position))
                    {
                        // Pressed makes the sprite mostly transparent (alpha 0.2) instead of grey,
                        // unlike the button branch.
                        this.character.tag = "Pressed";
                        ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1,
                            0.2f);
                        // Down marks the first frame of a touch on this control, as in the button
                        // branch.
                        if (Input.GetTouch(index).phase == TouchPhase.Began)
                            this.character.tag = "Down";
                        // Here a cancelled touch also yields Released and restores full opacity,
                        // unlike the button branch, where cancel keeps Pressed.
                        if (Input.GetTouch(index).phase == TouchPhase.Canceled ||
                            Input.GetTouch(index).phase == TouchPhase.Ended)
                        {
                            this.character.tag = "Released";
                            ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1,
                                1);
                        }
                        if (Input.GetTouch(index).phase == TouchPhase.Ended)
                            this.character.tag = "Released";
                    }
            }
            // Whenever Time.timeScale is anything other than exactly 1, the sprite becomes fully
            // transparent, overriding the touch colors from this frame. The tag set above still
            // stands.
            if (Time.timeScale != 1.0f)
                ((SpriteRenderer) this.character.GetComponent(typeof(SpriteRenderer))).color = new Color(1, 1, 1, 0);
        }
    }

    /// <summary>
    /// Builds a Twitter tweet-intent address by joining the base address, a text query key, the
    /// URL-escaped message and a language part, then passes it to Application.OpenURL to hand it to
    /// the device's browser or handler. It is reached through Invoke by name from the code 12
    /// button.
    /// </summary>
    public virtual void ShareToTwitter()
    {
        Application.OpenURL(RuntimeServices.op_Addition(
            RuntimeServices.op_Addition(
                RuntimeServices.op_Addition(
                    RuntimeServices.op_Addition("http://twitter.com/intent/tweet", "?text="), WWW.EscapeURL(
                        "This game is addicting! It's called Floaty Jump Infinite. https://play.google.com/store/apps/details?id=com.DortaLix.FloatyJumpInfinite")),
                "&amp;lang=="), WWW.EscapeURL("en")));
    }

    public virtual void Main()
    {
    }
}
