/*
 * Removes every spawner component except the one matching StaticVars.difficulty 0–3. Any other
 * value removes all four.
 */
using UnityEngine;
using System;

[Serializable()]
public class ScriptConverter : MonoBehaviour
{
	public void Start(){
		if(StaticVars.difficulty != 0) UnityEngine.Object.Destroy(GetComponent("SpawnScript"));
		if(StaticVars.difficulty != 1) UnityEngine.Object.Destroy(GetComponent("SpawnScript2"));
		if(StaticVars.difficulty != 2) UnityEngine.Object.Destroy(GetComponent("SpawnScript3"));
		if(StaticVars.difficulty != 3) UnityEngine.Object.Destroy(GetComponent("SpawnScript4"));
	}
}
