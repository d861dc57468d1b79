/*
 * When an object tagged "Player" enters this trigger, moves it to x=0, y=5.5, keeps its z, and
 * stores a random int in r.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[Serializable()]
public class c : MonoBehaviour
{
	private int r;
	
	public void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Player"){
			other.gameObject.transform.position = new Vector3(0, other.gameObject.transform.position.y, other.gameObject.transform.position.z);
			other.gameObject.transform.position = new Vector3(other.gameObject.transform.position.x, 5.5f, other.gameObject.transform.position.z);
			// The int overload excludes the upper bound, so r is 0 to 6. Rounding leaves it
			// unchanged.
			r = Mathf.RoundToInt(Random.Range(0,7));
		}
	}
}
