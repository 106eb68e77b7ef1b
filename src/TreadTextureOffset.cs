/*
 * Scrolls a tread texture each physics step at the Counter's vehicleSpeed divided by 2.5; Explode
 * sets dead, which freezes the texture, and StopTreads can remove the component.
 */
using UnityEngine;

[System.Serializable]
public class TreadTextureOffset : MonoBehaviour
{
	public float scrollSpeed;
	private float offset;
	public bool dead = false;
	private Counter counter;

	public void Start()
	{
		counter = (Counter)FindObjectOfType(typeof(Counter));
	}

	public void FixedUpdate()
	{
		scrollSpeed = counter.vehicleSpeed / 2.5f;
		offset = Time.time * scrollSpeed;
		if (!dead)
			renderer.material.mainTextureOffset = new Vector2(0, offset);
	}

	public void Explode()
	{
		dead = true;
	}
}
