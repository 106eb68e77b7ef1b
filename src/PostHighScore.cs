using System.Collections;
using UnityEngine;

/// <summary>
/// The menu after a round: shows your scores, takes a name and posts the Huns or the classic score through a
/// HighScores' own postScore, then leads on to the score lists.
/// </summary>
[System.Serializable]
public class PostHighScore : MonoBehaviour
{
	public GUISkin theSkin;

	public int slideSpeed = 12;

	public int buttonWidth = 200;

	public int labelWidth = 550;

	private int xPos = Screen.width + 1;

	private bool hasAttachedScript = false;

	private string menuScript = string.Empty;

	private bool canSlideOut = false;

	private LogoDisplay logoDisplay;

	private SkinPlaceHolder skinPlaceholder;

	private string nameString = string.Empty;

	/// <summary>
	/// Empty until a post starts; then the uploading label, and the submitted label or the error.
	/// </summary>
	private string highScoreStatus = string.Empty;

	public virtual void Awake()
	{
		skinPlaceholder = (SkinPlaceHolder)FindObjectOfType(typeof(SkinPlaceHolder));
		theSkin = skinPlaceholder.theSkin;
		skinPlaceholder.playWhoosh();
		logoDisplay = (LogoDisplay)FindObjectOfType(typeof(LogoDisplay));
	}

	public virtual void Start()
	{
		logoDisplay.RemoveLogo();
	}

	public virtual void SlideIn()
	{
		if (xPos > 10)
			xPos -= slideSpeed;
	}

	public virtual void SlideOut()
	{
		if (xPos > (buttonWidth + labelWidth + 1) * -1)
			xPos -= slideSpeed;
		else
		{
			logoDisplay.BringBackLogo();
			Destroy(GetComponent(typeof(PostHighScore)));
		}
	}

	/// <summary>
	/// The post is HighScores' own: a HighScores added here, disabled so that it neither draws nor fetches its list,
	/// runs postScore and is removed again once it has left its outcome in highScoreStatus or errorText.
	/// </summary>
	public virtual IEnumerator PostScore(string name, int score, string mode)
	{
		Manager m = Manager.instance;
		highScoreStatus = mode == "huns" ? m.UploadingHunsScoreLabel() : m.UploadingClassicScoreLabel();
		HighScores poster = (HighScores)gameObject.AddComponent(typeof(HighScores));
		poster.enabled = false;
		yield return StartCoroutine(poster.postScore(name, score, mode));
		if (poster.errorText != null)
			highScoreStatus = poster.errorText.ToString();
		else
		{
			highScoreStatus = poster.highScoreStatus;
			if (mode == "huns")
				m.PostedHunsScore();
			else
				m.PostedClassicScore();
		}
		Destroy(poster);
	}

	public virtual void OnGUI()
	{
		logoDisplay.RemoveLogo();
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
		Manager m = Manager.instance;
		GUI.skin = theSkin;
		GUI.BeginGroup(new Rect(xPos, (Screen.height - 155) / 2, 770, 180));
		GUILayout.BeginArea(new Rect(0, 5, 260, 175));
		GUILayout.Label(m.PostHighScoresLabel());
		GUILayout.Label(m.TypeYourNameLabel());
		nameString = GUILayout.TextField(nameString, GUILayout.Width(200));
		if (highScoreStatus != string.Empty)
			GUILayout.Label(highScoreStatus);
		GUILayout.EndArea();
		GUILayout.BeginArea(new Rect(270, 10, 250, 150));
		// A post button shows only for a mode with a score that has not been posted yet.
		bool postHunsScore = false;
		if (Manager.highScore > 0 && !m.HasPostedHunsScore())
			postHunsScore = GUILayout.Button(m.PostHunsScoreButton());
		bool postClassicScore = false;
		if (Manager.classicHighScore > 0 && !m.HasPostedClassicScore())
			postClassicScore = GUILayout.Button(m.PostClassicScoreButton());
		bool next = GUILayout.Button(m.NextButton());
		if (postHunsScore && nameString != string.Empty)
			StartCoroutine(PostScore(nameString, Manager.highScore, "huns"));
		if (postClassicScore && nameString != string.Empty)
			StartCoroutine(PostScore(nameString, Manager.classicHighScore, "classic"));
		// The next Menus scene opens on the main menu.
		if (next)
		{
			m.GoToMainMenu();
			menuScript = "HighScores";
			canSlideOut = true;
		}
		GUILayout.EndArea();
		GUILayout.BeginArea(new Rect(550, 10, 300, 150));
		GUILayout.Label(m.YourHunsScoreLabel() + Manager.highScore + m.YourClassicScoreLabel() + Manager.classicHighScore);
		GUILayout.EndArea();
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
