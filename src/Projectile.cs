/*
 * A rocket that ignores other projectiles and, as a turret rocket, drives itself forward. On any
 * collision it spawns an explosion and destroys itself. When it hits static scenery, it also
 * leaves a decal.
 */
using UnityEngine;

[System.Serializable]
public class Projectile : MonoBehaviour
{
    public Transform explosionPrefab;
    public GameObject decal;
    public bool isTurretRocket = false;
    private float rocketSpeed = 10;

    public void Start()
    {
        GameObject[] projectiles = GameObject.FindGameObjectsWithTag("Projectile");

        foreach (GameObject other in projectiles)
        {
            // Skips this rocket's own collider and any projectile without a collider.
            if ((other.collider) && (other.collider != collider))
                Physics.IgnoreCollision(other.collider, gameObject.collider);
        }

    }

    public void FixedUpdate()
    {
        if (isTurretRocket)
        {
            Vector3 vec = Vector3.forward * rocketSpeed;
            // Moves 10 units per second along the rocket's local forward axis.
            rigidbody.MovePosition(rigidbody.position + transform.TransformDirection(vec) * Time.deltaTime);
        }
    }

    public void OnCollisionEnter(object hitMe)
    {
        var raystart = new Vector3(transform.position.x, transform.position.y + 0.4f, transform.position.z);
        RaycastHit hit = new RaycastHit();
        var yOffset = 0.05f;

        if (((Collision)hitMe).gameObject.tag == "Static Stuff")
        {
            GameObject newDecal = Instantiate(decal, transform.position, Quaternion.identity) as GameObject;

            // The ray starts 0.4 above the rocket and casts down; the decal sits 0.05 above the
            // surface hit, or stays at the rocket's position if nothing is below.
            if (Physics.Raycast(raystart, Vector3.down, out hit))
            {
                var decalPosition = hit.point;
                decalPosition.y += yOffset;
                newDecal.transform.position = decalPosition;
            }
        }

        Instantiate(explosionPrefab, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
