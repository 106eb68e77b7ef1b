/*
 * Destroys whatever enters this trigger unless its collider is a CharacterController. Unless this
 * object is tagged StaticStuff, it reports the entrant's tag to the Counter and, for the Boss
 * Tank, also tells the Counter not to spawn it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[AddComponentMenu("Instant Death/Vehicle and Object Remover")]
[Serializable]
public class VehicleCatcher : MonoBehaviour
{
	private object counter;

	public void Start()
	{
	counter = UnityEngine.Object.FindObjectOfType(typeof(Counter));
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.GetType() != typeof(CharacterController))
		{
			Destroy(other.gameObject);
		}
		if (this.tag != "StaticStuff")
		{
			UnityRuntimeServices.Invoke(counter, "AddVehicleSlippedBy", new object[] { other.tag }, typeof(MonoBehaviour));
			if (other.gameObject.tag == "Boss Tank")
			{
				UnityRuntimeServices.Invoke(counter, "DontSpawnBossTank", new object[0], typeof(MonoBehaviour));
			}
		}
	}

	/// <summary>
	/// Ensures a box collider exists and marks it as a trigger so that OnTriggerEnter fires.
	/// </summary>
	public void Reset()
	{
		if (this.collider == null)
		{
			this.gameObject.AddComponent(typeof(BoxCollider));
		}
		this.collider.isTrigger = true;
	}
	public void Main() {}
}
