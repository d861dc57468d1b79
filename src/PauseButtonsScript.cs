/*
 * Runs a pause overlay that follows the camera sideways, slides a group of buttons in while paused
 * and out once Time.timeScale is 1 again, and keeps three slider knobs tied to stored settings.
 * Awake places the knobs from PlayerPrefs, and every Update writes their x positions back to the
 * same keys. One shared bounce value drives both slides, and the three action buttons only act
 * once the slide-in has almost stopped.
 */
using UnityEngine;

[System.Serializable]
public class PauseButtonsScript : MonoBehaviour 
{
	public GameObject[] buttons;
	private float converter = 1;
	private float bounce = 2;
	private bool toggle;

	public void Awake()
	{ // music
		// Maps a stored 0–1 value to an x offset from -2.55 to 3.35 around the camera, so 0.5
		// gives 0.4 right of it. Update uses the inverse formula, so the two must change together.
		float f = PlayerPrefs.GetFloat("musicVolume") * 5.9f - 2.55f + Camera.main.transform.position.x;
		Vector3 v = buttons[8].transform.position;
		v.x = f;
		buttons[8].transform.position = v;
		// effects
		f = PlayerPrefs.GetFloat("sfxVolume") * 5.9f - 2.55f + Camera.main.transform.position.x;
		v = buttons[11].transform.position;
		v.x = f;
		buttons[11].transform.position = v;
		// blood
		f = PlayerPrefs.GetFloat("blood") * 5.9f - 2.55f + Camera.main.transform.position.x;
		v = buttons[14].transform.position;
		v.x = f;
		buttons[14].transform.position = v;
	}

	public void Update()
	{
		// Only x follows the camera, so the overlay stays on screen as the camera moves.
		float px = Camera.main.transform.position.x;

		Vector3 v = transform.position;
		 v.x = px ;
		transform.position = v;

		if(!toggle)
		{
			if(bounce > 0 && bounce > 0.001f)
			{
				v = buttons[0].transform.position;
				// Each paused frame adds bounce and then keeps four fifths of it (2, 1.6, 1.28,
				// …). The buttons rise about 10 units in total before the step reaches its 0.001
				// floor.
				v.y = buttons[0].transform.position.y + bounce;
				buttons[0].transform.position = v;

				v = buttons[1].transform.position;
				v.y = buttons[1].transform.position.y + bounce;
				buttons[1].transform.position = v;

				v = buttons[2].transform.position;
				v.y = buttons[2].transform.position.y + bounce;
				buttons[2].transform.position = v;

				v = buttons[6].transform.position;
				v.y = buttons[6].transform.position.y + bounce;
				buttons[6].transform.position = v;

				v = buttons[9].transform.position;
				v.y = buttons[9].transform.position.y + bounce;
				buttons[9].transform.position = v;

				v = buttons[12].transform.position;
				v.y = buttons[12].transform.position.y + bounce;
				buttons[12].transform.position = v;

				bounce = bounce - bounce / 5;
			}
			if(bounce < 0.001f)
				bounce = 0.001f;
		}
		// Once set, toggle is never cleared, so the slide-out continues even if time stops again.
		if(Time.timeScale == 1) toggle = true;
		if(toggle)
		{
			if(bounce < 6 && bounce < 5.999f)
			{
				v = buttons[0].transform.position;
				v.y = buttons[0].transform.position.y - bounce;
				buttons[0].transform.position = v;
				
				v = buttons[1].transform.position;
				v.y = buttons[1].transform.position.y - bounce;
				buttons[1].transform.position = v;

				v = buttons[2].transform.position;
				v.y = buttons[2].transform.position.y - bounce;
				buttons[2].transform.position = v;
				
				v = buttons[6].transform.position;
				v.y = buttons[6].transform.position.y - bounce;
				buttons[6].transform.position = v;
				
				v = buttons[9].transform.position;
				v.y = buttons[9].transform.position.y - bounce;
				buttons[9].transform.position = v;
				
				v = buttons[12].transform.position;
				v.y = buttons[12].transform.position.y - bounce;
				buttons[12].transform.position = v;
				// The step grows ×1.5 below 2 and +1 above it. From the 0.001 floor it takes many
				// frames to reach 2, then a few more to pass 6.
				if(bounce < 2)bounce = bounce + bounce / 2;
				else bounce = bounce + 1;
			}
			if(bounce > 6)
			{
				// Destroy takes effect at the end of the frame, so the knob reads below still find
				// their objects.
				Destroy(gameObject);

				for(int i = 0; i < buttons.Length; i++)
					Destroy(buttons[i]);

			}
		}
		
		PlayerPrefs.SetFloat("musicVolume",(buttons[8].transform.position.x + 2.55f - Camera.main.transform.position.x) / 5.9f);
		PlayerPrefs.SetFloat("sfxVolume",(buttons[11].transform.position.x + 2.55f - Camera.main.transform.position.x) / 5.9f);
		PlayerPrefs.SetFloat("blood",(buttons[14].transform.position.x + 2.55f - Camera.main.transform.position.x) / 5.9f);


		// Check the buttons states!
		
	if(buttons[0].tag == "Released" && bounce <= 0.04f) Time.timeScale = 1;
	if(buttons[1].tag == "Released" && bounce <= 0.04f) Application.LoadLevel(2);
	if(buttons[2].tag == "Released" && bounce <= 0.04f) Application.LoadLevel(1);


	}
}
