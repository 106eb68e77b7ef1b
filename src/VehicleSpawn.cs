/*
 * Spawns tanks and supply trucks at random points inside this object's box collider every
 * rateOfSpawn seconds until the Counter reports gameOver. Each spawn picks an x position at least
 * extraRangeAmt away from the last one. During a boss wave outside classic mode, vehicles appear
 * at a fixed local x, the boss tank spawns once and the interval grows by a second. A normal wave
 * restores the interval and re-arms the boss spawn.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class VehicleSpawn : MonoBehaviour
{
	public GameObject tank;
	public GameObject supplyTruck;
	public GameObject bossTank;
	public float rateOfSpawn;
	public object origRateOfSpawn;
	public float extraRangeAmt;
	public bool oppositeDirection;
	public float lastRange;
	public bool spawnBossTank;
	public float waitTime;
	private object minXPos;
	private object maxXPos;
	private object minZPos;
	private object maxZPos;
	private object game;


	public VehicleSpawn()
	{
	this.rateOfSpawn = 1f;
	this.extraRangeAmt = .2f;
	this.oppositeDirection = false;
	this.spawnBossTank = false;
	this.waitTime = 3f;
	}

	public IEnumerator Start()
	{
		BoxCollider area = (BoxCollider)this.collider;
		// These bounds are in the collider's local space, and TransformPoint later maps them to
		// world space.
		this.minXPos = area.center.x - area.size.x / 2f;
		this.maxXPos = area.center.x + area.size.x / 2f;
		this.minZPos = area.center.z - area.size.z / 2f;
		this.maxZPos = area.center.z + area.size.z / 2f;
		this.origRateOfSpawn = this.rateOfSpawn;
		this.game = UnityEngine.Object.FindObjectOfType(typeof(Counter));
		this.lastRange = UnityEngine.Random.Range(RuntimeServices.UnboxSingle(this.minXPos), RuntimeServices.UnboxSingle(this.maxXPos));
		while (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.game, "gameOver"), false))
		{
			this.Respawn();
			// rateOfSpawn is read again on every pass, so changes made by Respawn take effect at
			// the next wait.
			yield return new WaitForSeconds(this.rateOfSpawn);
		}
	}

	public void Respawn()
	{
		object bossTankActive = RuntimeServices.GetProperty(this.game, "bossTank");
		float xPos;
		// Keeps sampling until a value falls outside lastRange ± extraRangeAmt; with lastRange 1
		// and extraRangeAmt 0.2, 1.1 is rejected and 1.3 is accepted.
		for (;;)
		{
			xPos = UnityEngine.Random.Range(RuntimeServices.UnboxSingle(this.minXPos), RuntimeServices.UnboxSingle(this.maxXPos));
			bool farFromLast = xPos > this.lastRange + this.extraRangeAmt || xPos < this.lastRange - this.extraRangeAmt;
			if (farFromLast)
			{
				this.lastRange = xPos;
				break;
			}
		}
		Vector3 randomPosition = this.transform.TransformPoint(new Vector3(xPos, 0f, UnityEngine.Random.Range(RuntimeServices.UnboxSingle(this.minZPos), RuntimeServices.UnboxSingle(this.maxZPos))));
		GameObject enemyType;
		if (UnityEngine.Random.value > 0.5f)
		{
			enemyType = this.tank;
		}
		else
		{
			enemyType = this.supplyTruck;
		}
		bool bossWave = RuntimeServices.ToBool(bossTankActive) && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.game, "classicMode"), false);
		if (bossWave)
		{
			Vector3 bossTankPositionFarLeft;
			if (this.spawnBossTank)
			{
				// The extra second lasts for the rest of the boss wave. Clearing spawnBossTank
				// below keeps this to once per wave.
				this.rateOfSpawn += 1;
				bossTankPositionFarLeft = this.transform.TransformPoint(new Vector3(2f, 0f, UnityEngine.Random.Range(RuntimeServices.UnboxSingle(this.minZPos), RuntimeServices.UnboxSingle(this.maxZPos))));
				Instantiate(this.bossTank, bossTankPositionFarLeft, this.transform.rotation);
				this.spawnBossTank = false;
			}
			Vector3 vehiclePositionFarLeft = this.transform.TransformPoint(new Vector3(10f, 0f, UnityEngine.Random.Range(RuntimeServices.UnboxSingle(this.minZPos), RuntimeServices.UnboxSingle(this.maxZPos))));
			Instantiate(enemyType, vehiclePositionFarLeft, this.transform.rotation);
		}
		else
		{
			Instantiate(enemyType, randomPosition, this.transform.rotation);
			this.rateOfSpawn = RuntimeServices.UnboxSingle(this.origRateOfSpawn);
			this.spawnBossTank = true;
		}
	}
	public void Main() {}
}
