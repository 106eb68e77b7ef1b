using UnityEngine;
using System;

[Serializable]
public class VehicleExplode : MonoBehaviour
{
	public void Start()
	{
	// Only the first object tagged Projectile found at start is excluded from colliding with this
	// part.
	GameObject tagged = GameObject.FindWithTag("Projectile");
	if (tagged != null)
	{
		bool hasCollider = (bool)this.collider;
		if (hasCollider)
		{
			Physics.IgnoreCollision(tagged.collider, this.collider);
		}
	}
	}

	public void Explode(object explosionPower)
	{
		// Gives the detached part physics so explosion forces can throw it around.
		this.gameObject.AddComponent(typeof(Rigidbody));
		this.gameObject.AddComponent(typeof(BoxCollider));
		this.rigidbody.mass = 10f;
		Destroy(GetComponent(typeof(RotateTurret)));
		GameObject[] taggedArray = GameObject.FindGameObjectsWithTag("Turret");
		foreach (GameObject turret in taggedArray)
		{
			bool hasCollider = this.collider != null;
			if (hasCollider)
			{
				Physics.IgnoreCollision(this.collider, turret.collider);
			}
		}
		// Debris lasts at most two seconds.
		Destroy(this.gameObject, 2f);
	}

	public void FixedUpdate()
	{
	bool isLow;
	// Parts at or below a height of 47 are treated as fallen off the field and removed.
	isLow = !(this.transform.position.y > 47f);
	if (isLow)
	{
		Destroy(this.gameObject);
	}
	}
	public void Main() {}
}
