/*
 * Waits 1.5 seconds, then loads the scene at build index 1.
 */
using System.Collections;

[System.Serializable]
public class SplashScreenWait : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		UnityEngine.Application.LoadLevel(1);
		yield break;
	}
	
	public virtual void Main()
	{
	}
}
