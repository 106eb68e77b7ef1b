/*
 * Asks the Manager singleton to play classic music once per frame, after all Updates have run.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ClassicMusicPlayer : MonoBehaviour
{
	public ClassicMusicPlayer()
	{
	}

	public virtual void LateUpdate()
	{
		Manager.instance.PlayClassicMusic();
	}

	public virtual void Main()
	{
	}
}
