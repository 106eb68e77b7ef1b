/*
 * While LaunchProjectileMouse reports driveMode as true, pins this transform's local z to 0.32 on
 * every physics step and leaves local x and y unchanged.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MoveTankInFrontOfCamera : MonoBehaviour
{
	private object driveMode;

	private bool hasMovedTank;

	public MoveTankInFrontOfCamera()
	{
		hasMovedTank = false;
	}

	public virtual void Start()
	{
		// This value is overwritten before use, because each FixedUpdate queries driveMode again.
		driveMode = RuntimeServices.GetProperty(FindObjectOfType(typeof(LaunchProjectileMouse)), "driveMode");
	}

	public virtual void FixedUpdate()
	{
		driveMode = RuntimeServices.GetProperty(FindObjectOfType(typeof(LaunchProjectileMouse)), "driveMode");
		if (RuntimeServices.EqualityOperator(driveMode, true))
		{
			// Vector3 is a struct, so the position is copied, edited and assigned back as a whole.
			Vector3 localPosition = transform.localPosition;
			localPosition.z = 0.32f;
			transform.localPosition = localPosition;
		}
	}

	public virtual void Main()
	{
	}
}
