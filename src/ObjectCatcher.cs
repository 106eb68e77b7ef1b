/*
 * Destroys any entering object except a CharacterController; Reset ensures a trigger collider,
 * adding a BoxCollider if none exists.
 */
using UnityEngine;

[System.Serializable]
public class ObjectCatcher : MonoBehaviour
{
	public void OnTriggerEnter(object other)
	{
		if (other.GetType() != typeof(CharacterController))
			Destroy(((Component)other).gameObject);
	}

	public void Reset()
	{
		if (collider == null)
			gameObject.AddComponent(typeof(BoxCollider));
		collider.isTrigger = true;
	}
}
