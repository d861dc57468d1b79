/*
 * Runs two costume menus from one component, picking its role by the name of the cloned object it
 * sits on. On the set list, eight buttons each write a set number from 6 to 13 into
 * StaticVars.stage, spawn the menu prefab and remove the list. Back or Escape instead sets stage 0
 * and tears the list down after a delay. On the pieces screen, StaticVars.stage picks which
 * sprites fill the preview renderers and which owned pieces lose their buttons, and seven slot
 * buttons buy or wear that set's piece. Ownership and the point balance are kept in PlayerPrefs,
 * so they persist and are shared with other scripts, while Start hides a row of buttons that Ins
 * shows again after a short Invoke delay.
 */
using UnityEngine;

/// <summary>
/// Start and Update do all their work inside branches that compare this.name with "Costumes(Clone)"
/// or "Costume Peices(Clone)", exactly as spelled. Renaming either prefab, or putting the component
/// on any other object, skips every branch.
/// </summary>
[System.Serializable]
public class CostumeScript : MonoBehaviour
{

	/// <summary>
	/// Buttons are addressed by fixed index, so the Inspector order is what the code relies on. A
	/// button counts as pressed on any frame its tag reads "Released"; this class only reads tags
	/// and never sets them. Index 0 is back; 1 to 8 pick a set on the list, and 1 to 7 pick a slot
	/// on the pieces screen (head, left arm, right arm, body, eyes, left leg, right leg, by the
	/// keys they touch). 9 to 16 are the delayed row, 17 goes with the list teardown, 18 to 44 are
	/// removed for owned pieces and 46 to 59 take sprites, so the pieces prefab needs at least 60
	/// entries.
	/// </summary>
	public GameObject[] buttons;
	/// <summary>
	/// Sprites are picked by fixed index in the pieces branch of Update; the highest index used is
	/// 90, so the array needs at least 91 entries. Each set's slot sprites sit in a run of nine
	/// starting at base 0, 9, 18, 27, 45, 36, 54 and 63 for stages 6 through 13, and indexes 72 to
	/// 90 feed the remaining renderers.
	/// </summary>
	public Sprite[] sprs;
	/// <summary>
	/// Prefab spawned at the world origin when a set is picked on the list or back is taken on the
	/// pieces screen. Each prefab instance holds its own value for this field, so the list and the
	/// pieces screen can point at different targets.
	/// </summary>
	public GameObject menu;
	/// <summary>
	/// Stays true until the list teardown starts. Clearing it makes that block run only once, even
	/// though Update keeps being called during the 0.6 second wait before the object is destroyed.
	/// </summary>
	private bool open = true;
	/// <summary>
	/// Cleared the first time back or Escape is handled. On the list it also triggers the teardown
	/// check. On the pieces screen it stops the back button from firing twice, though Escape is
	/// tested without it.
	/// </summary>
	private bool acceptsPress = true;

	/// <summary>
	/// Repeats the field initializers. Unity creates the component itself, so engine calls belong
	/// in Start rather than here.
	/// </summary>
	public CostumeScript ()
	{
		open = true;
		acceptsPress = true;
	}

	/// <summary>
	/// Runs once before the first Update. Both branches hide buttons 9 to 16 and schedule Ins to
	/// show them again. The pieces branch also removes the buttons of pieces already owned in the
	/// current set, so the screen opens without them.
	/// </summary>
	public virtual void Start ()
	{
		PlayerPrefs.GetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 200);
		// Set list branch: the row is hidden and shown again later, but only under the camera test
		// below.
		if (this.name == "Costumes(Clone)") {
			// When the main camera's y is exactly -10, the row stays as the prefab left it and Ins
			// is never scheduled. At any other height it is hidden now and shown 0.2 seconds
			// later.
			if (Camera.main.transform.position.y != -10) {
				// The buttons are deactivated, not destroyed, so Ins can turn them back on. If the
				// list is torn down first, Ins skips them through its null checks.
				buttons [9].SetActive (false);
				buttons [10].SetActive (false);
				buttons [11].SetActive (false);
				buttons [12].SetActive (false);
				buttons [13].SetActive (false);
				buttons [14].SetActive (false);
				buttons [15].SetActive (false);
				buttons [16].SetActive (false);
				// Invoke takes the method name as a string, so renaming Ins without updating this
				// string stops the row from reappearing. A back press within these 0.2 seconds
				// destroys the row before Ins runs.
				Invoke ("Ins", 0.2f);
			}
		}

