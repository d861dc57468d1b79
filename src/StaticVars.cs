/*
 * Holds run state as statics shared by every script, such as health, power-up durations, points,
 * difficulty and stage. Start seeds PlayerPrefs defaults for settings, upgrades, skins, scores and
 * cosmetic parts. Each key is written only if missing, so saved values from earlier sessions are
 * kept. Other scripts read these keys, e.g. SoundsScript reads the volumes and firstTime every
 * frame. Reading a key before this Start runs returns PlayerPrefs' default of zero.
 */
using UnityEngine;
using System;

[Serializable()]
public class StaticVars : MonoBehaviour
{
	[System.NonSerialized]
	public static float health = 2;
	[System.NonSerialized]
	public static float magnetDuration;
	[System.NonSerialized]
	public static float multiplierDuration;
	[System.NonSerialized]
	public static int playPoints;
	/// <summary>
	/// ScriptConverter reads this as 0–3 to keep one of the four spawner components.
	/// </summary>
	[System.NonSerialized]
	public static int difficulty;
	[System.NonSerialized]
	public static int stage;
	
	/// <summary>
	/// Start runs only when this component sits on an active object in a loaded scene. The values
	/// below are written only when the key does not yet exist.
	/// </summary>
	public void Start(){
		// Volume defaults of 0.8 are used directly as AudioSource volumes by SoundsScript.
		if(!PlayerPrefs.HasKey("blood")) PlayerPrefs.SetFloat("blood",0.4f);
		if(!PlayerPrefs.HasKey("sfxVolume")) PlayerPrefs.SetFloat("sfxVolume",0.8f);
		if(!PlayerPrefs.HasKey("musicVolume")) PlayerPrefs.SetFloat("musicVolume",0.8f);
		
		if(!PlayerPrefs.HasKey("totalPoints")) PlayerPrefs.SetInt("totalPoints",0);
		
		// Upgrade stats start at fixed values. maxHealth is an int while the others are floats, so
		// a reader must use the matching getter.
		if(!PlayerPrefs.HasKey("speed")) PlayerPrefs.SetFloat("speed",4);
		if(!PlayerPrefs.HasKey("jump")) PlayerPrefs.SetFloat("jump",1.2f);
		if(!PlayerPrefs.HasKey("maxHealth")) PlayerPrefs.SetInt("maxHealth",2);
		if(!PlayerPrefs.HasKey("healthRegeneration")) PlayerPrefs.SetFloat("healthRegeneration",1.5f);
		if(!PlayerPrefs.HasKey("magnet")) PlayerPrefs.SetFloat("magnet",2);
		if(!PlayerPrefs.HasKey("multiplier")) PlayerPrefs.SetFloat("multiplier",2);
		
		if(!PlayerPrefs.HasKey("skin")) PlayerPrefs.SetInt("skin",1);
		
		// One HS and BT pair for each of the four names easy, normal, hard and extraHard, all
		// starting at zero.
		if(!PlayerPrefs.HasKey("easyHS")) PlayerPrefs.SetInt("easyHS",0);
		if(!PlayerPrefs.HasKey("easyBT")) PlayerPrefs.SetInt("easyBT",0);
		
		if(!PlayerPrefs.HasKey("normalHS")) PlayerPrefs.SetInt("normalHS",0);
		if(!PlayerPrefs.HasKey("normalBT")) PlayerPrefs.SetInt("normalBT",0);
		
		if(!PlayerPrefs.HasKey("hardHS")) PlayerPrefs.SetInt("hardHS",0);
		if(!PlayerPrefs.HasKey("hardBT")) PlayerPrefs.SetInt("hardBT",0);
		
		if(!PlayerPrefs.HasKey("extraHardHS")) PlayerPrefs.SetInt("extraHardHS",0);
		if(!PlayerPrefs.HasKey("extraHardBT")) PlayerPrefs.SetInt("extraHardBT",0);
		
		// SoundsScript.logo sends the player to scene 3 while this is 0, then sets it to 1.
		if(!PlayerPrefs.HasKey("firstTime")) PlayerPrefs.SetInt("firstTime",0);
		
		// The red set starts every one of its seven parts at 2, while all other sets start at 0.
		if(!PlayerPrefs.HasKey("redHead")) PlayerPrefs.SetInt("redHead",2);
		if(!PlayerPrefs.HasKey("redEyes")) PlayerPrefs.SetInt("redEyes",2);
		if(!PlayerPrefs.HasKey("redBody")) PlayerPrefs.SetInt("redBody",2);
		if(!PlayerPrefs.HasKey("redLArm")) PlayerPrefs.SetInt("redLArm",2);
		if(!PlayerPrefs.HasKey("redRArm")) PlayerPrefs.SetInt("redRArm",2);
		if(!PlayerPrefs.HasKey("redLLeg")) PlayerPrefs.SetInt("redLLeg",2);
		if(!PlayerPrefs.HasKey("redRLeg")) PlayerPrefs.SetInt("redRLeg",2);
		
		// The green, blue and yellow sets have six keys each, with no Head entry, unlike the
		// seven-key sets.
		if(!PlayerPrefs.HasKey("greenEyes")) PlayerPrefs.SetInt("greenEyes",0);
		if(!PlayerPrefs.HasKey("greenBody")) PlayerPrefs.SetInt("greenBody",0);
		if(!PlayerPrefs.HasKey("greenLArm")) PlayerPrefs.SetInt("greenLArm",0);
		if(!PlayerPrefs.HasKey("greenRArm")) PlayerPrefs.SetInt("greenRArm",0);
		if(!PlayerPrefs.HasKey("greenLLeg")) PlayerPrefs.SetInt("greenLLeg",0);
		if(!PlayerPrefs.HasKey("greenRLeg")) PlayerPrefs.SetInt("greenRLeg",0);
		
		if(!PlayerPrefs.HasKey("blueEyes")) PlayerPrefs.SetInt("blueEyes",0);
		if(!PlayerPrefs.HasKey("blueBody")) PlayerPrefs.SetInt("blueBody",0);
		if(!PlayerPrefs.HasKey("blueLArm")) PlayerPrefs.SetInt("blueLArm",0);
		if(!PlayerPrefs.HasKey("blueRArm")) PlayerPrefs.SetInt("blueRArm",0);
		if(!PlayerPrefs.HasKey("blueLLeg")) PlayerPrefs.SetInt("blueLLeg",0);
		if(!PlayerPrefs.HasKey("blueRLeg")) PlayerPrefs.SetInt("blueRLeg",0);
		
		if(!PlayerPrefs.HasKey("yellowEyes")) PlayerPrefs.SetInt("yellowEyes",0);
		if(!PlayerPrefs.HasKey("yellowBody")) PlayerPrefs.SetInt("yellowBody",0);
		if(!PlayerPrefs.HasKey("yellowLArm")) PlayerPrefs.SetInt("yellowLArm",0);
		if(!PlayerPrefs.HasKey("yellowRArm")) PlayerPrefs.SetInt("yellowRArm",0);
		if(!PlayerPrefs.HasKey("yellowLLeg")) PlayerPrefs.SetInt("yellowLLeg",0);
		if(!PlayerPrefs.HasKey("yellowRLeg")) PlayerPrefs.SetInt("yellowRLeg",0);
		
		// The zombie, hazmat, devil and angel sets each cover all seven parts, including Head.
		if(!PlayerPrefs.HasKey("zombieHead")) PlayerPrefs.SetInt("zombieHead",0);
		if(!PlayerPrefs.HasKey("zombieEyes")) PlayerPrefs.SetInt("zombieEyes",0);
		if(!PlayerPrefs.HasKey("zombieBody")) PlayerPrefs.SetInt("zombieBody",0);
		if(!PlayerPrefs.HasKey("zombieLArm")) PlayerPrefs.SetInt("zombieLArm",0);
		if(!PlayerPrefs.HasKey("zombieRArm")) PlayerPrefs.SetInt("zombieRArm",0);
		if(!PlayerPrefs.HasKey("zombieLLeg")) PlayerPrefs.SetInt("zombieLLeg",0);
		if(!PlayerPrefs.HasKey("zombieRLeg")) PlayerPrefs.SetInt("zombieRLeg",0);
		
		if(!PlayerPrefs.HasKey("hazmatHead")) PlayerPrefs.SetInt("hazmatHead",0);
		if(!PlayerPrefs.HasKey("hazmatEyes")) PlayerPrefs.SetInt("hazmatEyes",0);
		if(!PlayerPrefs.HasKey("hazmatBody")) PlayerPrefs.SetInt("hazmatBody",0);
		if(!PlayerPrefs.HasKey("hazmatLArm")) PlayerPrefs.SetInt("hazmatLArm",0);
		if(!PlayerPrefs.HasKey("hazmatRArm")) PlayerPrefs.SetInt("hazmatRArm",0);
		if(!PlayerPrefs.HasKey("hazmatLLeg")) PlayerPrefs.SetInt("hazmatLLeg",0);
		if(!PlayerPrefs.HasKey("hazmatRLeg")) PlayerPrefs.SetInt("hazmatRLeg",0);
		
		if(!PlayerPrefs.HasKey("devilHead")) PlayerPrefs.SetInt("devilHead",0);
		if(!PlayerPrefs.HasKey("devilEyes")) PlayerPrefs.SetInt("devilEyes",0);
		if(!PlayerPrefs.HasKey("devilBody")) PlayerPrefs.SetInt("devilBody",0);
		if(!PlayerPrefs.HasKey("devilLArm")) PlayerPrefs.SetInt("devilLArm",0);
		if(!PlayerPrefs.HasKey("devilRArm")) PlayerPrefs.SetInt("devilRArm",0);
		if(!PlayerPrefs.HasKey("devilLLeg")) PlayerPrefs.SetInt("devilLLeg",0);
		if(!PlayerPrefs.HasKey("devilRLeg")) PlayerPrefs.SetInt("devilRLeg",0);
		
		if(!PlayerPrefs.HasKey("angelHead")) PlayerPrefs.SetInt("angelHead",0);
		if(!PlayerPrefs.HasKey("angelEyes")) PlayerPrefs.SetInt("angelEyes",0);
		if(!PlayerPrefs.HasKey("angelBody")) PlayerPrefs.SetInt("angelBody",0);
		if(!PlayerPrefs.HasKey("angelLArm")) PlayerPrefs.SetInt("angelLArm",0);
		if(!PlayerPrefs.HasKey("angelRArm")) PlayerPrefs.SetInt("angelRArm",0);
		if(!PlayerPrefs.HasKey("angelLLeg")) PlayerPrefs.SetInt("angelLLeg",0);
		if(!PlayerPrefs.HasKey("angelRLeg")) PlayerPrefs.SetInt("angelRLeg",0);
	}
}
