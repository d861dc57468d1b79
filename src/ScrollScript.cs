/*
 * Scrolls the material texture horizontally by speed per frame, wrapping the offset below 1. Once
 * player is gone and the object is off x=0, speed decays 10% per frame until it snaps to zero.
 */
using UnityEngine;
using System;

[Serializable()]
public class ScrollScript : MonoBehaviour
{
	public float speed;
	public GameObject player;
	private float sp;
	
	public void Update(){
		if(Time.timeScale != 0){
			sp += speed;
			if(sp > 1) sp -= 1;
		}
		if (player == null){
			if(transform.position.x != 0){
				if(speed > 0.00001f) speed -= speed*0.1f;
				if(speed < 0.00001f) speed = 0;
			}
		}
		renderer.material.mainTextureOffset = new Vector2(sp, 0);
	}
}
