using UnityEngine;

/// <summary>
/// Draws the logo above the menus. Menus that need the room remove it and bring it back as they leave.
/// </summary>
[System.Serializable]
public class LogoDisplay : MonoBehaviour
{
	public Texture2D logo;

	private bool showLogo = true;

	public virtual void RemoveLogo()
	{
		showLogo = false;
	}

	public virtual void BringBackLogo()
	{
		showLogo = true;
	}

	public virtual void OnGUI()
	{
		if (showLogo && logo != null)
		{
			GUI.DrawTexture(new Rect((Screen.width - 300) / 2, 20, 300, 100), logo, ScaleMode.ScaleToFit);
		}
	}

	public virtual void Main()
	{
	}
}
