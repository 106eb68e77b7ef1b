/*
 * Slides the main menu's five buttons in from the right to the centre. On a choice it adds the
 * chosen menu by name and slides itself off to the left until it removes itself. Labels come from
 * Manager on each call, so a language change shows at once. Awake takes the skin and logo from
 * SkinPlaceHolder and plays its whoosh.
 */
using UnityScript.Lang;

[System.Serializable]
public class MainMenu : UnityEngine.MonoBehaviour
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
		if (xPos > checked(UnityEngine.Screen.width - buttonWidth) / 2)
		{
			checked{xPos -= slideSpeed;}
		}
	}

	public virtual void SlideOut()
	{
		// SlideOut removes the menu once xPos is -201 or less, when the 201-wide group has passed
		// the left edge.
		if (xPos > checked(buttonWidth + 1) * -1)
		{
			checked{xPos -= slideSpeed;}
		}
		else
		{
			// Only this component is destroyed; the object and the menu added by name stay.
			UnityEngine.Object.Destroy(GetComponent(typeof(MainMenu)));
		}
	}

	public virtual void OnGUI()
	{
		SlideIn();
		// Buttons are still drawn while sliding out, but a later choice only changes menuScript.
		// hasAttachedScript keeps the first menu that was added.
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
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(xPos, checked(UnityEngine.Screen.height - 130) / 2, 201, 140));
		UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(buttonWidth));
		bool playButton = UnityEngine.GUILayout.Button(Lab.PlayButton());
		bool highScoreButton = UnityEngine.GUILayout.Button(Lab.HighScoreButton());
		bool creditsButton = UnityEngine.GUILayout.Button(Lab.CreditsButton());
		bool languageButton = UnityEngine.GUILayout.Button(Lab.ChangeLanguageButton());
		bool quitButton = UnityEngine.GUILayout.Button(Lab.QuitButton());
		if (playButton)
		{
			menuScript = "PlayMenu";
			canSlideOut = true;
		}
		if (highScoreButton)
		{
			menuScript = "HighScores";
			canSlideOut = true;
		}
		if (creditsButton)
		{
			menuScript = "CreditsMenu";
			canSlideOut = true;
		}
		// The language switches in place; every label is read from Manager on the next pass.
		if (languageButton)
		{
			// Any language but "english" switches to English, so the button toggles between the
			// two.
			if (Lab.GetLanguage() == "english")
			{
				Lab.SetSpanish();
			}
			else
			{
				Lab.SetEnglish();
			}
		}
		// A demo build offers the full version instead of quitting.
		if (quitButton)
		{
			if (Lab.isDemo)
			{
				menuScript = "BuyGame";
				canSlideOut = true;
			}
			else
			{
				UnityEngine.Application.Quit();
			}
		}
		UnityEngine.GUILayout.EndVertical();
		UnityEngine.GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
