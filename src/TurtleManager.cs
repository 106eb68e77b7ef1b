/*
 * Drives one explosion object created by ExplosionManager. Init sets its lifetime, points it
 * within a random cone around _dir and applies a launch impulse. Each frame it emits two particles
 * through Burst, and each physics step it applies the manager's turtleGravity. When its life runs
 * out, KillMe spawns children along its velocity and then destroys the object.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TurtleManager : MonoBehaviour
{
	private Vector3 startPos;

	private ExplosionManager expMgr;

	private float life;

	private float lifeMax;

	private bool init;

	private int childCount;

	private float force;

	private float dirRnd;

	private int recursion;

	public TurtleManager()
	{
		init = false;
	}

	public virtual void Init(ExplosionManager _expMgr, int _childCount, float _life, Vector3 _dir, float _dirRnd, float _force, int _recursion)
	{
		// A count of 1 or less becomes 0. With the defaults, roots pass int(2*0.5)=1 to their
		// children, so the second generation spawns none.
		childCount = ((_childCount <= 1) ? 0 : _childCount);
		expMgr = _expMgr;
		life = _life;
		lifeMax = _life;
		force = _force;
		dirRnd = _dirRnd;
		startPos = transform.position;
		recursion = _recursion;
		transform.forward = _dir;
		// A random roll around the forward axis, followed by a pitch of up to _dirRnd degrees,
		// spreads headings in a cone around _dir.
		transform.Rotate(0f, 0f, Random.value * 360f, Space.Self);
		transform.Rotate(Random.value * _dirRnd, 0f, 0f, Space.Self);
		rigidbody.AddRelativeForce(0f, 0f, _force, ForceMode.Impulse);
		init = true;
	}

	public virtual void FixedUpdate()
	{
		rigidbody.AddForce(expMgr.turtleGravity);
	}

	public virtual void Update()
	{
		if (init)
		{
			life -= Time.deltaTime;
			if (!(life > 0f))
			{
				// Destroy takes effect at the end of the frame, so the Burst below still runs this
				// frame.
				KillMe();
			}
			// Turtles that still have children keep factor 1; leaf turtles fade as life/lifeMax
			// falls toward 0.
			float lifeFactor = ((childCount <= 0) ? (life / lifeMax) : 1f);
			expMgr.Burst(transform.position, 2, Mathf.Clamp01(lifeFactor));
		}
	}

	public virtual void KillMe()
	{
		if (recursion < expMgr.maxRecursions)
		{
			for (int i = 0; i < childCount; i++)
			{
				float childLife = (expMgr.turtleLife + Random.Range(-expMgr.turtleLifeRndPct, expMgr.turtleLifeRndPct)) * expMgr.turtleLifeMulti;
				// Each child's impulse is the current speed times mass. Its spread angle shrinks
				// per generation, for example 90 then 45 degrees.
				expMgr.SpawnTurtle(transform.position, rigidbody.velocity.normalized, expMgr.turtleDirRndMulti * dirRnd, checked((int)(childCount * expMgr.turtleCountMulti)), rigidbody.velocity.magnitude * rigidbody.mass, checked(recursion + 1), childLife);
			}
		}
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
