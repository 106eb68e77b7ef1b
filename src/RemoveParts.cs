/*
 * Destroys its game object whenever Explode is called, ignoring the power argument.
 */
using System;
using UnityEngine;

[Serializable]
public class RemoveParts : MonoBehaviour
{
	public void Explode(object explosionPower)
	{
		Destroy(gameObject);
	}
}
