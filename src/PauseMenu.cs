[System.Serializable]
public class PauseMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin theSkin;

	public int buttonWidth = 200;

	// A round starts unpaused, also when Escape left the last one paused.
	public virtual void Start()
	{
		SetPaused(false);
	}

	public virtual void Update()
	{
		// P pauses and resumes; game time stands still while paused.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.P))
		{
			SetPaused(!Manager.gamePaused);
		}
	}

	public virtual void SetPaused(bool paused)
	{
		Manager.gamePaused = paused;
		UnityEngine.Time.timeScale = paused ? 0f : 1f;
	}

	public virtual void OnGUI()
	{
		if (Manager.gamePaused)
		{
			Manager Lab = Manager.instance;
			UnityEngine.GUI.skin = theSkin;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(checked(UnityEngine.Screen.width - buttonWidth) / 2, checked(UnityEngine.Screen.height - 125) / 2, 500, 220));
			UnityEngine.GUILayout.BeginVertical(UnityEngine.GUILayout.Width(buttonWidth));
			UnityEngine.GUILayout.Label(Lab.GamePausedLabel());
			if (UnityEngine.GUILayout.Button(Lab.ContinueGameButton()))
			{
				SetPaused(false);
			}
			// The game is resumed first, so the menus do not load with time stopped.
			if (UnityEngine.GUILayout.Button(Lab.ReturnToMenuButton()))
			{
				SetPaused(false);
				Lab.GoToMainMenu();
				UnityEngine.Application.LoadLevel("Menus");
			}
			UnityEngine.GUILayout.EndVertical();
			UnityEngine.GUI.EndGroup();
		}
	}

	public virtual void Main()
	{
	}
}
