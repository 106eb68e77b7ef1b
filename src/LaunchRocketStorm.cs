/*
 * Spawns the rocket storm prefab at this object's position and rotation whenever RocketStorm is
 * called.
 */
using UnityEngine;

[System.Serializable]
public class LaunchRocketStorm : MonoBehaviour
{

    public GameObject RocketStormPrefab;

    public void RocketStorm()
    {
        Instantiate(RocketStormPrefab, transform.position, transform.rotation);
    }

}
