/*
 * Turns off the attached particle emitter waitForStopEmitting seconds after Main is called.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class StopParticleEmit : MonoBehaviour
{
	public int waitForStopEmitting;

	public StopParticleEmit()
	{
		waitForStopEmitting = 1;
	}

	public virtual void StopEmitting()
	{
		particleEmitter.emit = false;
	}

	public virtual void Main()
	{
		// Invoke finds the method by its name string, so renaming StopEmitting silently stops this
		// call from working.
		Invoke("StopEmitting", waitForStopEmitting);
	}
}
