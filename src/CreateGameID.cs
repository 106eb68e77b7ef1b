/*
 * Gives each install a persistent random game ID stored in PlayerPrefs. When the object starts, it
 * reports that ID, the platform and the software version to the tracker URL in one web request.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CreateGameID : MonoBehaviour
{
	private string randomValues = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXTZabcdefghiklmnopqrstuvwxyz";
	public static string version;

	public string RandomString(int size)
	{
		int i = 0;
		string randomString = "";
		// The loop runs while i <= size, so it appends size + 1 characters: RandomString(31)
		// yields a 32-character ID.
		while (i <= size)
		{
			int holdChar = Random.Range(0, randomValues.Length);
			randomString += randomValues[holdChar];
			i += 1;
		}
		return randomString;
	}

	public void Start()
	{
		version = Manager.softwareVersion;
		// The ID is created only when no key exists, so later runs reuse the stored value.
		if (!PlayerPrefs.HasKey("gameID"))
			PlayerPrefs.SetString("gameID", RandomString(31));
		StartCoroutine(postGameID());
	}

	public IEnumerator postGameID()
	{
		string platform = string.Empty;
		if (Application.platform == RuntimePlatform.WindowsPlayer)
			platform = Manager.instance.isDemo ? "winDemo" : "winStandalone";
		else if (Application.platform == RuntimePlatform.OSXPlayer)
			platform = Manager.instance.isDemo ? "macDemo" : "macStandalone";
		else if (Application.platform == RuntimePlatform.OSXWebPlayer)
			platform = "macWebplayer";
		else if (Application.platform == RuntimePlatform.WindowsWebPlayer)
			platform = "winWebplayer";
		else if (Application.platform == RuntimePlatform.OSXDashboardPlayer)
			platform = "widget";
		else if (Application.platform == RuntimePlatform.OSXEditor)
			platform = "macEditor";

		string gameID = PlayerPrefs.GetString("gameID");
		string post_url = Manager.trackerURL + "platform=" + platform + "&gameID=" + gameID + "&version=" + version;
		// The request is sent only when a non-empty ID is stored; platforms not listed above leave
		// platform empty.
		if (gameID != null && gameID != string.Empty)
		{
			WWW www = new WWW(post_url);
			yield return www;
		}
		yield return null;
	}
}
