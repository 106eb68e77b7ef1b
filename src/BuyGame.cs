/*
 * Shows a purchase panel that slides in from past the right screen edge and stops near the
 * horizontal centre. Awake finds the scene's SkinPlaceHolder, reads its skin and logo by property
 * name and has it play its whoosh sound. Each OnGUI call first advances the slide and then draws
 * three things: a label, a buy button that opens a web page, and a quit button that exits the
 * application. The quit button appears only when the platform is neither of the two web players.
 */
using UnityScript.Lang;

[System.Serializable]
public class BuyGame : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin theSkin;
	
	/// <summary>
	/// Starts one pixel past the right edge, so the panel stays off screen until SlideIn has moved
	/// it.
	/// </summary>
	private int xPos = checked(UnityEngine.Screen.width + 1);
	
	private bool hasAttachedScript = false;
	
	public int slideSpeed = 12;
	
	public int buttonWidth = 200;
	
	private string menuScript = string.Empty;
	
	public UnityEngine.Texture2D logo;
	
	private object logoDisplay;

	private bool canSlideOut = false;

	private object skinPlaceholder;

	public virtual void Awake()
	{
		skinPlaceholder = UnityEngine.Object.FindObjectOfType(typeof(SkinPlaceHolder));
		theSkin = ((UnityEngine.GUISkin)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "theSkin"), typeof(UnityEngine.GUISkin))));
		UnityRuntimeServices.Invoke(skinPlaceholder, "playWhoosh", new object[]{}, typeof(UnityEngine.MonoBehaviour));
		logo = ((UnityEngine.Texture2D)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "logo"), typeof(UnityEngine.Texture2D))));
	}

	public virtual void SlideIn()
	{
		// Moves left until xPos reaches (Screen.width - buttonWidth) / 2. With a width of 1024 the
		// target is 412, and xPos steps 1025, 1013 and so on down to 401, overshooting the target
		// by up to one step.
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
			UnityEngine.Object.Destroy(GetComponent(typeof(MainMenu)));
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
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(xPos, checked(UnityEngine.Screen.height - 125) / 2, 500, 220));
		UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(buttonWidth));
		UnityEngine.GUILayout.Label(Lab.WindowsBuyLabel());
		bool isWeb = UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer;
		if (UnityEngine.GUILayout.Button(Lab.BuyButton(), UnityEngine.GUILayout.Width(300)))
		{
			UnityEngine.Application.OpenURL("http://games.example/openfiregold");
		}
		bool quitBuy = false;
		if (!isWeb)
		{
			quitBuy = UnityEngine.GUILayout.Button(Lab.QuitButton(), UnityEngine.GUILayout.Width(300));
		}
		if (quitBuy)
		{
			UnityEngine.Application.Quit();
		}
		UnityEngine.GUILayout.EndVertical();
		UnityEngine.GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
