using System;
using UnityEngine;

[Serializable]
public class VehicleStartBurnParticles : MonoBehaviour
{
	public void Start()
	{
	bool hasEmitter;
	// Keeps the fire emitter off until Burn is received.
	hasEmitter = (bool)this.particleEmitter;
	if (hasEmitter)
	{
		this.particleEmitter.emit = false;
	}
	}

	public void Burn()
	{
	bool hasEmitter;
	hasEmitter = (bool)this.particleEmitter;
	if (hasEmitter)
	{
		this.particleEmitter.emit = true;
	}
	}

	public void Explode()
	{
	// Short delay so the fire outlives the vehicle's break-up briefly.
	Destroy(this.gameObject, .3f);
	}
	public void Main() {}
}
