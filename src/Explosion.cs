/*
 * Main finds every collider within explosionRadius and starts ApplyForce for each one that has a
 * rigidbody, then emits particles for half a second. ApplyForce pushes each body outward and
 * tilted upward every physics step until its 0.5 second budget runs out or the body is gone.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Explosion : MonoBehaviour
{
	public float explosionRadius;
	public float explosionPower;


	public Explosion()
	{
	this.explosionRadius = 5f;
	this.explosionPower = 10f;
	}

	public IEnumerator ApplyForce(Rigidbody body)
	{
		float forceAnimation = 0.5f;
		while (forceAnimation > 0f && body)
		{
			Vector3 explosionPos = this.transform.position;
			Vector3 objectPos = body.transform.position;
			Vector3 distance = objectPos - explosionPos;
			Vector3 forceDirection = distance.normalized;
			forceDirection.y = forceDirection.y + 2;
			forceDirection = forceDirection.normalized;
			// Linear falloff: a body 2 units from a radius-5 explosion gets (5-2)/5 = 0.6 of the
			// power, and anything beyond the radius clamps to 0.
			float forceMinimizer = (this.explosionRadius - distance.magnitude) / this.explosionRadius;
			forceMinimizer = Mathf.Clamp01(forceMinimizer);
			float bodyForce = forceMinimizer * this.explosionPower * forceAnimation;
			Vector3 force = forceDirection * bodyForce;
			body.AddForceAtPosition(force, explosionPos);
			yield return new WaitForFixedUpdate();
			forceAnimation -= Time.deltaTime;
		}
	}

	public IEnumerator Main()
	{
		Collider[] inRange = Physics.OverlapSphere(this.transform.position, this.explosionRadius);
		for (int i = 0; i < inRange.Length; i++)
		{
			if (inRange[i].rigidbody)
			{
				this.StartCoroutine("ApplyForce", inRange[i].rigidbody);
			}
		}
		this.particleEmitter.emit = true;
		yield return new WaitForSeconds(0.5f);
		this.particleEmitter.emit = false;
	}
}