		// Pieces screen branch. StaticVars.stage must hold a set number from 6 to 13, the values
		// the list's set buttons write. Any other value skips every per-set block below, and in
		// Update a value under 6 removes the screen.
		if (this.name == "Costume Peices(Clone)") {
			// This is the same row the list hides. Here it is hidden whatever the camera position,
			// and Ins shows it again 0.1 seconds later.
			buttons [9].SetActive (false);
			buttons [10].SetActive (false);
			buttons [11].SetActive (false);
			buttons [12].SetActive (false);
			buttons [13].SetActive (false);
			buttons [14].SetActive (false);
			buttons [15].SetActive (false);
			buttons [16].SetActive (false);

			// Sets 7, 8 and 9 have no head key anywhere in this class, so their head slot button
			// is hidden. Ins likewise keeps button 10 hidden for these three stages.
			if (StaticVars.stage == 7 || StaticVars.stage == 8 || StaticVars.stage == 9)
				buttons [1].SetActive (false);

			// Ins runs after 0.1 seconds and reads StaticVars.stage at that moment to decide about
			// button 10. The owned-piece removals below do not depend on it, since Ins only
			// touches buttons 9 to 16.
			Invoke ("Ins", 0.1f);

			// Any value above 0 means bought, whether worn (2) or not (1), so each owned piece
			// loses three buttons. Groups by slot: head 18, 20, 21; left arm 23 to 25; right arm
			// 27 to 29; body 31 to 33; eyes 35 to 37; left leg 38 to 40; right leg 42 to 44. For
			// example, redBody at 1 in stage 6 removes 31, 32 and 33.
			if (StaticVars.stage == 6) {
				if (PlayerPrefs.GetInt ("redHead") > 0) {
					// Destroy takes effect after the current frame's updates. Until then the array
					// still holds live objects; afterwards these entries compare equal to null.
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("redLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("redRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("redBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("redEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("redLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("redRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// The green set has no head key, so its checks start at the left arm; stages 8 and 9
			// below follow the same shape.
			if (StaticVars.stage == 7) {
				if (PlayerPrefs.GetInt ("greenLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Blue set: same slot groups as green, keyed by the blue names.
			if (StaticVars.stage == 8) {				
				if (PlayerPrefs.GetInt ("blueLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Yellow set: no head key, like green and blue.
			if (StaticVars.stage == 9) {
				if (PlayerPrefs.GetInt ("yellowLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// From stage 10 on the head key returns, so buttons 18, 20 and 21 can be removed as
			// well.
			if (StaticVars.stage == 10) {
				if (PlayerPrefs.GetInt ("zombieHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Hazmat set: same seven slot groups as stage 10.
			if (StaticVars.stage == 11) {
				if (PlayerPrefs.GetInt ("hazmatHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Devil set: same seven slot groups.
			if (StaticVars.stage == 12) {
				if (PlayerPrefs.GetInt ("devilHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Angel set: same seven slot groups.
			if (StaticVars.stage == 13) {
				if (PlayerPrefs.GetInt ("angelHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Runs every frame. The list branch sends presses either to a set or to teardown. The pieces
	/// branch repaints sprites, removes owned-piece buttons, then handles unequip, back and buy in
	/// that order, and each step reads what the one before it wrote.
	/// </summary>
	public virtual void Update ()
	{
		// Set list branch. Tags are read afresh every frame, so a button whose tag stays
		// "Released" would be seen again, but each set button removes this object at the end of
		// the frame.
		if (this.name == "Costumes(Clone)") {
			// Input.GetKey is true on every frame the key is held, unlike the back button, which
			// counts only once through acceptsPress. Stage 0 marks the list for teardown at the
			// check below.
			if ((buttons [0].tag == "Released" && acceptsPress) || Input.GetKey (KeyCode.Escape)) {
				acceptsPress = false;
				StaticVars.stage = 0;
			}
			// Buttons 1 to 8 map to stages 6 to 13 in order, so button n writes n + 5. For
			// example, button 4 writes 9, which the pieces branch treats as the yellow set.
			if (buttons [1].tag == "Released") {
				StaticVars.stage = 6;
				// The new menu is spawned before the list is removed. Destroy waits until the end
				// of the frame, so the remaining checks in this Update still run, now seeing the
				// new stage.
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				// Nothing returns here, so a second set button released in the same frame spawns
				// another copy and overwrites the stage with its own number.
				Destroy (this.gameObject);
			}
			if (buttons [2].tag == "Released") {
				StaticVars.stage = 7;
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				Destroy (this.gameObject);
			}
			if (buttons [3].tag == "Released") {
				StaticVars.stage = 8;
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				Destroy (this.gameObject);
			}
			if (buttons [4].tag == "Released") {
				StaticVars.stage = 9;
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				Destroy (this.gameObject);
			}
			if (buttons [5].tag == "Released") {
				StaticVars.stage = 10;
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				Destroy (this.gameObject);
			}
			if (buttons [6].tag == "Released") {
				StaticVars.stage = 11;
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				Destroy (this.gameObject);
			}
			if (buttons [7].tag == "Released") {
				StaticVars.stage = 12;
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				Destroy (this.gameObject);
			}
			if (buttons [8].tag == "Released") {
				StaticVars.stage = 13;
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
				Destroy (this.gameObject);
			}
			// Runs only after back or Escape has cleared acceptsPress. The stage must not be 3,
			// and clearing open makes this fire once.
			if (StaticVars.stage != 3 && open && !acceptsPress) {
				// Cleared first so the teardown starts only once; the object lingers for 0.6
				// seconds and Update keeps running on it until then.
				open = false;
				// Invoke names the parameterless Destroy method at the end of this class. The
				// whole object goes 0.6 seconds later, while the buttons below disappear at the
				// end of this frame.
				Invoke ("Destroy", 0.6f);
				// Buttons 9 to 17 are removed at once. If Ins has not run yet, its null checks
				// make it skip them.
				Destroy (buttons [9].gameObject);
				Destroy (buttons [10].gameObject);
				Destroy (buttons [11].gameObject);
				Destroy (buttons [12].gameObject);
				Destroy (buttons [13].gameObject);
				Destroy (buttons [14].gameObject);
				Destroy (buttons [15].gameObject);
				Destroy (buttons [16].gameObject);
				Destroy (buttons [17].gameObject);
			}
		}

		// Pieces screen branch. Each frame it does these steps in order: sprite refresh,
		// owned-button removal, unequip for the pressed slot, back handling, buy or wear, then
		// self-removal when the stage has dropped below 6.
		if (this.name == "Costume Peices(Clone)") {
			// Sprites are reassigned every frame from the current stage. For a set with base index
			// a, renderers 47, 48, 49, 50 and 51 get a+1, a+2, a+4, a+3 and a, and 56 to 59 get
			// a+5 to a+8. For stage 6, a is 0, so 49 gets sprite 4 and 50 gets sprite 3.
			if (StaticVars.stage == 6) {
				// Renderer 46 is set only by stages 6 and 10 to 13, the sets with a head key;
				// stages 7 to 9 leave it as it was.
				buttons [46].GetComponent<SpriteRenderer> ().sprite = sprs [72];
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [1];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [2];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [4];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [3];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [0];
				// Renderers 52 and 53 take sprites 77 and 78 for stages 6 to 9, while stages 10,
				// 12 and 13 use their own pairs.
				buttons [52].GetComponent<SpriteRenderer> ().sprite = sprs [77];
				buttons [53].GetComponent<SpriteRenderer> ().sprite = sprs [78];
				buttons [54].GetComponent<SpriteRenderer> ().sprite = sprs [79];
				// Renderers 54 and 55 receive the same sprite in every stage block.
				buttons [55].GetComponent<SpriteRenderer> ().sprite = sprs [79];
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [5];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [6];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [7];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [8];
			}
			// Green uses base 9, sprites 9 to 17, plus 80 for renderers 54 and 55.
			if (StaticVars.stage == 7) {
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [10];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [11];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [13];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [12];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [9];
				buttons [52].GetComponent<SpriteRenderer> ().sprite = sprs [77];
				buttons [53].GetComponent<SpriteRenderer> ().sprite = sprs [78];
				buttons [54].GetComponent<SpriteRenderer> ().sprite = sprs [80];
				buttons [55].GetComponent<SpriteRenderer> ().sprite = sprs [80];
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [14];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [15];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [16];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [17];
			}
			// Blue uses base 18, plus 81 for renderers 54 and 55.
			if (StaticVars.stage == 8) {
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [19];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [20];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [22];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [21];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [18];
				buttons [52].GetComponent<SpriteRenderer> ().sprite = sprs [77];
				buttons [53].GetComponent<SpriteRenderer> ().sprite = sprs [78];
				buttons [54].GetComponent<SpriteRenderer> ().sprite = sprs [81];
				buttons [55].GetComponent<SpriteRenderer> ().sprite = sprs [81];
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [23];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [24];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [25];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [26];
			}
			// Yellow uses base 27, plus 82 for renderers 54 and 55.
			if (StaticVars.stage == 9) {
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [28];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [29];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [31];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [30];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [27];
				buttons [52].GetComponent<SpriteRenderer> ().sprite = sprs [77];
				buttons [53].GetComponent<SpriteRenderer> ().sprite = sprs [78];
				buttons [54].GetComponent<SpriteRenderer> ().sprite = sprs [82];
				buttons [55].GetComponent<SpriteRenderer> ().sprite = sprs [82];
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [32];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [33];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [34];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [35];
			}
			// Zombie uses base 45, not 36: the nine-sprite runs for stages 10 and 11 are stored in
			// the opposite order to the stage numbers.
			if (StaticVars.stage == 10) {
				buttons [46].GetComponent<SpriteRenderer> ().sprite = sprs [74];
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [46];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [47];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [49];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [48];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [45];
				buttons [52].GetComponent<SpriteRenderer> ().sprite = sprs [83];
				buttons [53].GetComponent<SpriteRenderer> ().sprite = sprs [84];
				buttons [54].GetComponent<SpriteRenderer> ().sprite = sprs [85];
				buttons [55].GetComponent<SpriteRenderer> ().sprite = sprs [85];
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [50];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [51];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [52];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [53];
			}
			// Hazmat uses base 36, with 73 for renderer 46.
			if (StaticVars.stage == 11) {
				buttons [46].GetComponent<SpriteRenderer> ().sprite = sprs [73];
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [37];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [38];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [40];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [39];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [36];
				// Hazmat is the only set that clears renderers 52 to 55, so they draw nothing
				// while stage 11 is shown.
				buttons [52].GetComponent<SpriteRenderer> ().sprite = null;
				buttons [53].GetComponent<SpriteRenderer> ().sprite = null;
				buttons [54].GetComponent<SpriteRenderer> ().sprite = null;
				buttons [55].GetComponent<SpriteRenderer> ().sprite = null;
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [41];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [42];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [43];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [44];
			}
			// Devil uses base 54, with 88, 89 and 90 for renderers 52 to 55.
			if (StaticVars.stage == 12) {
				buttons [46].GetComponent<SpriteRenderer> ().sprite = sprs [75];
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [55];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [56];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [58];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [57];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [54];
				buttons [52].GetComponent<SpriteRenderer> ().sprite = sprs [88];
				buttons [53].GetComponent<SpriteRenderer> ().sprite = sprs [89];
				buttons [54].GetComponent<SpriteRenderer> ().sprite = sprs [90];
				buttons [55].GetComponent<SpriteRenderer> ().sprite = sprs [90];
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [59];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [60];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [61];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [62];
			}
			// Angel uses base 63. Renderers 54 and 55 reuse sprite 85, the same one the zombie set
			// uses.
			if (StaticVars.stage == 13) {
				buttons [46].GetComponent<SpriteRenderer> ().sprite = sprs [76];
				buttons [47].GetComponent<SpriteRenderer> ().sprite = sprs [64];
				buttons [48].GetComponent<SpriteRenderer> ().sprite = sprs [65];
				buttons [49].GetComponent<SpriteRenderer> ().sprite = sprs [67];
				buttons [50].GetComponent<SpriteRenderer> ().sprite = sprs [66];
				buttons [51].GetComponent<SpriteRenderer> ().sprite = sprs [63];
				buttons [52].GetComponent<SpriteRenderer> ().sprite = sprs [86];
				buttons [53].GetComponent<SpriteRenderer> ().sprite = sprs [87];
				buttons [54].GetComponent<SpriteRenderer> ().sprite = sprs [85];
				buttons [55].GetComponent<SpriteRenderer> ().sprite = sprs [85];
				buttons [56].GetComponent<SpriteRenderer> ().sprite = sprs [68];
				buttons [57].GetComponent<SpriteRenderer> ().sprite = sprs [69];
				buttons [58].GetComponent<SpriteRenderer> ().sprite = sprs [70];
				buttons [59].GetComponent<SpriteRenderer> ().sprite = sprs [71];
			}
			// This repeats the owned-piece removal from Start every frame. It runs before the buy
			// blocks below, so a piece bought in this frame loses its buttons on the next frame.
			if (StaticVars.stage == 6) {
				if (PlayerPrefs.GetInt ("redHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("redLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("redRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("redBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("redEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("redLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("redRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Green again has no head check, matching the hidden head button for stages 7 to 9.
			if (StaticVars.stage == 7) {
				if (PlayerPrefs.GetInt ("greenLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("greenRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Blue set removal, same groups as green.
			if (StaticVars.stage == 8) {				
				if (PlayerPrefs.GetInt ("blueLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("blueRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Yellow set removal, same groups as green.
			if (StaticVars.stage == 9) {
				if (PlayerPrefs.GetInt ("yellowLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("yellowRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Zombie set removal, head included.
			if (StaticVars.stage == 10) {
				if (PlayerPrefs.GetInt ("zombieHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("zombieRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Hazmat set removal, head included.
			if (StaticVars.stage == 11) {
				if (PlayerPrefs.GetInt ("hazmatHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("hazmatRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Devil set removal, head included.
			if (StaticVars.stage == 12) {
				if (PlayerPrefs.GetInt ("devilHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("devilRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}
			// Angel set removal, head included.
			if (StaticVars.stage == 13) {
				if (PlayerPrefs.GetInt ("angelHead") > 0) {
					Destroy (buttons [18].gameObject);
					Destroy (buttons [20].gameObject);
					Destroy (buttons [21].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelLArm") > 0) {
					Destroy (buttons [23].gameObject);
					Destroy (buttons [24].gameObject);
					Destroy (buttons [25].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelRArm") > 0) {
					Destroy (buttons [27].gameObject);
					Destroy (buttons [28].gameObject);
					Destroy (buttons [29].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelBody") > 0) {
					Destroy (buttons [31].gameObject);
					Destroy (buttons [32].gameObject);
					Destroy (buttons [33].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelEyes") > 0) {
					Destroy (buttons [35].gameObject);
					Destroy (buttons [36].gameObject);
					Destroy (buttons [37].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelLLeg") > 0) {
					Destroy (buttons [38].gameObject);
					Destroy (buttons [39].gameObject);
					Destroy (buttons [40].gameObject);
				}
				if (PlayerPrefs.GetInt ("angelRLeg") > 0) {
					Destroy (buttons [42].gameObject);
					Destroy (buttons [43].gameObject);
					Destroy (buttons [44].gameObject);
				}
			}

			// Piece keys use 0 = not bought, 1 = owned but not worn, 2 = owned and worn. Pressing
			// a slot first drops every set's piece in that slot from 2 to 1. This runs before the
			// buy/equip block below, so in the same frame the pressed set's piece ends at 2 and
			// all others at 1. At most one set is worn per slot. A piece the points can't buy never
			// reaches this: ControlsScript locks its slot (noClick) at the same price.
			if (buttons [1].tag == "Released") {
				// Only five sets have a head key, matching the head buy block, which covers stages
				// 6 and 10 to 13.
				if (PlayerPrefs.GetInt ("redHead") == 2)
					PlayerPrefs.SetInt ("redHead", 1);
				if (PlayerPrefs.GetInt ("zombieHead") == 2)
					PlayerPrefs.SetInt ("zombieHead", 1);
				if (PlayerPrefs.GetInt ("hazmatHead") == 2)
					PlayerPrefs.SetInt ("hazmatHead", 1);
				if (PlayerPrefs.GetInt ("devilHead") == 2)
					PlayerPrefs.SetInt ("devilHead", 1);
				if (PlayerPrefs.GetInt ("angelHead") == 2)
					PlayerPrefs.SetInt ("angelHead", 1);
			}
			if (buttons [2].tag == "Released") {
				// Left arm: all eight sets are checked, so whichever set was worn drops to owned
				// before the current set's piece is worn below.
				if (PlayerPrefs.GetInt ("redLArm") == 2)
					PlayerPrefs.SetInt ("redLArm", 1);
				if (PlayerPrefs.GetInt ("greenLArm") == 2)
					PlayerPrefs.SetInt ("greenLArm", 1);
				if (PlayerPrefs.GetInt ("blueLArm") == 2)
					PlayerPrefs.SetInt ("blueLArm", 1);
				if (PlayerPrefs.GetInt ("yellowLArm") == 2)
					PlayerPrefs.SetInt ("yellowLArm", 1);
				if (PlayerPrefs.GetInt ("zombieLArm") == 2)
					PlayerPrefs.SetInt ("zombieLArm", 1);
				if (PlayerPrefs.GetInt ("hazmatLArm") == 2)
					PlayerPrefs.SetInt ("hazmatLArm", 1);
				if (PlayerPrefs.GetInt ("devilLArm") == 2)
					PlayerPrefs.SetInt ("devilLArm", 1);
				if (PlayerPrefs.GetInt ("angelLArm") == 2)
					PlayerPrefs.SetInt ("angelLArm", 1);
			}
			if (buttons [3].tag == "Released") {
				// Right arm: same eight-set sweep as the left arm.
				if (PlayerPrefs.GetInt ("redRArm") == 2)
					PlayerPrefs.SetInt ("redRArm", 1);
				if (PlayerPrefs.GetInt ("greenRArm") == 2)
					PlayerPrefs.SetInt ("greenRArm", 1);
				if (PlayerPrefs.GetInt ("blueRArm") == 2)
					PlayerPrefs.SetInt ("blueRArm", 1);
				if (PlayerPrefs.GetInt ("yellowRArm") == 2)
					PlayerPrefs.SetInt ("yellowRArm", 1);
				if (PlayerPrefs.GetInt ("zombieRArm") == 2)
					PlayerPrefs.SetInt ("zombieRArm", 1);
				if (PlayerPrefs.GetInt ("hazmatRArm") == 2)
					PlayerPrefs.SetInt ("hazmatRArm", 1);
				if (PlayerPrefs.GetInt ("devilRArm") == 2)
					PlayerPrefs.SetInt ("devilRArm", 1);
				if (PlayerPrefs.GetInt ("angelRArm") == 2)
					PlayerPrefs.SetInt ("angelRArm", 1);
			}
			if (buttons [4].tag == "Released") {
				// Body: same eight-set sweep. Only the later buy price differs from the arms.
				if (PlayerPrefs.GetInt ("redBody") == 2)
					PlayerPrefs.SetInt ("redBody", 1);
				if (PlayerPrefs.GetInt ("greenBody") == 2)
					PlayerPrefs.SetInt ("greenBody", 1);
				if (PlayerPrefs.GetInt ("blueBody") == 2)
					PlayerPrefs.SetInt ("blueBody", 1);
				if (PlayerPrefs.GetInt ("yellowBody") == 2)
					PlayerPrefs.SetInt ("yellowBody", 1);
				if (PlayerPrefs.GetInt ("zombieBody") == 2)
					PlayerPrefs.SetInt ("zombieBody", 1);
				if (PlayerPrefs.GetInt ("hazmatBody") == 2)
					PlayerPrefs.SetInt ("hazmatBody", 1);
				if (PlayerPrefs.GetInt ("devilBody") == 2)
					PlayerPrefs.SetInt ("devilBody", 1);
				if (PlayerPrefs.GetInt ("angelBody") == 2)
					PlayerPrefs.SetInt ("angelBody", 1);
			}
			if (buttons [5].tag == "Released") {
				// Eyes: same eight-set sweep.
				if (PlayerPrefs.GetInt ("redEyes") == 2)
					PlayerPrefs.SetInt ("redEyes", 1);
				if (PlayerPrefs.GetInt ("greenEyes") == 2)
					PlayerPrefs.SetInt ("greenEyes", 1);
				if (PlayerPrefs.GetInt ("blueEyes") == 2)
					PlayerPrefs.SetInt ("blueEyes", 1);
				if (PlayerPrefs.GetInt ("yellowEyes") == 2)
					PlayerPrefs.SetInt ("yellowEyes", 1);
				if (PlayerPrefs.GetInt ("zombieEyes") == 2)
					PlayerPrefs.SetInt ("zombieEyes", 1);
				if (PlayerPrefs.GetInt ("hazmatEyes") == 2)
					PlayerPrefs.SetInt ("hazmatEyes", 1);
				if (PlayerPrefs.GetInt ("devilEyes") == 2)
					PlayerPrefs.SetInt ("devilEyes", 1);
				if (PlayerPrefs.GetInt ("angelEyes") == 2)
					PlayerPrefs.SetInt ("angelEyes", 1);
			}
			if (buttons [6].tag == "Released") {
				// Left leg: same eight-set sweep.
				if (PlayerPrefs.GetInt ("redLLeg") == 2)
					PlayerPrefs.SetInt ("redLLeg", 1);
				if (PlayerPrefs.GetInt ("greenLLeg") == 2)
					PlayerPrefs.SetInt ("greenLLeg", 1);
				if (PlayerPrefs.GetInt ("blueLLeg") == 2)
					PlayerPrefs.SetInt ("blueLLeg", 1);
				if (PlayerPrefs.GetInt ("yellowLLeg") == 2)
					PlayerPrefs.SetInt ("yellowLLeg", 1);
				if (PlayerPrefs.GetInt ("zombieLLeg") == 2)
					PlayerPrefs.SetInt ("zombieLLeg", 1);
				if (PlayerPrefs.GetInt ("hazmatLLeg") == 2)
					PlayerPrefs.SetInt ("hazmatLLeg", 1);
				if (PlayerPrefs.GetInt ("devilLLeg") == 2)
					PlayerPrefs.SetInt ("devilLLeg", 1);
				if (PlayerPrefs.GetInt ("angelLLeg") == 2)
					PlayerPrefs.SetInt ("angelLLeg", 1);
			}
			if (buttons [7].tag == "Released") {
				// Right leg: same eight-set sweep.
				if (PlayerPrefs.GetInt ("redRLeg") == 2)
					PlayerPrefs.SetInt ("redRLeg", 1);
				if (PlayerPrefs.GetInt ("greenRLeg") == 2)
					PlayerPrefs.SetInt ("greenRLeg", 1);
				if (PlayerPrefs.GetInt ("blueRLeg") == 2)
					PlayerPrefs.SetInt ("blueRLeg", 1);
				if (PlayerPrefs.GetInt ("yellowRLeg") == 2)
					PlayerPrefs.SetInt ("yellowRLeg", 1);
				if (PlayerPrefs.GetInt ("zombieRLeg") == 2)
					PlayerPrefs.SetInt ("zombieRLeg", 1);
				if (PlayerPrefs.GetInt ("hazmatRLeg") == 2)
					PlayerPrefs.SetInt ("hazmatRLeg", 1);
				if (PlayerPrefs.GetInt ("devilRLeg") == 2)
					PlayerPrefs.SetInt ("devilRLeg", 1);
				if (PlayerPrefs.GetInt ("angelRLeg") == 2)
					PlayerPrefs.SetInt ("angelRLeg", 1);
			}
			// Back from the pieces screen. Stage 3 is below 6, so the check at the end of this
			// Update removes the screen in the same frame. The buy blocks below all need a stage
			// of 6 or more, so a slot press in the same frame drops that slot to owned but buys or
			// wears nothing.
			if ((buttons [0].tag == "Released" && acceptsPress) || Input.GetKey (KeyCode.Escape)) {
				// Escape is tested without this flag. The screen is still removed at the end of
				// this frame, so only one menu is spawned from it.
				acceptsPress = false;
				// 3 is also the one stage the list branch's teardown check skips.
				StaticVars.stage = 3;
			
				// The prefab is spawned before this screen is removed, so both exist until the end
				// of the frame.
				Instantiate (menu, new Vector2 (0, 0), Quaternion.identity);
			}


			// Head slot, priced at 60 points. A piece at 0 is bought and worn at once if the
			// balance covers it, and a piece at 1 is worn for free. A piece at 2 was already
			// dropped to 1 by the unequip block, so it returns to 2 here.
			if (buttons [1].tag == "Released") {
				// The else binds to the inner if, so a stage mismatch skips both buying and
				// wearing. The stage tests are separate ifs, and only the one matching the current
				// stage can fire.
				if (StaticVars.stage == 6)
					if (PlayerPrefs.GetInt ("redHead") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						// Example: with totalPoints 100, redHead 0 and stage 6, the key becomes 2
						// and totalPoints becomes 40. With 50 points the first test fails, and
						// since the key is 0 the else test fails too, so nothing changes.
						PlayerPrefs.SetInt ("redHead", 2);
						// The balance is read again and reduced by the price; the test above keeps
						// the result at 0 or more, so exactly 60 points leaves 0.
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("redHead") == 1)
						PlayerPrefs.SetInt ("redHead", 2);
				if (StaticVars.stage == 10)
					if (PlayerPrefs.GetInt ("zombieHead") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("zombieHead", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("zombieHead") == 1)
						PlayerPrefs.SetInt ("zombieHead", 2);
				if (StaticVars.stage == 11)
					if (PlayerPrefs.GetInt ("hazmatHead") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("hazmatHead", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("hazmatHead") == 1)
						PlayerPrefs.SetInt ("hazmatHead", 2);
				if (StaticVars.stage == 12)
					if (PlayerPrefs.GetInt ("devilHead") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("devilHead", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("devilHead") == 1)
						PlayerPrefs.SetInt ("devilHead", 2);
				if (StaticVars.stage == 13)
					if (PlayerPrefs.GetInt ("angelHead") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("angelHead", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("angelHead") == 1)
						PlayerPrefs.SetInt ("angelHead", 2);
			}
			// Left arm, priced at 40 points, with a block for each of the eight sets.
			if (buttons [2].tag == "Released") {
				if (StaticVars.stage == 6)
					if (PlayerPrefs.GetInt ("redLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						// Example: with 40 points and greenLArm 0 in stage 7, greenLArm becomes 2
						// and the balance 0. A later press costs nothing because the key is no
						// longer 0.
						PlayerPrefs.SetInt ("redLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("redLArm") == 1)
						PlayerPrefs.SetInt ("redLArm", 2);
				if (StaticVars.stage == 7)
					if (PlayerPrefs.GetInt ("greenLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("greenLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("greenLArm") == 1)
						PlayerPrefs.SetInt ("greenLArm", 2);
				if (StaticVars.stage == 8)
					if (PlayerPrefs.GetInt ("blueLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("blueLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("blueLArm") == 1)
						PlayerPrefs.SetInt ("blueLArm", 2);
				if (StaticVars.stage == 9)
					if (PlayerPrefs.GetInt ("yellowLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("yellowLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("yellowLArm") == 1)
						PlayerPrefs.SetInt ("yellowLArm", 2);
				if (StaticVars.stage == 10)
					if (PlayerPrefs.GetInt ("zombieLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("zombieLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("zombieLArm") == 1)
						PlayerPrefs.SetInt ("zombieLArm", 2);
				if (StaticVars.stage == 11)
					if (PlayerPrefs.GetInt ("hazmatLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("hazmatLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("hazmatLArm") == 1)
						PlayerPrefs.SetInt ("hazmatLArm", 2);
				if (StaticVars.stage == 12)
					if (PlayerPrefs.GetInt ("devilLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("devilLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("devilLArm") == 1)
						PlayerPrefs.SetInt ("devilLArm", 2);
				if (StaticVars.stage == 13)
					if (PlayerPrefs.GetInt ("angelLArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("angelLArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("angelLArm") == 1)
						PlayerPrefs.SetInt ("angelLArm", 2);
			}
			// Right arm, priced at 40 points, with the same eight blocks as the left arm.
			if (buttons [3].tag == "Released") {
				if (StaticVars.stage == 6)
					if (PlayerPrefs.GetInt ("redRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("redRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("redRArm") == 1)
						PlayerPrefs.SetInt ("redRArm", 2);
				if (StaticVars.stage == 7)
					if (PlayerPrefs.GetInt ("greenRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("greenRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("greenRArm") == 1)
						PlayerPrefs.SetInt ("greenRArm", 2);
				if (StaticVars.stage == 8)
					if (PlayerPrefs.GetInt ("blueRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("blueRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("blueRArm") == 1)
						PlayerPrefs.SetInt ("blueRArm", 2);
				if (StaticVars.stage == 9)
					if (PlayerPrefs.GetInt ("yellowRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("yellowRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("yellowRArm") == 1)
						PlayerPrefs.SetInt ("yellowRArm", 2);
				if (StaticVars.stage == 10)
					if (PlayerPrefs.GetInt ("zombieRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("zombieRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("zombieRArm") == 1)
						PlayerPrefs.SetInt ("zombieRArm", 2);
				if (StaticVars.stage == 11)
					if (PlayerPrefs.GetInt ("hazmatRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("hazmatRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("hazmatRArm") == 1)
						PlayerPrefs.SetInt ("hazmatRArm", 2);
				if (StaticVars.stage == 12)
					if (PlayerPrefs.GetInt ("devilRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("devilRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("devilRArm") == 1)
						PlayerPrefs.SetInt ("devilRArm", 2);
				if (StaticVars.stage == 13)
					if (PlayerPrefs.GetInt ("angelRArm") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("angelRArm", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("angelRArm") == 1)
						PlayerPrefs.SetInt ("angelRArm", 2);
			}
			// Body costs 60 points, like the head; the arms, eyes and legs cost 40.
			if (buttons [4].tag == "Released") {
				if (StaticVars.stage == 6)
					if (PlayerPrefs.GetInt ("redBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("redBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("redBody") == 1)
						PlayerPrefs.SetInt ("redBody", 2);
				if (StaticVars.stage == 7)
					if (PlayerPrefs.GetInt ("greenBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("greenBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("greenBody") == 1)
						PlayerPrefs.SetInt ("greenBody", 2);
				if (StaticVars.stage == 8)
					if (PlayerPrefs.GetInt ("blueBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("blueBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("blueBody") == 1)
						PlayerPrefs.SetInt ("blueBody", 2);
				if (StaticVars.stage == 9)
					if (PlayerPrefs.GetInt ("yellowBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("yellowBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("yellowBody") == 1)
						PlayerPrefs.SetInt ("yellowBody", 2);
				if (StaticVars.stage == 10)
					if (PlayerPrefs.GetInt ("zombieBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("zombieBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("zombieBody") == 1)
						PlayerPrefs.SetInt ("zombieBody", 2);
				if (StaticVars.stage == 11)
					if (PlayerPrefs.GetInt ("hazmatBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("hazmatBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("hazmatBody") == 1)
						PlayerPrefs.SetInt ("hazmatBody", 2);
				if (StaticVars.stage == 12)
					if (PlayerPrefs.GetInt ("devilBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("devilBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("devilBody") == 1)
						PlayerPrefs.SetInt ("devilBody", 2);
				if (StaticVars.stage == 13)
					if (PlayerPrefs.GetInt ("angelBody") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 60) {
						PlayerPrefs.SetInt ("angelBody", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 60);
					} else if (PlayerPrefs.GetInt ("angelBody") == 1)
						PlayerPrefs.SetInt ("angelBody", 2);
			}
			// Eyes, priced at 40 points, eight sets.
			if (buttons [5].tag == "Released") {
				if (StaticVars.stage == 6)
					if (PlayerPrefs.GetInt ("redEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("redEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("redEyes") == 1)
						PlayerPrefs.SetInt ("redEyes", 2);
				if (StaticVars.stage == 7)
					if (PlayerPrefs.GetInt ("greenEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("greenEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("greenEyes") == 1)
						PlayerPrefs.SetInt ("greenEyes", 2);
				if (StaticVars.stage == 8)
					if (PlayerPrefs.GetInt ("blueEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("blueEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("blueEyes") == 1)
						PlayerPrefs.SetInt ("blueEyes", 2);
				if (StaticVars.stage == 9)
					if (PlayerPrefs.GetInt ("yellowEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("yellowEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("yellowEyes") == 1)
						PlayerPrefs.SetInt ("yellowEyes", 2);
				if (StaticVars.stage == 10)
					if (PlayerPrefs.GetInt ("zombieEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("zombieEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("zombieEyes") == 1)
						PlayerPrefs.SetInt ("zombieEyes", 2);
				if (StaticVars.stage == 11)
					if (PlayerPrefs.GetInt ("hazmatEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("hazmatEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("hazmatEyes") == 1)
						PlayerPrefs.SetInt ("hazmatEyes", 2);
				if (StaticVars.stage == 12)
					if (PlayerPrefs.GetInt ("devilEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("devilEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("devilEyes") == 1)
						PlayerPrefs.SetInt ("devilEyes", 2);
				if (StaticVars.stage == 13)
					if (PlayerPrefs.GetInt ("angelEyes") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("angelEyes", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("angelEyes") == 1)
						PlayerPrefs.SetInt ("angelEyes", 2);
			}
			// Left leg, priced at 40 points, eight sets.
			if (buttons [6].tag == "Released") {
				if (StaticVars.stage == 6)
					if (PlayerPrefs.GetInt ("redLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("redLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("redLLeg") == 1)
						PlayerPrefs.SetInt ("redLLeg", 2);
				if (StaticVars.stage == 7)
					if (PlayerPrefs.GetInt ("greenLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("greenLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("greenLLeg") == 1)
						PlayerPrefs.SetInt ("greenLLeg", 2);
				if (StaticVars.stage == 8)
					if (PlayerPrefs.GetInt ("blueLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("blueLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("blueLLeg") == 1)
						PlayerPrefs.SetInt ("blueLLeg", 2);
				if (StaticVars.stage == 9)
					if (PlayerPrefs.GetInt ("yellowLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("yellowLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("yellowLLeg") == 1)
						PlayerPrefs.SetInt ("yellowLLeg", 2);
				if (StaticVars.stage == 10)
					if (PlayerPrefs.GetInt ("zombieLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("zombieLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("zombieLLeg") == 1)
						PlayerPrefs.SetInt ("zombieLLeg", 2);
				if (StaticVars.stage == 11)
					if (PlayerPrefs.GetInt ("hazmatLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("hazmatLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("hazmatLLeg") == 1)
						PlayerPrefs.SetInt ("hazmatLLeg", 2);
				if (StaticVars.stage == 12)
					if (PlayerPrefs.GetInt ("devilLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("devilLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("devilLLeg") == 1)
						PlayerPrefs.SetInt ("devilLLeg", 2);
				if (StaticVars.stage == 13)
					if (PlayerPrefs.GetInt ("angelLLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("angelLLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("angelLLeg") == 1)
						PlayerPrefs.SetInt ("angelLLeg", 2);
			}
			// Right leg, priced at 40 points, eight sets.
			if (buttons [7].tag == "Released") {
				if (StaticVars.stage == 6)
					if (PlayerPrefs.GetInt ("redRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("redRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("redRLeg") == 1)
						PlayerPrefs.SetInt ("redRLeg", 2);
				if (StaticVars.stage == 7)
					if (PlayerPrefs.GetInt ("greenRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("greenRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("greenRLeg") == 1)
						PlayerPrefs.SetInt ("greenRLeg", 2);
				if (StaticVars.stage == 8)
					if (PlayerPrefs.GetInt ("blueRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("blueRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("blueRLeg") == 1)
						PlayerPrefs.SetInt ("blueRLeg", 2);
				if (StaticVars.stage == 9)
					if (PlayerPrefs.GetInt ("yellowRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("yellowRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("yellowRLeg") == 1)
						PlayerPrefs.SetInt ("yellowRLeg", 2);
				if (StaticVars.stage == 10)
					if (PlayerPrefs.GetInt ("zombieRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("zombieRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("zombieRLeg") == 1)
						PlayerPrefs.SetInt ("zombieRLeg", 2);
				if (StaticVars.stage == 11)
					if (PlayerPrefs.GetInt ("hazmatRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("hazmatRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("hazmatRLeg") == 1)
						PlayerPrefs.SetInt ("hazmatRLeg", 2);
				if (StaticVars.stage == 12)
					if (PlayerPrefs.GetInt ("devilRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("devilRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("devilRLeg") == 1)
						PlayerPrefs.SetInt ("devilRLeg", 2);
				if (StaticVars.stage == 13)
					if (PlayerPrefs.GetInt ("angelRLeg") == 0 && PlayerPrefs.GetInt ("totalPoints") >= 40) {
						PlayerPrefs.SetInt ("angelRLeg", 2);
						PlayerPrefs.SetInt ("totalPoints", PlayerPrefs.GetInt ("totalPoints") - 40);
					} else if (PlayerPrefs.GetInt ("angelRLeg") == 1)
						PlayerPrefs.SetInt ("angelRLeg", 2);
			}
			// This is reached after back has set stage 3, or whenever the stage is below 6 for any
			// reason. Destroy waits until the end of the frame, so all the steps above have
			// already run.
			if (StaticVars.stage < 6) {
				Destroy (this.gameObject);
			}
		}
	}

	/// <summary>
	/// Shows buttons 9 to 16 again after Start hid them. It is called only through Invoke by name
	/// from Start.
	/// </summary>
	public virtual void Ins ()
	{
		// A destroyed Unity object compares equal to null, so buttons removed by the list teardown
		// before this runs are skipped.
		if (buttons [9] != null)
			buttons [9].SetActive (true);
		// Button 10 stays hidden for stages 7 to 9, just as Start hides button 1 for those sets.
		// The stage is read when Ins runs, not when it was scheduled.
		if (buttons [10] != null && StaticVars.stage != 7 && StaticVars.stage != 8 && StaticVars.stage != 9)
			buttons [10].SetActive (true);
		if (buttons [11] != null)
			buttons [11].SetActive (true);
		if (buttons [12] != null)
			buttons [12].SetActive (true);
		if (buttons [13] != null)
			buttons [13].SetActive (true);
		if (buttons [14] != null)
			buttons [14].SetActive (true);
		if (buttons [15] != null)
			buttons [15].SetActive (true);
		if (buttons [16] != null)
			buttons [16].SetActive (true);
	}

	/// <summary>
	/// Target of Invoke("Destroy", 0.6f). It takes no parameters, so the one-argument call inside
	/// resolves to the inherited Object.Destroy.
	/// </summary>
	public virtual void Destroy ()
	{
		Destroy (this.gameObject);
	}



	public virtual void Main ()
	{
	}
}
