/*
 * Blinks a renderer by alternating its shared material between material1 and material2 every
 * blinkTime seconds; BlinkFast shortens that interval to 0.15 seconds.
 */
using UnityEngine;
using System;

[Serializable]
public class ChangeMaterial : MonoBehaviour {
	public Material material1;
	public Material material2;
	private float m_TimeStamp;
	private float blinkTime;
	private float nextBlink;
	private bool switchTexture;
	
	public ChangeMaterial()
	{
	m_TimeStamp = Time.time;
	this.blinkTime = .5f;
	this.nextBlink = 0f;
	this.switchTexture = true;
	}

	public void Update()
	{
		if (Time.time >= this.nextBlink)
		{
			// Because nextBlink starts at 0, the first Update switches to material1 at once.
			this.nextBlink = Time.time + this.blinkTime;
			if (this.switchTexture)
			{
				this.renderer.sharedMaterial = this.material1;
				this.switchTexture = false;
			}
			else
			{
				this.renderer.sharedMaterial = this.material2;
				this.switchTexture = true;
			}
		}
	}

	public void BlinkFast()
	{
	this.blinkTime = .15f;
	}
	public void Main() {}
}
