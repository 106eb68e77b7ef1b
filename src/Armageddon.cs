/*
 * While LaunchProjectileMouse's armageddon property is true, spawns one RocketStormPrefab every
 * waitTime seconds at a random point over a fixed area at height 110.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Armageddon : MonoBehaviour
{
	public GameObject RocketStormPrefab;

	public bool canRocketSpam;

	private float m_TimeStamp;

	public int waitTime;

	public Armageddon()
	{
		canRocketSpam = false;
		m_TimeStamp = Time.time;
		waitTime = 3;
	}

	public virtual void RocketStorm()
	{
		// With integer arguments, Random.Range excludes the maximum, so x is 90 to 139 and z is
		// 156 to 164.
		Instantiate(RocketStormPrefab, new Vector3(Random.Range(90, 140), 110f, Random.Range(156, 165)), transform.rotation);
	}

	public virtual void Update()
	{
		canRocketSpam = RuntimeServices.UnboxBoolean(RuntimeServices.GetProperty(FindObjectOfType(typeof(LaunchProjectileMouse)), "armageddon"));
		// The timestamp resets every waitTime seconds whether or not spawning is on, so the first
		// rocket can come up to 3 seconds after the flag turns true.
		if (!(Time.time - m_TimeStamp < waitTime))
		{
			m_TimeStamp = Time.time;
			if (canRocketSpam)
			{
				RocketStorm();
			}
		}
	}

	public virtual void Main()
	{
	}
}
