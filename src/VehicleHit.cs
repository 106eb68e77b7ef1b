/*
 * Handles projectile hits on a vehicle. When the other object in a collision is tagged Projectile,
 * it reports to the Counter according to this vehicle's tag and, if the vehicle is destroyed,
 * calls BlowUp. BlowUp removes movement, physics and the collider, broadcasts so the children
 * become debris, then detaches them and destroys the vehicle. The Counter is looked up in Start
 * and is reached only through late-bound calls by member name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class VehicleHit : MonoBehaviour
{
	public GameObject fire;
	public bool deadState;
	public GameObject explosionPrefab;
	private int hitCount;
	public int maxHitCount;
	private object killCounter;
	private object bossTank;
	private object explosionMeter;

	public VehicleHit()
	{
	deadState = false;
	this.hitCount = 0;
	this.maxHitCount = 20;
	}

	public void BlowUp()
	{
		Destroy(this.GetComponent(typeof(VehicleMove)));
		Destroy(this.gameObject.rigidbody);
		Destroy(this.collider);
		this.BroadcastMessage("RemoveTreadScrolling");
		// Children receive RemoveTreadScrolling and Explode first, while they are still attached.
		this.BroadcastMessage("Explode", .5f);
		Vector3 position = this.transform.position;
		// Raising the vehicle half a unit before detaching makes the freed children start slightly
		// above where it stood.
		position.y += 0.5f;
		this.transform.position = position;
		this.transform.DetachChildren();
		Destroy(this.gameObject); 
	}

	public void Start()
	{
	this.killCounter = UnityEngine.Object.FindObjectOfType(typeof(Counter));
	// bossTank is read only once, so the Tank branch uses the value seen when this vehicle
	// started.
	this.bossTank = RuntimeServices.GetProperty(UnityEngine.Object.FindObjectOfType(typeof(Counter)), "bossTank");
	this.explosionMeter = UnityEngine.Object.FindObjectOfType(typeof(ExplosionMeter));
	}

	public void OnCollisionEnter(object hitMe)
	{
		bool hitByProjectile = RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitMe, "other"), "gameObject"), "tag"), "Projectile");
		if (hitByProjectile)
		{
			if (this.tag == "Boss Tank")
			{
				UnityRuntimeServices.Invoke(this.killCounter, "AddBossHit", new object[0], typeof(MonoBehaviour));
				UnityRuntimeServices.Invoke(this.killCounter, "KeepExplosions", new object[0], typeof(MonoBehaviour));
				// The boss is destroyed once the Counter's bossTankHealth, read after AddBossHit,
				// is at or below 0. At exactly 5 it starts burning instead.
				bool bossDestroyed = RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", RuntimeServices.GetProperty(this.killCounter, "bossTankHealth"), 0));
				if (bossDestroyed)
				{
					UnityRuntimeServices.Invoke(this.killCounter, "DontSpawnBossTank", new object[0], typeof(MonoBehaviour));
					UnityRuntimeServices.Invoke(this.killCounter, "AddBossVehicleScore", new object[0], typeof(MonoBehaviour));
					UnityRuntimeServices.Invoke(this.killCounter, "AddHealth", new object[] { 11 }, typeof(MonoBehaviour));
					this.BlowUp();
				}
				else
				{
					bool bossBurning = RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.killCounter, "bossTankHealth"), 5);
					if (bossBurning)
					{
						this.BroadcastMessage("Burn");
					}
				}
			}
			if (this.tag == "Tank")
			{
				// A Tank hit counts as a kill only when no boss tank was active at Start, but it
				// scores and blows up either way.
				bool noBossTank = RuntimeServices.EqualityOperator(this.bossTank, false);
				if (noBossTank)
				{
					UnityRuntimeServices.Invoke(this.killCounter, "AddKill", new object[0], typeof(MonoBehaviour));
				}
				UnityRuntimeServices.Invoke(this.killCounter, "AddSmallVehicleScore", new object[0], typeof(MonoBehaviour));
				UnityRuntimeServices.Invoke(this.killCounter, "AddExplosion", new object[0], typeof(MonoBehaviour));
				this.BlowUp();
			}
			if (this.tag == "Supply Truck")
			{
				UnityRuntimeServices.Invoke(this.killCounter, "AddLargeVehicleScore", new object[0], typeof(MonoBehaviour));
				UnityRuntimeServices.Invoke(this.killCounter, "AddExplosion", new object[0], typeof(MonoBehaviour));
				this.BlowUp();
			}
			// deadState is set after any projectile hit, including a boss hit that leaves the boss
			// alive.
			this.deadState = true;
		}
	}
	public void Main() {}
}
