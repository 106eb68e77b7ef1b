/*
 * Starts particle emission on Burn and destroys the object 0.3 seconds after Explode.
 */
using UnityEngine;

[System.Serializable]
public class VehicleBurn : MonoBehaviour
{
	public void Burn()
	{
		if (particleEmitter)
			particleEmitter.emit = true;
	}

	public void Explode()
	{
		Destroy(gameObject, 0.3f);
	}
}
