/*
 * Drives a vehicle forward along its local z axis each physics step at a speed read from the
 * Counter, until StopTanks is called or the rigidbody is gone.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class VehicleMove : MonoBehaviour
{
	public bool stopTanks;
	public float currentWave;
	private object counter;
	private object bossTankSpeed;
	private object origRotation;
	public bool oppositeDirection;

	public VehicleMove()
	{
	this.stopTanks = false;
	this.oppositeDirection = false;
	}

	public void StopTanks()
	{
	this.stopTanks = true;
	}

	public void Start()
	{
	this.counter = UnityEngine.Object.FindObjectOfType(typeof(Counter));
	this.currentWave = RuntimeServices.UnboxSingle(RuntimeServices.GetProperty(this.counter, "wave"));
	}

	public void FixedUpdate()
	{
		object vehicleSpeed = RuntimeServices.GetProperty(this.counter, "vehicleSpeed");
		// While a boss tank is active, every vehicle using vehicleSpeed gets 0.4 more. A Tank adds
		// another 0.8, so with vehicleSpeed 1 a Tank moves at 2.2 units per second during a boss
		// wave.
		if (RuntimeServices.ToBool(RuntimeServices.GetProperty(this.counter, "bossTank")))
		{
			vehicleSpeed = RuntimeServices.InvokeBinaryOperator("op_Addition", vehicleSpeed, 0.4f);
		}
		Vector3 theSpeed;
		if (this.tag == "Tank")
		{
			theSpeed = new Vector3(0f, 0f, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", vehicleSpeed, 0.8f)));
		}
		else
		{
			if (this.tag == "Boss Tank")
			{
				this.bossTankSpeed = RuntimeServices.GetProperty(this.counter, "bossTankSpeed");
				theSpeed = new Vector3(0f, 0f, RuntimeServices.UnboxSingle(RuntimeServices.GetProperty(this.counter, "bossTankSpeed")));
			}
			else
			{
				theSpeed = new Vector3(0f, 0f, RuntimeServices.UnboxSingle(vehicleSpeed));
			}
		}
		if (!this.stopTanks && this.rigidbody)
		{
			// TransformDirection turns the local forward speed into world space, and MovePosition
			// moves the body through physics rather than by setting its transform.
			Vector3 newPosition = this.rigidbody.position + this.transform.TransformDirection(theSpeed) * Time.deltaTime;
			this.rigidbody.MovePosition(newPosition);
		}
	}
	public void Main() {}
}
