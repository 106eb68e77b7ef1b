/*
 * Stops tread scrolling by destroying this object's TreadTextureOffset component.
 */
using UnityEngine;

[System.Serializable]
public class StopTreads : MonoBehaviour
{
	public void RemoveTreadScrolling()
	{
		Destroy(GetComponent(typeof(TreadTextureOffset)));
	}
}
