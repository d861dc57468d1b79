/*
 * Runs short-lived effects whose behavior depends on the spawned object's name. A "Ring(Clone)"
 * grows by r on both axes every frame while its alpha t falls by 0.1, so it is gone after about
 * ten frames. A "Blood(Clone)" is launched with a random velocity and tint, shrinks to a smaller
 * scale, and starts fading only when its timer runs out. Either kind destroys its own object once
 * t reaches zero.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[Serializable()]
public class Pop : MonoBehaviour
{
	/// <summary>
	/// Alpha written into the sprite color each frame: 1 is opaque, and at 0 or below the object is
	/// destroyed.
	/// </summary>
	private float t = 1;
	private float r = 0.1f;
	private float r2 = 1;
	private float r3 = 0.1f;
	private float color = 1;
	private float timer = 0.8f;
	private int type;
	
	public void Start(){
		if(name == "Ring(Clone)") r = Random.Range(0.15f,0.25f);
		if(name == "Blood(Clone)"){
			// Later checks overwrite earlier ones, so the bottom test wins. With the camera at
			// x=0, blood spawned at x=9, y=-6 becomes type 3 and then type 1. Type 0 means no test
			// matched.
			if(transform.position.x > Camera.main.gameObject.transform.position.x + 8) type = 3;
			if(transform.position.x < Camera.main.gameObject.transform.position.x - 8) type = 2;
			if(transform.position.y <= -5) type = 1;
			
			timer = Random.Range(0.6f,2f);
			color = Random.Range(0.5f,0.8f);
			// Starts between 2 and 2.8. Update then subtracts 0.3 while r is above 1.8, e.g.
			// 2.5→2.2→1.9→1.6, and holds there.
			r = Random.Range(2f,2.8f);
			transform.localScale = new Vector3(r, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, r, transform.localScale.z);
			
			if(type == 0){
				if(Random.Range(0,1f) > 0.2f) r2 = Random.Range(-3,3f); else r2 = Random.Range(-5,5f);
				if(Random.Range(0,1f) > 0.4f) r3 = Random.Range(6,1f); else r3 = Random.Range(10,6f);
			}
			if(type == 1){
				if(Random.Range(0,1f) > 0.2f) r2 = Random.Range(-2,2f); else r2 = Random.Range(-3,3f);
				if(Random.Range(0,1f) > 0.4f) r3 = Random.Range(10,6f); else r3 = Random.Range(16,10f);
			}
			// Type 2 spawns left of the camera and gets a positive x speed; type 3 spawns right
			// and gets a negative one. Both move back toward the camera's x.
			if(type == 2){
				if(Random.Range(0,1f) > 0.2f) r2 = Random.Range(3,8f); else r2 = Random.Range(8,10f);
				if(Random.Range(0,1f) > 0.4f) r3 = Random.Range(6,1f); else r3 = Random.Range(10,6f);
			}
			if(type == 3){
				if(Random.Range(0,1f) > 0.2f) r2 = Random.Range(-3,-8f); else r2 = Random.Range(-8,-10f);
				if(Random.Range(0,1f) > 0.4f) r3 = Random.Range(6,1f); else r3 = Random.Range(10,6f);
			}
			
			// Each axis is replaced in its own step. The object needs a Rigidbody2D.
			rigidbody2D.velocity = new Vector2(r2, rigidbody2D.velocity.y);
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, r3);
		}
	}
	
	public void Update(){
		if(name == "Ring(Clone)"){
			t -= 0.1f;
			transform.localScale = new Vector3(transform.localScale.x + r, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + r, transform.localScale.z);
		}
		if(name == "Blood(Clone)"){
			if(r > 1.8f) r -= 0.3f;
			transform.localScale = new Vector3(r, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, r, transform.localScale.z);
			
			// The timer counts real seconds, but the fade after it loses 0.1 alpha per frame, so
			// its length depends on frame rate.
			timer -= Time.deltaTime;
			if(timer <= 0) t -= 0.1f;
		}
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = new Color(color, 1, 1, t);
		if(t <= 0) UnityEngine.Object.Destroy(gameObject);
	}
}
