/*
 * Draws a masked password field and defines a coroutine that posts a score status line. OnGUI
 * redraws the field on each GUI pass and keeps the plain text in passwordString. TwitterPost
 * builds a form whose status wording depends on mode, sends it with WWW to a URL built from the
 * user name, the password and twitterUrl, and stores the response data or error text. PostClassic
 * and PostHuns only set gameMode.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TwitterOrig : MonoBehaviour
{
	private object hs_post;

	public string enteredString;

	private object errors;

	public object errorText;

	private float m_TimeStamp;

	private bool cursor;

	private string cursorChar;

	private string userName;

	private string userNameString;

	private bool enteredPassword;

	private string passwordString;

	private string password;

	private bool isPassword;

	private string twitterUrl;

	public Texture twitterLogo;

	private bool enteredUsername;

	private object backgroundBoxText;

	public GUISkin theSkin;

	private string gameMode;

	public TwitterOrig()
	{
		enteredString = string.Empty;
		m_TimeStamp = Time.time;
		cursor = false;
		cursorChar = string.Empty;
		userName = string.Empty;
		userNameString = string.Empty;
		enteredPassword = false;
		passwordString = string.Empty;
		password = string.Empty;
		isPassword = false;
		twitterUrl = "@twitter.com/statuses/update.xml";
		enteredUsername = false;
		gameMode = "huns";
	}

	public virtual void Start()
	{
		backgroundBoxText = Manager.instance.PostYourScoreOnTwitterLabel();
	}

	public static string PasswordField(string password, string maskChar)
	{
		string text;
		// The mask is shown only on Repaint and MouseDown. On other events, such as key presses,
		// the field holds the real text, so edits apply to the password and not to the asterisks.
		if (Event.current.type == EventType.Repaint || Event.current.type == EventType.MouseDown)
		{
			text = string.Empty;
			for (int i = 0; i < password.Length; i++)
			{
				text += maskChar;
			}
		}
		else
		{
			text = password;
		}
		// Clearing GUI.changed first makes the check reflect only this field. If nothing changed,
		// the incoming password is returned and the drawn mask is discarded.
		GUI.changed = false;
		text = GUILayout.TextField(text, GUILayout.Width(100f));
		if (GUI.changed)
		{
			password = text;
		}
		return password;
	}

	public virtual IEnumerator TwitterPost(object username, object enteredPassword, object score, object mode)
	{
		WWWForm form = new WWWForm();
		string status;
		// Any mode other than "huns" gets the classic wording.
		if (RuntimeServices.EqualityOperator(mode, "huns"))
		{
			status = "My Open Fire Gold 'Stop The Huns' Score: " + score.ToString();
		}
		else
		{
			status = "My Open Fire Gold 'Classic' Score: " + score.ToString();
		}
		form.AddField("status", status);
		string url = "https://" + username.ToString() + ":" + enteredPassword + twitterUrl;
		print(form.data);
		hs_post = new WWW(url, form);
		// The coroutine pauses here until the request finishes; data and error are read only after
		// that.
		yield return hs_post;
		backgroundBoxText = RuntimeServices.GetProperty(hs_post, "data");
		print(RuntimeServices.GetProperty(hs_post, "data"));
		if (RuntimeServices.ToBool(RuntimeServices.GetProperty(hs_post, "error")))
		{
			print("There was an error posting the high score: " + RuntimeServices.GetProperty(hs_post, "error"));
			errors = true;
			errorText = "There was an error posting the high score: " + RuntimeServices.GetProperty(hs_post, "error");
		}
		else
		{
			string submittedLabel = Manager.instance.SubmittedScoreLabel();
		}
	}

	public virtual void PostClassic()
	{
		if (!Manager.instance.HasPostedTwitterClassicScore())
		{
		}
		gameMode = "classic";
	}

	public virtual void PostHuns()
	{
		if (!Manager.instance.HasPostedTwitterHunsScore())
		{
		}
		gameMode = "huns";
	}

	public virtual void OnGUI()
	{
		GUI.skin = theSkin;
		// The group clips drawing to a 100 by 100 area at (10,10), and the field inside is 100
		// wide.
		GUI.BeginGroup(new Rect(10f, 10f, 100f, 100f));
		passwordString = PasswordField(passwordString, "*");
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
