/*
 * Moves a CharacterController with the keyboard and turns it with the mouse, but only while the
 * scene's LaunchProjectileMouse reports driveMode as true. Forward and back input moves it along
 * its facing, and gravity builds up on the vertical velocity. Horizontal mouse motion yaws it.
 * Each physics step also copies the transform's position and rotation into cameraPos and
 * cameraRotation.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class Anberlin : MonoBehaviour
{
	public float speed;

	public float jumpSpeed;

	public float gravity;

	private Vector3 moveDirection;

	/// <summary>
	/// Set from the flags of the last Move call. Input replaces moveDirection only while grounded,
	/// so in the air the previous horizontal velocity is kept and gravity keeps adding up.
	/// </summary>
	private bool grounded;

	public float minimumX;

	public float maximumX;

	public float rotationX;

	public float sensitivityX;

	public Vector3 vehiclePos;

	public object cameraPos;

	public object cameraRotation;

	public Anberlin()
	{
		speed = 6f;
		jumpSpeed = 8f;
		gravity = 20f;
		moveDirection = Vector3.zero;
		grounded = false;
		minimumX = -360f;
		maximumX = 360f;
		rotationX = 0f;
		sensitivityX = 15f;
		vehiclePos = new Vector3(0.01393068f, -0.3070028f, -0.05098689f);
	}

	public virtual void FixedUpdate()
	{
		cameraPos = transform.position;
		cameraRotation = transform.rotation;
		object driveMode = RuntimeServices.GetProperty(FindObjectOfType(typeof(LaunchProjectileMouse)), "driveMode");
		if (RuntimeServices.EqualityOperator(driveMode, true))
		{
			if (grounded)
			{
				moveDirection = new Vector3(0f, 0f, Input.GetAxis("Vertical"));
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}
			// Gravity is subtracted on every step, even when grounded, so the controller keeps
			// pressing down and CollidedBelow stays set. At 20 and a 0.02 s step, y drops by 0.4
			// per step.
			moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
			CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
			CollisionFlags collisionFlags = characterController.Move(moveDirection * Time.deltaTime);
			grounded = ((collisionFlags & CollisionFlags.CollidedBelow) != 0);
			RotationAxes axes = RotationAxes.MouseX;
			if (axes == RotationAxes.MouseX)
			{
				rotationX += Input.GetAxis("Mouse X") * sensitivityX;
				transform.localRotation = Quaternion.AngleAxis(rotationX, Vector3.up);
			}
		}
	}

	public virtual void Main()
	{
	}
}
