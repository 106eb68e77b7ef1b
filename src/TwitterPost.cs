/*
 * Shows a sliding GUI panel for entering a Twitter username and password and posting the Stop The
 * Huns or Classic high score as a status. The panel slides in from the right. Back adds the
 * HighScores component once and slides the panel out to the left, after which this component
 * removes itself. PostScore runs as a coroutine and puts the reply or error text into
 * highScoreStatus, which OnGUI shows.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TwitterPost : MonoBehaviour
{
	private WWW hs_post;
	public string enteredString = string.Empty;
	private bool errors;
	public object errorText;
	private float m_TimeStamp = Time.time;
	private bool cursor = false;
	private string userName = string.Empty;
	private string userNameString = string.Empty;
	private bool enteredPassword = false;
	private string passwordString = string.Empty;
	private string password = string.Empty;
	private bool isPassword = false;
	private string twitterUrl = "https://twitter.com/statuses/update.xml";
	public Texture twitterLogo;
	private bool enteredUsername = false;
	private object highScoreStatus;
	public GUISkin theSkin;
	private string gameMode = "huns";
	/// <summary>
	/// Starts one pixel past the right edge of the screen, so the panel begins off-screen and
	/// SlideIn moves it left.
	/// </summary>
	private int xPos = Screen.width + 1;
	private bool hasAttachedScript = false;
	public int slideSpeed = 12;
	public int buttonWidth = 200;
	private string menuScript = string.Empty;
	public Texture2D logo;
	private LogoDisplay logoDisplay;
	private bool canSlideOut = false;
	private SkinPlaceHolder skinPlaceholder;

	public void Awake()
	{
		skinPlaceholder = (SkinPlaceHolder)FindObjectOfType(typeof(SkinPlaceHolder));
		theSkin = skinPlaceholder.theSkin;
		skinPlaceholder.playWhoosh();
		logoDisplay = (LogoDisplay)FindObjectOfType(typeof(LogoDisplay));
	}

	public void SlideIn()
	{
		// Moves left by slideSpeed until x reaches the centering position; with a 1024-pixel
		// screen and buttonWidth 200, it stops at or just past 412.
		if (xPos > (Screen.width - buttonWidth) / 2)
			xPos -= slideSpeed;
	}

	public void SlideOut()
	{
		// Keeps moving left until x is at or below -(buttonWidth + 200), which is -400 by default,
		// then removes this component.
		if (xPos > (buttonWidth + 200) * -1)
			xPos -= slideSpeed;
		else
			Destroy(GetComponent("TwitterPost"));
	}

	public void Start()
	{
		highScoreStatus = Manager.instance.PostYourScoreOnTwitterLabel();
	}

	public static string PasswordField(string password, string maskChar)
	{
		string passHolder;
		// During Repaint and MouseDown the field shows one maskChar per character; for other
		// events it holds the real text, so typing edits the password and not the mask.
		if (Event.current.type == EventType.Repaint || Event.current.type == EventType.MouseDown)
		{
			passHolder = string.Empty;
			for (int i = 0; i < password.Length; i++)
				passHolder += maskChar;
		}
		else
		{
			passHolder = password;
		}
		// GUI.changed is cleared first, so only an edit made in this text field replaces the
		// returned password.
		GUI.changed = false;
		passHolder = GUILayout.TextField(passHolder, GUILayout.Width(120));
		if (GUI.changed)
			password = passHolder;
		return password;
	}

	public IEnumerator PostScore(object username, object enteredPassword, object score, object mode)
	{
		WWWForm form = new WWWForm();

		string postStatus;
		if (Manager.instance.isDemo)
			postStatus = object.Equals(mode, "huns") ? ("My Open Fire Gold 'Stop The Huns' Score: " + score.ToString() + "\nDownload your copy for free at: http://games.studio.example/openfiregold") : ("My Open Fire Gold 'Classic' Score: " + score.ToString() + "\nDownload your copy for free at: http://games.studio.example/openfiregold");
		else
			postStatus = object.Equals(mode, "huns") ? ("My Open Fire Gold 'Stop The Huns' Score: " + score.ToString()) : ("My Open Fire Gold 'Classic' Score: " + score.ToString());

		form.AddField("status", postStatus);
		string post_url = twitterUrl;
		var headers = form.headers;
		// Credentials go in a Basic Authorization header: username and password are joined by a
		// colon, UTF-8 encoded, then Base64 encoded.
		headers["Authorization"] = "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(username.ToString() + ":" + enteredPassword));
		// Post the URL to the site and create a download object to get any reply from the site:
		print(twitterUrl);
		print(form.data);
		hs_post = new WWW(post_url, form.data, headers);
		yield return hs_post; // Wait until the download is done
		// The reply body replaces the status label, and the error text does when the post failed;
		// OnGUI looks for the posted text in it to spot a successful post.
		highScoreStatus = hs_post.data;
		print(hs_post.data);
		if (!string.IsNullOrEmpty(hs_post.error))
		{
			print("There was an error posting the high score: " + hs_post.error);
			errors = true;
			errorText = "There was an error posting the high score: " + hs_post.error;
			highScoreStatus = errorText;
		}
		yield return null;
	}

	public void OnGUI()
	{
		// OnGUI can run several times per frame, once per GUI event, so the panel moves slideSpeed
		// pixels per event and not per frame.
		SlideIn();
		if (canSlideOut)
		{
			// The menu component is added only once, on the first call after Back, while the
			// slide-out continues on every call.
			if (hasAttachedScript == false)
			{
				gameObject.AddComponent(menuScript);
				hasAttachedScript = true;
			}
			SlideOut();
		}

		Manager m = Manager.instance;
		GUI.skin = theSkin;
		// A reply containing the posted status text marks a successful post, so the label switches
		// to the posted message.
		if (highScoreStatus != null && highScoreStatus.ToString().Contains("<text>My Open Fire Gold"))
			highScoreStatus = m.PostedToTwitterLabel();

		GUI.BeginGroup(new Rect(xPos, (Screen.height - 140) / 2, 601, 150));

		GUILayout.BeginHorizontal(GUILayout.Width(buttonWidth));
		GUILayout.BeginVertical(GUILayout.Width(200));
		GUILayout.Label(m.WeDontStorePersonalInfoLabel(), GUILayout.Width(160));

		GUILayout.Label(m.EnterTwitterUsernameLabel());
		userNameString = GUILayout.TextField(userNameString, GUILayout.Width(120));

		GUILayout.Label(m.EnterTwitterPasswordLabel());
		passwordString = PasswordField(passwordString, "*");

		GUILayout.EndVertical();
		GUILayout.BeginVertical(GUILayout.Width(200));

		GUILayout.Label(highScoreStatus as string);

		bool postClassicScore = false;
		if (Manager.classicHighScore > 0)
			postClassicScore = GUILayout.Button(m.PostClassicScoreButton());
		bool postHunsScore = false;
		if (Manager.highScore > 0)
			postHunsScore = GUILayout.Button(m.PostHunsScoreButton());
		bool back = GUILayout.Button(m.BackButton());

		if (postHunsScore)
			StartCoroutine(PostScore(userNameString, passwordString, Manager.highScore.ToString(), "huns"));
		if (postClassicScore)
			StartCoroutine(PostScore(userNameString, passwordString, Manager.classicHighScore.ToString(), "classic"));

		if (back)
		{
			menuScript = "HighScores";
			canSlideOut = true;
		}

		GUILayout.EndVertical();
		GUILayout.EndHorizontal();

		GUI.EndGroup();
	}
}
