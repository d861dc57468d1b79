/*
 * Zeroes the shared health when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerKiller : MonoBehaviour
{
public void OnTriggerEnter2D (Collider2D other)
{
if (other.gameObject.tag == "Player")
	StaticVars.health = 0;
}
}
