/*
 * Shows the game-mode choice as a GUI panel that slides in from the right edge and, after a click,
 * slides off the left edge as the next menu takes over. Awake takes the skin and logo from a
 * SkinPlaceHolder by late-bound access. Each OnGUI call moves the panel and then draws it. A click
 * sets menuScript and canSlideOut, so later calls add that component once and keep sliding out
 * until this component destroys itself.
 */
using UnityScript.Lang;

[System.Serializable]
public class PlayMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin theSkin;
	
	private int xPos = checked(UnityEngine.Screen.width + 1);
	
	private bool hasAttachedScript = false;
	
	public int slideSpeed = 12;
	
	public int buttonWidth = 200;
	
	/// <summary>
	/// The game-mode descriptions are two lines each, so the panel is wider than a column of buttons.
	/// </summary>
	public int labelWidth = 550;
	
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
		logoDisplay = UnityEngine.Object.FindObjectOfType(typeof(LogoDisplay));
	}

	public virtual void SlideIn()
	{
		// Stops on the first step at or left of centre: on a 1024-pixel screen the target is (1024
		// - 550) / 2 = 237, and steps of 12 from 1025 end at 233.
		if (xPos > checked(UnityEngine.Screen.width - labelWidth) / 2)
		{
			checked{xPos -= slideSpeed;}
		}
	}

	public virtual void SlideOut()
	{
		if (xPos > checked(labelWidth + 1) * -1)
		{
			checked{xPos -= slideSpeed;}
		}
		else
		{
			// Reached once xPos is at or below -551, where the whole panel is past the left edge.
			UnityEngine.Object.Destroy(GetComponent(typeof(PlayMenu)));
		}
	}

	public virtual void OnGUI()
	{
		// Unity calls OnGUI more than once a frame, so slideSpeed is pixels per call. If a button
		// is clicked before the panel is centred, SlideIn keeps subtracting alongside SlideOut
		// until xPos passes its target.
		SlideIn();
		if (canSlideOut)
		{
			if (!hasAttachedScript)
			{
				// The buttons stay live while the panel leaves; this flag keeps a later click from
				// adding a second menu.
				gameObject.AddComponent(menuScript);
				hasAttachedScript = true;
			}
			SlideOut();
		}
		Manager Lab = Manager.instance;
		UnityEngine.GUI.skin = theSkin;
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(xPos, checked(UnityEngine.Screen.height - 130) / 2, checked(labelWidth + 1), 190));
		UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(labelWidth));
		UnityEngine.GUILayout.Label(Lab.SelectGameModeTitle());
		UnityEngine.GUILayout.BeginHorizontal();
		bool hunsButton = UnityEngine.GUILayout.Button(Lab.PlayHunsButton(), UnityEngine.GUILayout.Width(buttonWidth));
		bool classicButton = UnityEngine.GUILayout.Button(Lab.PlayClassicButton(), UnityEngine.GUILayout.Width(buttonWidth));
		UnityEngine.GUILayout.EndHorizontal();
		UnityEngine.GUILayout.Label(Lab.GameModesLabel());
		UnityEngine.GUILayout.Label(Lab.HunsDescriptionLabel());
		UnityEngine.GUILayout.Label(Lab.ClassicDescriptionLabel());
		bool backButton = UnityEngine.GUILayout.Button(Lab.BackButton(), UnityEngine.GUILayout.Width(buttonWidth));
		// The instructions are too wide to share the screen with the logo; their Back brings it back.
		if (hunsButton)
		{
			menuScript = "HunsInstructions";
			canSlideOut = true;
			UnityRuntimeServices.Invoke(logoDisplay, "RemoveLogo", new object[]{}, typeof(UnityEngine.MonoBehaviour));
		}
		if (classicButton)
		{
			menuScript = "ClassicInstructions";
			canSlideOut = true;
			UnityRuntimeServices.Invoke(logoDisplay, "RemoveLogo", new object[]{}, typeof(UnityEngine.MonoBehaviour));
		}
		if (backButton)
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
