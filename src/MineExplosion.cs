/*
 * Runs once when the explosion spawns: it shakes the camera, then damages every object with a
 * rigidbody within explosionRadius. Boss tanks take one hit each and are wrecked only when the
 * counter's boss health is zero or below. Other vehicles are wrecked at once and scored. Wrecked
 * vehicles lose movement, physics and collision, and BlowUp lifts and destroys them a second
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MineExplosion : MonoBehaviour
{
    public float explosionTime = 0.5f;
    public float explosionRadius = 5.0f;


    public IEnumerator BlowUp(object @object)
    {
        GameObject target = @object as GameObject;
        yield return new WaitForSeconds(1);
        target.BroadcastMessage("Explode", 0.5f);
        Vector3 position = target.transform.position;
        position.y += 0.5f;
        target.transform.position = position;
        // Detaching children before Destroy leaves the child objects in the scene after the
        // vehicle is removed.
        target.transform.DetachChildren();
        Destroy(target);
    }

    public IEnumerator Start()
    {
        Counter counter = FindObjectOfType(typeof(Counter)) as Counter;
        Collider[] hit = Physics.OverlapSphere(transform.position, explosionRadius);
        // Read once before the loop, so no kills are counted for small vehicles when a boss tank
        // was present as this explosion began.
        var bossTank = counter.bossTank;
        counter.StartCoroutine(counter.CameraShake(0.6f));

        for (int i = 0; i < hit.Length; i++)
        {
            if (hit[i].rigidbody)
            {
                if (hit[i].gameObject.tag == "Boss Tank")
                {
                    // Each boss collider with a rigidbody inside the radius counts as a separate
                    // hit.
                    counter.AddBossHit();

                    if (counter.bossTankHealth <= 0)
                    {
                        counter.DontSpawnBossTank();
                        counter.AddBossVehicleScore();
                        counter.AddHealth(11);
                        // The hit vehicle loses its VehicleMove, rigidbody and collider.
                        Destroy(hit[i].gameObject.GetComponent(typeof(VehicleMove)));
                        Destroy(hit[i].rigidbody);
                        hit[i].gameObject.BroadcastMessage("RemoveTreadScrolling");
                        Destroy(hit[i].gameObject.GetComponent(typeof(Collider)));
                        StartCoroutine(BlowUp(hit[i].gameObject));
                    }
                }
                else
                {
                    if (bossTank == false)
                        counter.AddKill();

                    counter.AddSmallVehicleScore();
                    hit[i].gameObject.BroadcastMessage("Burn");
                    Destroy(hit[i].gameObject.GetComponent(typeof(VehicleMove)));
                    Destroy(hit[i].rigidbody);
                    hit[i].gameObject.BroadcastMessage("RemoveTreadScrolling");
                    Destroy(hit[i].gameObject.GetComponent(typeof(Collider)));
                    StartCoroutine(BlowUp(hit[i].gameObject));
                }
            }
        }

        // When a particle emitter is attached, it emits for explosionTime seconds, 0.5 by default,
        // then stops.
        if (particleEmitter)
        {
            particleEmitter.emit = true;
            yield return new WaitForSeconds(explosionTime);
            particleEmitter.emit = false;
        }
    }
}
