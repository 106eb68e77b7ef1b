/*
 * Slides two language buttons in from the right to the screen's centre, one step per OnGUI call.
 * Either button sets the language in Manager and makes MainMenu the menu to open. On the next call
 * it adds MainMenu and slides itself off to the left until it removes itself. Awake takes the skin
 * from SkinPlaceHolder and plays its whoosh.
 */
using UnityScript.Lang;

[System.Serializable]
public class LanguageMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin theSkin;
	
	private int xPos = checked(UnityEngine.Screen.width + 1);
	
	private bool hasAttachedScript = false;
	
	public int slideSpeed = 12;
	
	public int buttonWidth = 200;
	
	private string menuScript = string.Empty;
	
	public UnityEngine.Texture2D logo;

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
		// The slide stops at the centred x or just left of it. On an 800-wide screen the target is
		// 300, and 801 reaches 297 after 42 steps of 12.
		if (xPos > checked(UnityEngine.Screen.width - buttonWidth) / 2)
		{
			checked{xPos -= slideSpeed;}
		}
	}

	public virtual void SlideOut()
	{
		// The 201-wide group is past the left edge once xPos is -201 or less.
		if (xPos > checked(buttonWidth + 1) * -1)
		{
			checked{xPos -= slideSpeed;}
		}
		else
		{
			UnityEngine.Object.Destroy(GetComponent(typeof(LanguageMenu)));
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
		UnityEngine.GUI.skin = theSkin;
		// BeginGroup moves the origin to xPos, so the layout inside follows the slide.
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(xPos, checked(UnityEngine.Screen.height - 130) / 2, 201, 140));
		UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(buttonWidth));
		// The language names are written in their own language, so they need no label from Manager.
		bool englishButton = UnityEngine.GUILayout.Button("English");
		bool spanishButton = UnityEngine.GUILayout.Button("Español");
		// The choice is kept for the rest of the run: the Menus scene opens on MainMenu from now on.
		if (englishButton)
		{
			Manager.instance.SetEnglish();
			Manager.instance.GoToMainMenu();
			menuScript = "MainMenu";
			canSlideOut = true;
		}
		if (spanishButton)
		{
			Manager.instance.SetSpanish();
			Manager.instance.GoToMainMenu();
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
