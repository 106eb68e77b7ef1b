/*
 * Scrolls the boss tread texture vertically each late frame at the Counter's bossTankSpeed divided
 * by 2.8, and stops once Explode marks it dead.
 */
using UnityEngine;

[System.Serializable]
public class BossTreadTextureOffset : MonoBehaviour
{
	private float scrollSpeed;
	private float offset;
	public bool dead = false;
	private Counter counter;

	public void Start()
	{
		counter = (Counter)FindObjectOfType(typeof(Counter));
	}

	public void LateUpdate()
	{
		scrollSpeed = counter.bossTankSpeed / 2.8f;
		offset = Time.time * scrollSpeed;
		if (!dead)
			renderer.material.mainTextureOffset = new Vector2(0, offset);
	}

	public void Explode()
	{
		dead = true;
	}
}
