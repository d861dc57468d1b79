/*
 * While the magnet timer in StaticVars is positive, this pushes its own rigidbody toward a
 * Player-tagged collider inside its trigger circle, whose radius Update resets every frame from
 * the saved magnet preference.
 */
using System;
using UnityEngine;

[Serializable]
public class PointMagnetScript : MonoBehaviour
{
private float disx;
private float disy;
private bool trigger;
public void Update ()
{
(GetComponent(typeof(CircleCollider2D)) as CircleCollider2D).radius = PlayerPrefs.GetFloat("magnet");
}
public void OnTriggerStay2D (Collider2D other)
{
if (StaticVars.magnetDuration>0)
{
trigger = true;
// Speed on each axis is twice that axis distance, with a floor of 6 horizontally, so 1.5 units
// apart gives 3, raised to 6.
disx = Vector2.Distance(new Vector2(transform.position.x, 0),new Vector2(other.transform.position.x, 0))*2;
if ( !(disx >= 6) ) disx = 6;
disy = Vector2.Distance(new Vector2(0, transform.position.y),new Vector2(0, other.transform.position.y))*2;
if (other.gameObject.tag == "Player" )
{
if ( !(disy >= 2) ) disy = 2;
// Equal positions on an axis leave that velocity component unchanged.
if ( !(other.transform.position.x <= transform.position.x) )
{
Vector2 velocity = rigidbody2D.velocity;
velocity.x = disx;
rigidbody2D.velocity = velocity;
}
if ( !(other.transform.position.x >= transform.position.x) )
{
Vector2 velocity = rigidbody2D.velocity;
velocity.x = -disx;
rigidbody2D.velocity = velocity;
}
if ( !(other.transform.position.y <= transform.position.y) )
{
Vector2 velocity = rigidbody2D.velocity;
velocity.y = disy;
rigidbody2D.velocity = velocity;
}
if ( !(other.transform.position.y >= transform.position.y) )
{
Vector2 velocity = rigidbody2D.velocity;
velocity.y = -disy;
rigidbody2D.velocity = velocity;
}
}
}
}
}
