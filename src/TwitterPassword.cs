/*
 * Shows a masked password field at a fixed screen rectangle and keeps the typed plain text in
 * Password across GUI passes.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TwitterPassword : MonoBehaviour
{
	private string Password;

	public TwitterPassword()
	{
		Password = string.Empty;
	}

	public static string PasswordField(string password, string maskChar)
	{
		string text;
		// Masking and change detection follow the same event rules as TwitterOrig.PasswordField:
		// asterisks on Repaint and MouseDown, real text otherwise.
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
		GUI.changed = false;
		// The explicit Rect places the field at (85,45), 150 by 20, in screen coordinates.
		text = GUI.TextField(new Rect(85f, 45f, 150f, 20f), text);
		if (GUI.changed)
		{
			password = text;
		}
		return password;
	}

	public virtual void OnGUI()
	{
		Password = PasswordField(Password, "*");
	}

	public virtual void Main()
	{
	}
}
