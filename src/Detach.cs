/*
 * Stops particle emission and unparents the object so it no longer follows its parent.
 */
using System;
using UnityEngine;

[Serializable]
public class Detach : MonoBehaviour
{
	public void DetachEmitter()
	{
	this.particleEmitter.emit = false;
	this.transform.parent = null;
	}
	public void Main() {}
}
