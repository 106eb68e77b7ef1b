/*
 * Scrolls the renderer's main texture vertically while the forward or back keys are held. The rate
 * is Counter's vehicleSpeed divided by 2.5, read once in Start.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CheatTreadTextureOffset : MonoBehaviour
{
	public float scrollSpeed;

	private float offset;

	private object counter;

	public CheatTreadTextureOffset()
	{
	}

	public virtual void Start()
	{
		counter = FindObjectOfType(typeof(Counter));
		scrollSpeed = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.GetProperty(counter, "vehicleSpeed"), 2.5f));
	}

	public virtual void FixedUpdate()
	{
		// The offset comes from total elapsed time, not per-step accumulation. For example,
		// vehicleSpeed 5 at t=10 gives scrollSpeed 2, so the offset is 20 going forward and -20
		// going back.
		offset = Time.time * scrollSpeed;
		if (Input.GetKey("up") || Input.GetKey(KeyCode.W))
		{
			renderer.material.mainTextureOffset = new Vector2(0f, offset);
		}
		if (Input.GetKey("down") || Input.GetKey(KeyCode.S))
		{
			renderer.material.mainTextureOffset = new Vector2(0f, -1f * offset);
		}
	}

	public virtual void Main()
	{
	}
}
