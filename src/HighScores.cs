/*
 * Drives a sliding high-score panel. Start pulls the skin, the titles and both saved scores from
 * Manager, hides the logo, and fetches the table for the current mode from a web endpoint. OnGUI
 * redraws each call: it slides the panel in, shows the fetched text once the request is done, and
 * lets the player switch between the huns and classic tables, which refetches. A menu button
 * stores a component name in menuScript and sets canSlideOut; later calls add that component once,
 * slide the panel off the left edge, then destroy this component.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Security.Cryptography;

[System.Serializable]
public class HighScores : MonoBehaviour {
	
	public string secretKey;
	public string addScoreUrl = "http://games.example/openfiregold/server-side-scripts/addscore.php?";
	public string addClassicScoreUrl = "http://games.example/openfiregold/server-side-scripts/classicaddscore.php?";
	public string highscoreUrl = "http://games.example/openfiregold/server-side-scripts/display.php?";
	public string enteredString = string.Empty;
	public string userName = string.Empty;
	WWW hs_get;
	object classicHs_get;
	object errors;
	public object errorText;
	public string backgroundBoxText = "Loading High Scores";
	public string highScoreStatus = "Post Your Highscore";
	float m_TimeStamp = Time.time;
	bool cursor = false;
	string cursorChar = string.Empty;
	public int classicScore = 0;
	public int ofgScore = 0;
	int oldClassicScore = 0;
	int oldOFGScore = 0;
	string gameMode = "huns";
	bool disableSubmitButton = false;
	public string highScoreName;
	public GUISkin theSkin;
	Vector2 scrollPosition = Vector2.zero;
	Vector2 scrollPosition2 = Vector2.zero;
	public bool submittedClassicHighscore = false;
	public bool submittedOfgHighscore = false;
	public string version = "20081119";
	bool hasAttachedScript = false;
	
	public void Start () {
		skinPlaceholder = (SkinPlaceHolder)FindObjectOfType(typeof(SkinPlaceHolder));
		theSkin = skinPlaceholder.theSkin;
		skinPlaceholder.playWhoosh();
		logoDisplay = (LogoDisplay)FindObjectOfType(typeof(LogoDisplay));
		logoDisplay.RemoveLogo();
		highScoreStatus = Manager.instance.PostScoresTitle();
		classicScore = Manager.instance.GetClassicHighScore();
		oldClassicScore = 0;
		oldOFGScore = 0;
		ofgScore = Manager.instance.GetOFGHighScore();
		enteredString = string.Empty;
		StartCoroutine(getScores());
	}
	
	/// <summary>
	/// Each hash byte becomes two lowercase hex digits, e.g. byte 10 gives "a", padded to "0a", so
	/// the 16-byte digest already makes 32 characters and the final PadLeft leaves it unchanged.
	/// </summary>
	public static string Md5Sum(object strToEncrypt) {
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] bytes = encoding.GetBytes((string)strToEncrypt);
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		byte[] hash = md5.ComputeHash(bytes);
		string ret = string.Empty;
		for (int i = 0; i < hash.Length; i += 1) {
			ret += System.Convert.ToString(hash[i], 16).PadLeft(2, '0');
		}
		return ret.PadLeft(32, '0');
	}
	public IEnumerator postScore(object name, object score, object mode) {
		// The parts are joined with no separator, e.g. name "Ann" and score 120 hash the text
		// "Ann120" followed by the key.
		string hash = Md5Sum(string.Concat(name, score, secretKey));
		string highscore_url = null;
		// Any mode other than exactly "huns" goes to the classic endpoint. Only the name is
		// URL-escaped.
		if (object.Equals(mode, "huns")) highscore_url = addScoreUrl + "name=" + WWW.EscapeURL(name.ToString()) + "&score=" + score + "&hash=" + hash + "&version=" + version; else highscore_url = addClassicScoreUrl + "name=" + WWW.EscapeURL(name.ToString()) + "&score=" + score + "&hash=" + hash + "&version=" + version;
		WWW hs_post = new WWW(highscore_url);
		yield return hs_post;
		if (hs_post.error != null) {
			print("There was an error posting the high score: " + hs_post.error);
			errors = true;
			errorText = "There was an error posting the high score: " + hs_post.error;
		} else {
			highScoreStatus = Manager.instance.SubmittedScoreLabel();
			StartCoroutine(getScores());
			disableSubmitButton = false;
		}
	}
	public IEnumerator getScores() {
		backgroundBoxText = Manager.instance.FetchingScoresTitle();
		// The result stays in hs_get, which OnGUI polls through isDone rather than receiving it
		// from this coroutine.
		string highscore_url = highscoreUrl + "mode=" + this.gameMode.ToString();
		hs_get = new WWW(highscore_url);
		yield return hs_get;
		// An error only sets the error fields. hs_get stays assigned, so OnGUI still shows its
		// data once it is done.
		if (hs_get.error != null) {
			errors = true;
			print("There was an error getting the high score: " + hs_get.error);
			errorText = "There was an error getting the high score: " + hs_get.error;
		}
	}
	
	bool hasClickedScores = false;
	
	public int slideSpeed = 12;
	public int buttonWidth = 200;
	public int labelWidth = 550;
	
	/// <summary>
	/// Starts one pixel past the right edge, off screen. SlideIn lowers it by slideSpeed per call
	/// until it is at or below 10, e.g. width 800 and speed 12 reach 9 after 66 calls.
	/// </summary>
	int xPos = Screen.width + 1;
	
	int xPos2 = Screen.width + 1;
	
	public void SlideIn() {
		if (xPos > 10) xPos = xPos - slideSpeed;
	if (xPos2 > 10) xPos2 = xPos2 - slideSpeed;
	}
	public void SlideOut() {
		// Because OnGUI calls SlideIn first, the panel moves 2×slideSpeed per call while xPos is
		// above 10. Past -(buttonWidth+labelWidth+1), which is -751 with the defaults, the logo
		// returns and this component is removed.
		if (xPos > (buttonWidth + labelWidth + 1) * -1) xPos = xPos - slideSpeed; else {
		logoDisplay.BringBackLogo();
		Destroy(GetComponent(typeof(HighScores)));
	}
	}
	string menuScript = string.Empty;
	bool canSlideOut = false;
	LogoDisplay logoDisplay;
	int toolbarInt = 0;
	string Menu = string.Empty;
	
	SkinPlaceHolder skinPlaceholder;
	
	public void OnGUI () {
		logoDisplay.RemoveLogo();
		var manager = Manager.instance;
		GUI.skin = theSkin;
		SlideIn();
		if (canSlideOut) {
		// OnGUI keeps running while the panel slides out, so this flag adds the chosen component
		// only once. Later button choices no longer change which component is added.
		if (!hasAttachedScript) {
			gameObject.AddComponent(menuScript);
			hasAttachedScript = true;
		}
		SlideOut();
	}
		manager = Manager.instance;
		GUI.skin = theSkin;
		GUI.BeginGroup(new Rect(xPos,(Screen.height - 155) / 2,770,180));
		GUILayout.BeginArea(new Rect(0,5,300,175));
		if (gameMode == "huns") backgroundBoxText = Manager.instance.Top30ScoresTitle(); else backgroundBoxText = Manager.instance.Top30ClassicScoresTitle();
		string text = null;
		// The button names the other mode because clicking it switches to that mode.
		if (gameMode == "huns") text = manager.ShowClassicScores(); else text = manager.ShowHunsScores();
		bool toggleGameType = false;
		// Until the current request finishes, neither the toggle nor the scores are drawn.
		if (hs_get != null && hs_get.isDone) toggleGameType = GUILayout.Button(text, GUILayout.Width(230));
		if (hs_get != null && hs_get.isDone) GUILayout.Label(hs_get.data);
		GUILayout.EndArea();
		// Each switch replaces hs_get, so the table stays hidden until the new request completes.
		if (toggleGameType) if (gameMode == "huns") {
			gameMode = "classic";
			StartCoroutine(getScores());
		} else {
			gameMode = "huns";
			StartCoroutine(getScores());
		}
		GUILayout.BeginArea(new Rect(270,10,250,150));
		bool postHighScore = GUILayout.Button(manager.PostScoresTitle());
		bool twitterScore = GUILayout.Button(manager.PostYourScoreOnTwitterLabel());
		bool recommend = GUILayout.Button(manager.RecommendButton());
		if (manager.isDemo == false) {
			if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
				bool getExclusiveScores = GUILayout.Button(manager.ExclusiveScoresButton());
				// hasClickedScores lets this button trigger only once per instance.
				if (getExclusiveScores == true && hasClickedScores == false) {
					menuScript = "ExclusiveScores";
					canSlideOut = true;
					hasClickedScores = true;
				}
			}
		}
		bool back = GUILayout.Button(manager.BackButton());
		if (postHighScore) {
			menuScript = "PostHighScore";
			canSlideOut = true;
		}
		if (twitterScore) {
			menuScript = "TwitterPost";
			canSlideOut = true;
		}
		if (recommend) {
			menuScript = "FriendRecommend";
			canSlideOut = true;
		}
		if (back) {
			menuScript = "MainMenu";
			canSlideOut = true;
		}
		GUILayout.EndArea();
		GUILayout.BeginArea(new Rect(600,10,300,150));
		// These values were read in Start and are not refreshed here.
		GUILayout.Label(manager.YourHunsScoreLabel() + "\n" + ofgScore + "\n" + manager.YourClassicScoreLabel() + "\n" + classicScore);
		GUILayout.EndArea();
		GUI.EndGroup();
	}
	
	public void Main () {
	}
}
