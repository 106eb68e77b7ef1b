using System;
using UnityEngine;

[Serializable]
public class RotateTurret : MonoBehaviour
{
	public float rate = 5f;
	private int minAngle;
	private int swingAngle;
	public bool notTankTurret = false;

	public void Start()
	{
		// The y angle swings back and forth between minAngle and minAngle + swingAngle; for -30
		// and 65, that is -30 to 35 degrees.
		minAngle = UnityEngine.Random.Range(-5, -60);
		swingAngle = UnityEngine.Random.Range(60, 70);
	}

	public void FixedUpdate()
	{
		// PingPong runs from 0 to swingAngle, and minAngle is then added to it.
		float val = Mathf.PingPong(Time.time * rate, swingAngle) + minAngle;
		Vector3 setVal = transform.localEulerAngles;
		setVal.y = val;
		transform.localEulerAngles = setVal;
	}
}
