/*
 * Shows a credits panel that slides in from the right to near the centre and scrolls its text
 * upward inside a group 140 pixels high, which clips the area as it moves. The back button names
 * MainMenu as the next menu and starts the slide out. The next OnGUI then adds that component
 * once, and this one destroys itself when the panel is off screen. Only on the OS X Dashboard
 * player does the panel also show a buy label and a buy button that opens a web page.
 */
using UnityScript.Lang;

[System.Serializable]
public class CreditsMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin theSkin;
	
	private int xPos = checked(UnityEngine.Screen.width + 1);
	
	private bool hasAttachedScript = false;
	
	public int slideSpeed = 12;
	
	public int buttonWidth = 200;
	
	private string menuScript = string.Empty;
	
	public UnityEngine.Texture2D logo;
	
	private object logoDisplay;

	private bool canSlideOut = false;

	private object skinPlaceholder;

	private float yPos = 140f;

	public virtual void Awake()
	{
		skinPlaceholder = UnityEngine.Object.FindObjectOfType(typeof(SkinPlaceHolder));
		theSkin = ((UnityEngine.GUISkin)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "theSkin"), typeof(UnityEngine.GUISkin))));
		UnityRuntimeServices.Invoke(skinPlaceholder, "playWhoosh", new object[]{}, typeof(UnityEngine.MonoBehaviour));
		logo = ((UnityEngine.Texture2D)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "logo"), typeof(UnityEngine.Texture2D))));
	}

	public virtual void SlideIn()
	{
		if (xPos > checked(UnityEngine.Screen.width - buttonWidth) / 2)
		{
			checked{xPos -= slideSpeed;}
		}
	}

	public virtual void SlideOut()
	{
		if (xPos > checked(buttonWidth + 1) * -1)
		{
			checked{xPos -= slideSpeed;}
		}
		else
		{
			UnityEngine.Object.Destroy(GetComponent(typeof(CreditsMenu)));
		}
	}

	public virtual void OnGUI()
	{
		SlideIn();
		if (canSlideOut)
		{
			if (!hasAttachedScript)
			{
				gameObject.AddComponent(menuScript);
				hasAttachedScript = true;
			}
			SlideOut();
		}
		Manager Lab = Manager.instance;
		UnityEngine.GUI.skin = theSkin;
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(xPos, checked(UnityEngine.Screen.height - 130) / 2, 401, 140));
		UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(checked(buttonWidth + 300)));
		// yPos starts at 140, the group's height, so the text enters from the group's bottom edge.
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, yPos, 350, 350));
		UnityEngine.GUILayout.Label(Lab.CreditsLabel());
		bool backButton = UnityEngine.GUILayout.Button(Lab.BackButton(), UnityEngine.GUILayout.Width(buttonWidth));
		bool canBuy = false;
		if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXDashboardPlayer)
		{
			canBuy = UnityEngine.GUILayout.Button(Lab.BuyButton());
			UnityEngine.GUILayout.Label(Lab.BuyLabel());
		}
		if(canBuy)
		{
			UnityEngine.Application.OpenURL("http://games.example/openfiregold");
		}
		UnityEngine.GUILayout.EndArea();
		if (backButton)
		{
			menuScript = "MainMenu";
			canSlideOut = true;
		}
		UnityEngine.GUILayout.EndVertical();
		UnityEngine.GUI.EndGroup();
		// Scrolls 0.3 pixels per OnGUI call and stops at -151 in English or -155 in other
		// languages. Going from 140 to -151 takes about 970 calls.
		if (Lab.GetLanguage() == "english")
		{
			if (yPos > -151)
			{
				yPos -= 0.3f;
			}
		}
		else if(yPos > -155)
		{
			yPos -= 0.3f;
		}
	}

	public virtual void Main()
	{
	}
}
