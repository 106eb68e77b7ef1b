/*
 * Keeps a particle emitter off until Burn is broadcast, and destroys the object 0.3 seconds after
 * Explode.
 */
using System;
using UnityEngine;

[Serializable]
public class VehicleStartBurnParticles : MonoBehaviour
{
	public void Start()
	{
	if (this.particleEmitter)
	{
		this.particleEmitter.emit = false;
	}
	}

	public void Burn()
	{
	if (this.particleEmitter)
	{
		this.particleEmitter.emit = true;
	}
	}

	public void Explode()
	{
	Destroy(this.gameObject, .3f);
	}
	public void Main() {}
}
