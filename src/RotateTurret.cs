using System;
using UnityEngine;

[Serializable]
public class RotateTurret : MonoBehaviour
{
	public float rate = 5f;
	private int Rotation1;
	private int Rotation2;
	public bool notTankTurret = false;

	public void Start()
	{
		// The y angle swings back and forth between Rotation1 and Rotation1 + Rotation2; for -30
		// and 65, that is -30 to 35 degrees.
		Rotation1 = UnityEngine.Random.Range(-5, -60);
		Rotation2 = UnityEngine.Random.Range(60, 70);
	}

	public void FixedUpdate()
	{
		// PingPong runs from 0 to Rotation2, and Rotation1 is then added to it.
		float val = Mathf.PingPong(Time.time * rate, Rotation2) - (-1 * Rotation1);
		Vector3 setVal = transform.localEulerAngles;
		setVal.y = val;
		transform.localEulerAngles = setVal;
	}
}
