/*
 * Shows credits in a panel that slides in from the right to near the centre. The text and the back
 * button scroll upward through a group 140 pixels high that clips them. Awake takes the skin and
 * logo from SkinPlaceHolder and plays its whoosh sound. Pressing back names MainMenu as the next
 * menu; the next OnGUI adds that component and slides this panel out to the left.
 */
using UnityScript.Lang;

[System.Serializable]
public class ScrollingCreditsMenu : UnityEngine.MonoBehaviour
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

	/// <summary>
	/// Vertical offset of the scrolling area inside the group; the starting value of 140 places it
	/// just below the visible part.
	/// </summary>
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
			// After the panel leaves the screen, this menu is destroyed.
			UnityEngine.Object.Destroy(GetComponent(typeof(ScrollingCreditsMenu)));
		}
	}

	public virtual void OnGUI()
	{
		SlideIn();
		if (canSlideOut)
		{
			// The flag stops the next menu from being added again on the later OnGUI calls made
			// while this panel slides out.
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
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, yPos, 200, 310));
		UnityEngine.GUILayout.Label(Lab.CreditsLabel());
		bool backButton = UnityEngine.GUILayout.Button(Lab.BackButton(), UnityEngine.GUILayout.Width(buttonWidth));
		UnityEngine.GUILayout.EndArea();
		if (backButton)
		{
			menuScript = "MainMenu";
			canSlideOut = true;
		}
		UnityEngine.GUILayout.EndVertical();
		UnityEngine.GUI.EndGroup();
		// Moves up 0.3 pixels per OnGUI call and stops at -191 in English or -205 in other
		// languages. Going from 140 to -191 takes about 1,100 calls.
		if (Lab.GetLanguage() == "english")
		{
			if (yPos > -191)
			{
				yPos -= 0.3f;
			}
		}
		else if(yPos > -205)
		{
			yPos -= 0.3f;
		}
	}

	public virtual void Main()
	{
	}
}
