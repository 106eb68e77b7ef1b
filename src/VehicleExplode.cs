/*
 * Turns a vehicle part into loose debris when Explode is broadcast. The part gains its own
 * rigidbody and box collider, loses turret rotation, stops colliding with Turret-tagged objects
 * and is destroyed after two seconds. Any part whose height drops to 47 or below is destroyed at
 * once.
 */
using UnityEngine;
using System;

[Serializable]
public class VehicleExplode : MonoBehaviour
{
	public void Start()
	{
	GameObject tagged = GameObject.FindWithTag("Projectile");
	if (tagged != null)
	{
		if (this.collider)
		{
			Physics.IgnoreCollision(tagged.collider, this.collider);
		}
	}
	}

	public void Explode(object explosionPower)
	{
		this.gameObject.AddComponent(typeof(Rigidbody));
		this.gameObject.AddComponent(typeof(BoxCollider));
		this.rigidbody.mass = 10f;
		Destroy(GetComponent(typeof(RotateTurret)));
		GameObject[] taggedArray = GameObject.FindGameObjectsWithTag("Turret");
		foreach (GameObject turret in taggedArray)
		{
			if (this.collider != null)
			{
				Physics.IgnoreCollision(this.collider, turret.collider);
			}
		}
		Destroy(this.gameObject, 2f);
	}

	public void FixedUpdate()
	{
	if (!(this.transform.position.y > 47f))
	{
		Destroy(this.gameObject);
	}
	}
	public void Main() {}
}
