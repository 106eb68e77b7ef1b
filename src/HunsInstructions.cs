/*
 * Slides the huns mode's weapon description and its Play and Back buttons in from the right edge,
 * one step per OnGUI call. Awake takes the skin from SkinPlaceHolder through dynamic lookups,
 * plays its whoosh and finds LogoDisplay. Play sets the huns mode and loads the game scene. Back
 * names PlayMenu, adds it on the next call, and slides this panel off to the left; then it brings
 * back the logo and removes itself.
 */
using UnityScript.Lang;

[System.Serializable]
public class HunsInstructions : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin theSkin;
	
	private bool hasAttachedScript = false;
	
	public int slideSpeed = 12;
	
	public int buttonWidth = 200;
	
	public int labelWidth = 550;
	
	/// <summary>
	/// The panel starts one pixel past the right edge and SlideIn stops at 20 or just below. On an
	/// 800-wide screen, 801 reaches 9 after 66 steps of 12.
	/// </summary>
	private int xPos = checked(UnityEngine.Screen.width + 1);
	
	private int xPos2 = checked(UnityEngine.Screen.width + 1);
	
	private string menuScript = string.Empty;
	
	private bool canSlideOut = false;
	
	private object logoDisplay;

	private object skinPlaceholder;

	public virtual void Awake()
	{
		skinPlaceholder = UnityEngine.Object.FindObjectOfType(typeof(SkinPlaceHolder));
		theSkin = ((UnityEngine.GUISkin)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "theSkin"), typeof(UnityEngine.GUISkin))));
		UnityRuntimeServices.Invoke(skinPlaceholder, "playWhoosh", new object[]{}, typeof(UnityEngine.MonoBehaviour));
		logoDisplay = UnityEngine.Object.FindObjectOfType(typeof(LogoDisplay));
	}

	public virtual void SlideIn()
	{
		if (xPos > 20)
		{
			checked{xPos -= slideSpeed;}
		}
		if (xPos2 > 20)
		{
			checked{xPos2 -= slideSpeed;}
		}
	}

	public virtual void SlideOut()
	{
		// With widths 200 and 550 the panel steps left until xPos is -751 or below. If Back comes
		// before the slide-in ends, SlideIn also subtracts, so the panel moves twice as fast.
		if (xPos > checked(buttonWidth + labelWidth + 1) * -1)
		{
			checked{xPos -= slideSpeed;}
		}
		else
		{
			UnityRuntimeServices.Invoke(logoDisplay, "BringBackLogo", new object[]{}, typeof(UnityEngine.MonoBehaviour));
			UnityEngine.Object.Destroy(GetComponent(typeof(HunsInstructions)));
		}
	}

	public virtual void OnGUI()
	{
		SlideIn();
		if (canSlideOut)
		{
			if (!hasAttachedScript)
			{
				// The menu is added by name only once, guarded by hasAttachedScript, so the next
				// menu slides in while this one slides out.
				gameObject.AddComponent(menuScript);
				hasAttachedScript = true;
			}
			SlideOut();
		}
		Manager Lab = Manager.instance;
		UnityEngine.GUI.skin = theSkin;
		UnityEngine.GUILayout.BeginArea(checked(new UnityEngine.Rect(xPos + buttonWidth + 40, (UnityEngine.Screen.height - 150) / 2, labelWidth, 240)));
		UnityEngine.GUILayout.Label(Lab.HunsWeaponsDescriptionLabel());
		UnityEngine.GUILayout.EndArea();
		UnityEngine.GUILayout.BeginArea(checked(new UnityEngine.Rect(xPos + buttonWidth + 40, (UnityEngine.Screen.height + 100) / 2, 201, 140)));
		UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(buttonWidth));
		bool playButton = UnityEngine.GUILayout.Button(Lab.PlayButton());
		bool backButton = UnityEngine.GUILayout.Button(Lab.BackButton());
		// Play sets the game mode before the scene load, so the new scene can read the huns
		// mode.
		if (playButton)
		{
			Manager.instance.SetHunsGameMode();
			UnityEngine.Application.LoadLevel("Game Scene");
		}
		if (backButton)
		{
			menuScript = "PlayMenu";
			canSlideOut = true;
			Boo.Lang.Runtime.RuntimeServices.SetProperty(logoDisplay, "logo", Boo.Lang.Runtime.RuntimeServices.GetProperty(skinPlaceholder, "logo"));
		}
		UnityEngine.GUILayout.EndVertical();
		UnityEngine.GUILayout.EndArea();
	}

	public virtual void Main()
	{
	}
}
