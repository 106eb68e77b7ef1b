/*
 * When checking is enabled, sets the pirated flag if running in a web player or loaded from any
 * file other than widget.unity3d; a flagged run then opens a web page.
 */
using UnityEngine;

[System.Serializable]
public class WidgetPiracy : MonoBehaviour
{
	public bool checkForWidgetPiracy = false;
	private bool isPirated = false;

	public void Start()
	{
		if (checkForWidgetPiracy == true)
		{
			if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer)
				isPirated = true;

			if (Application.srcValue != "widget.unity3d")
				isPirated = true;
		}

		if (isPirated)
			Application.OpenURL("http://studio.example");
	}

	public bool checkPirated()
	{
		return isPirated;
	}
}
