/*
 * Value type that carries a damage amount, the raycast hit, and the source object together.
 */
using UnityEngine;

public struct Damage {
	public GameObject damageFrom;
	public RaycastHit hit;
	public float damage;
}
