/*
 * Keeps the attached AudioSource looping the assigned clip, restarting it whenever playback stops.
 */
using System;
using UnityEngine;

[Serializable]
public class HunsMusicPlayer : MonoBehaviour
{
	public AudioClip hunsSong;

	public virtual void LateUpdate()
	{
		audio.clip = hunsSong;
		if (!audio.isPlaying)
		{
			audio.loop = true;
			audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
