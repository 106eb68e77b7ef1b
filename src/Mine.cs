/*
 * Arms a mine after waitTime seconds by giving it a trigger sphere of radius 6. Anything entering
 * the sphere other than projectiles, parts or static scenery makes it blink fast. After 1.3
 * seconds it spawns an explosion and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mine : MonoBehaviour
{
	public Transform explosionPrefab;
	public Transform backupExplosionPrefab;
	private float m_TimeStamp;
	public int waitTime = 2;
	public int waitTime2 = 2;
	public bool canExplode = false;

	public void Start()
	{
		m_TimeStamp = Time.time;
		GameObject go = GameObject.FindWithTag("Static Stuff");
		Physics.IgnoreCollision(go.collider, GetComponent(typeof(Collider)) as Collider);
		
		StartCoroutine(Wait());
	}
	
	public IEnumerator Wait()
	{
		yield return new WaitForSeconds(waitTime);
		canExplode = true;
	}

	public void Update()
	{
		// Runs every frame once armed; a collider is added if missing before it is resized and
		// made a trigger.
		if((Time.time - m_TimeStamp) >= waitTime)
		{	
			if(!gameObject.collider)
				gameObject.AddComponent("SphereCollider");
			
			((SphereCollider)collider).radius = 6;
			collider.isTrigger = true;
		}
		
	}

	public IEnumerator OnTriggerEnter(object hitMe)
	{
		if((((Component)hitMe).gameObject.tag != "Projectile") && (((Component)hitMe).gameObject.tag != "Parts") && (((Component)hitMe).gameObject.tag != "Static Stuff"))
		{
			BroadcastMessage("BlinkFast");
			m_TimeStamp = Time.time;
			yield return new WaitForSeconds(1.3f);
			Object[] managers = FindObjectsOfType(typeof(ExplosionManager));
			// On the Windows player, when more than one ExplosionManager exists, the backup
			// explosion prefab is used instead.
			if((Application.platform == RuntimePlatform.WindowsPlayer) && (managers.Length > 1))
				Instantiate(backupExplosionPrefab, transform.position, transform.rotation);
			else
				Instantiate(explosionPrefab, transform.position, transform.rotation);
			
			canExplode = true;
			Destroy(gameObject);
		}
	}
}
