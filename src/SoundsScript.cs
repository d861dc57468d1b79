/*
 * Objects not named "SFX(Clone)" persist across scenes, keep a random track playing at the
 * musicVolume setting, and load the next scene shortly after starting. SFX clones play one random
 * clip at the sfxVolume setting.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[Serializable()]
public class SoundsScript : MonoBehaviour
{
	public AudioClip[] song;
	
	public void Start(){
		// The delay is thirty times the current frame time, e.g. about 0.5 s at 60 fps.
		if(name != "SFX(Clone)") Invoke("logo",Time.deltaTime*30);
		// Rounding Range(0,1f) yields only 0 or 1, so just the first two clips are used and song
		// needs at least two entries.
		if(name != "SFX(Clone)") audio.clip = song[Mathf.RoundToInt(Random.Range(0,1f))]; else audio.clip = song[Mathf.RoundToInt(Random.Range(0,1f))];
		audio.Play();
	}
	
	public void Awake(){
		if(name != "SFX(Clone)") UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	
	public void Update(){
		if(name != "SFX(Clone)"){
			((AudioSource)GetComponent(typeof(AudioSource))).volume = PlayerPrefs.GetFloat("musicVolume");
			if(audio.isPlaying == false) {
				audio.clip = song[Mathf.RoundToInt(Random.Range(0,1f))];
				audio.Play();
			}
		} else ((AudioSource)GetComponent(typeof(AudioSource))).volume = PlayerPrefs.GetFloat("sfxVolume");
	}
	
	public void logo(){
		// A missing key reads as 0, so a first run goes to scene 3 and sets the flag; later runs
		// go to scene 1.
		if(PlayerPrefs.GetInt("firstTime") == 1){ Application.LoadLevel(1);
		} else {
			Application.LoadLevel(3);
			PlayerPrefs.SetInt("firstTime",1);
		}
	}
}
