/*
 * Jitters the object around its Start position by SmoothRandom's vector scaled per axis by range.
 * It does this on frames where Counter's ShakeCamera is truthy and driveMode is false.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SmoothRandomPosition : MonoBehaviour
{
	public float speed;

	public Vector3 range;

	private Noise noise;

	private Vector3 position;

	private object counter;

	public SmoothRandomPosition()
	{
		speed = 1f;
		range = new Vector3(1f, 1f, 1f);
		noise = new Noise();
	}

	public virtual void Start()
	{
		position = transform.position;
		counter = FindObjectOfType(typeof(Counter));
	}

	public virtual void Shake()
	{
		// The offset is applied to the stored Start position, not the current one, so repeated
		// shakes do not drift.
		transform.position = position + Vector3.Scale(SmoothRandom.GetVector3(speed), range);
	}

	public virtual void Update()
	{
		object driveMode = RuntimeServices.GetProperty(FindObjectOfType(typeof(LaunchProjectileMouse)), "driveMode");
		if (RuntimeServices.ToBool(RuntimeServices.GetProperty(counter, "ShakeCamera")) && RuntimeServices.EqualityOperator(driveMode, false))
		{
			Shake();
		}
	}

	public virtual void Main()
	{
	}
}
