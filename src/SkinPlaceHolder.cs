using UnityEngine;

/// <summary>
/// Holds the skin and logo that every menu takes, plays the whoosh of a menu sliding in, and puts up the menu that
/// Manager.CurrentMenu names when the Menus scene starts.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class SkinPlaceHolder : MonoBehaviour
{
	public GUISkin theSkin;

	public Texture2D logo;

	public AudioClip whoosh;

	public virtual void Start()
	{
		gameObject.AddComponent(Manager.CurrentMenu);
	}

	public virtual void playWhoosh()
	{
		audio.PlayOneShot(whoosh);
	}

	public virtual void Main()
	{
	}
}
