/*
 * Starts music downloads in stages through the Manager singleton: menu music after a brief delay,
 * then classic and huns music one second later.
 */
using System.Collections;

[System.Serializable]
public class MusicDownloader : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(0.01f);
		Manager.instance.DownloadMenuMusic();
		yield return new UnityEngine.WaitForSeconds(1);
		Manager.instance.DownloadClassicMusic();
		Manager.instance.DownloadHunsMusic();
		yield break;
	}
	
	public virtual void Main()
	{
	}
}
