/*
 * Shows a static credits label and a back button in a panel that slides in from past the right
 * edge and stops near the horizontal centre. Awake takes the skin and logo from SkinPlaceHolder
 * and plays its whoosh sound. Back names MainMenu as the next menu and sets canSlideOut. From then
 * on, each OnGUI moves the panel left and adds that component, only once, because
 * hasAttachedScript guards it.
 */
using UnityScript.Lang;

[System.Serializable]
public class SimpleCreditsMenu : UnityEngine.MonoBehaviour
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

	public virtual void Awake()
	{
		skinPlaceholder = UnityEngine.Object.FindObjectOfType(typeof(SkinPlaceHolder));
		theSkin = ((UnityEngine.GUISkin)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "theSkin"), typeof(UnityEngine.GUISkin))));
		UnityRuntimeServices.Invoke(skinPlaceholder, "playWhoosh", new object[]{}, typeof(UnityEngine.MonoBehaviour));
		logo = ((UnityEngine.Texture2D)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "logo"), typeof(UnityEngine.Texture2D))));
	}

	public virtual void SlideIn()
	{
		// With a screen width of 800 and the default buttonWidth of 200, the panel stops at the
		// first step at or below 300: 801 minus 42 steps of 12 gives 297.
		if (xPos > checked(UnityEngine.Screen.width - buttonWidth) / 2)
		{
			checked{xPos -= slideSpeed;}
		}
	}

	public virtual void SlideOut()
	{
		// Once the panel is past -(buttonWidth+1), this menu is destroyed.
		if (xPos > checked(buttonWidth + 1) * -1)
		{
			checked{xPos -= slideSpeed;}
		}
		else
		{
			UnityEngine.Object.Destroy(GetComponent(typeof(SimpleCreditsMenu)));
		}
	}

	public virtual void OnGUI()
	{
		SlideIn();
		// SlideIn still runs here, but it adds motion only if back was pressed before the panel
		// had finished sliding in.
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
		UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(checked(buttonWidth + 200)));
		UnityEngine.GUILayout.Label(Lab.CreditsLabel());
		if (UnityEngine.GUILayout.Button(Lab.BackButton(), UnityEngine.GUILayout.Width(buttonWidth)))
		{
			menuScript = "MainMenu";
			canSlideOut = true;
		}
		UnityEngine.GUILayout.EndVertical();
		UnityEngine.GUI.EndGroup();
	}
	
	public virtual void Main()
	{
	}
}
