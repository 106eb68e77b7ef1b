/*
 * Builds a branching particle explosion. Awake launches turtleCount physics objects from this
 * position. Each one gets a TurtleManager one frame later, emits particles through Burst as it
 * flies, and spawns children through SpawnTurtle when its life ends, up to maxRecursions
 * generations. TurtleManager reads the tuning fields here directly. CheckParticles destroys this
 * object once the emitter has no live particles left.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class ExplosionManager : MonoBehaviour
{
	public int turtleCount;

	public float turtleCountMulti;

	/// <summary>
	/// Generations count from 1, and only those below this value spawn children, so 3 allows roots
	/// plus two child levels.
	/// </summary>
	public int maxRecursions;

	public float turtleLife;

	public float turtleLifeRndPct;

	public float turtleLifeMulti;

	public float turtleForce;

	public Vector3 turtleDirection;

	public float tutleDirectionRndAngle;

	public float turtleDirRndMulti;

	public Vector3 turtleGravity;

	public float pSizeMin;

	public float pSizeMax;

	private int turtleIndex;

	private float pLife;

	public ExplosionManager()
	{
		turtleCount = 5;
		turtleCountMulti = 0.5f;
		maxRecursions = 3;
		turtleLife = 2f;
		turtleLifeRndPct = 0.25f;
		turtleLifeMulti = 1f;
		turtleForce = 10f;
		turtleDirection = Vector3.up;
		tutleDirectionRndAngle = 90f;
		turtleDirRndMulti = 0.5f;
		turtleGravity = new Vector3(0f, -1f, 0f);
		pSizeMin = 0.3f;
		pSizeMax = 0.8f;
		turtleIndex = 0;
	}

	public virtual void Awake()
	{
		pLife = particleEmitter.minEnergy;
		int i = 0;
		while (i < turtleCount)
		{
			// Each root is told to have int(5*0.5)=2 children. Its lifetime is 2 seconds plus or
			// minus 0.25 seconds. turtleLifeMulti is applied only to child turtles.
			SpawnTurtle(transform.position, turtleDirection, tutleDirectionRndAngle, checked((int)(turtleCount * turtleCountMulti)), turtleForce, 1, turtleLife + Random.Range(-turtleLifeRndPct, turtleLifeRndPct));
			i++;
		}
		StartCoroutine(CheckParticles());
	}

	public virtual void Update()
	{
	}

	public virtual void Burst(Vector3 _pos, int _pCount, float _lifeFactor)
	{
		int i = 0;
		while (i < _pCount)
		{
			// Speed scales with 0.2*_lifeFactor and size with _lifeFactor+0.2, so particles shrink
			// as a turtle fades. At factor 1, size ranges from 0.36 to 0.96.
			Vector3 velocity = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)).normalized * _lifeFactor * 0.2f;
			float size = Random.Range(pSizeMin, pSizeMax) * (_lifeFactor + 0.2f);
			particleEmitter.Emit(_pos, velocity, size, pLife, Color.white);
			i++;
		}
	}

	public virtual IEnumerator CheckParticles()
	{
		// The initial one-second wait gives turtles time to start emitting before the emitter's
		// particle count is first checked.
		yield return new WaitForSeconds(1f);
		while (particleEmitter.particleCount > 0)
		{
			yield return null;
		}
		Destroy(gameObject);
	}

	public virtual void SpawnTurtle(Vector3 _pos, Vector3 _dir, float _dirRnd, int _childCount, float _force, int _recursion, float _life)
	{
		// turtleIndex only makes names unique, such as turtle0 and turtle1.
		GameObject turtle = new GameObject(RuntimeServices.op_Addition("turtle", turtleIndex));
		turtle.transform.position = _pos;
		turtle.AddComponent(typeof(Rigidbody));
		turtle.rigidbody.drag = 0.5f;
		turtle.rigidbody.useGravity = false;
		StartCoroutine(InitTurtle(turtle, _dir, _dirRnd, _childCount, _force, _recursion, _life));
		turtleIndex = checked(turtleIndex + 1);
	}

	public virtual IEnumerator InitTurtle(GameObject _turtle, Vector3 _dir, float _dirRnd, int _childCount, float _force, int _recursion, float _life)
	{
		yield return null;
		TurtleManager turtleManager = (TurtleManager)_turtle.AddComponent("TurtleManager");
		turtleManager.Init((ExplosionManager)transform.GetComponent("ExplosionManager"), _childCount, _life, _dir, _dirRnd, _force, _recursion);
	}

	public virtual void Main()
	{
	}
}
