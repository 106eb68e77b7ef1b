/*
 * Runs the classic-mode countdown, its HUD and its end condition, all gated on Counter's
 * classicMode flag. Update takes one off timeLeft each time waitTime seconds pass and marks
 * gameOver at zero. A few seconds later it clears the classic score and loads the Menus scene.
 * OnGUI draws a top bar with time, mines, Counter's score and the pause hint, and uses a wider
 * group when the language is Spanish.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ClassicCounter : MonoBehaviour
{
	public int mines;

	public bool gameOver;

	public int timeLeft;

	private int waitTime;

	private float m_TimeStamp;

	private object counter;

	public GUISkin theSkin;

	public ClassicCounter()
	{
		mines = 10;
		gameOver = false;
		timeLeft = 110;
		waitTime = 1;
		m_TimeStamp = Time.time;
	}

	public virtual void RemoveMine()
	{
		// checked makes an underflow past int.MinValue throw instead of wrapping; mines is not
		// floored at zero.
		mines = checked(mines - 1);
	}

	public virtual void Start()
	{
		counter = FindObjectOfType(typeof(Counter));
	}

	public virtual void OnGUI()
	{
		GUI.skin = theSkin;
		Manager instance = Manager.instance;
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(counter, "classicMode"), true))
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, 70f), string.Empty);
			if (instance.GetLanguage() == "spanish")
			{
				GUI.BeginGroup(new Rect(20f, 7f, 445f, 45f));
				GUILayout.BeginHorizontal(GUILayout.MaxWidth(440f), GUILayout.ExpandWidth(expand: true));
			}
			else
			{
				GUI.BeginGroup(new Rect(20f, 7f, 380f, 45f));
				GUILayout.BeginHorizontal(GUILayout.MaxWidth(370f), GUILayout.ExpandWidth(expand: true));
			}
			if (timeLeft > 0)
			{
				GUILayout.Label(instance.NumTimeLeftLabel() + timeLeft.ToString());
			}
			else
			{
				// timeLeft keeps falling below zero after the deadline, so the label shows 0
				// instead.
				GUILayout.Label(instance.NumTimeLeftLabel() + "0");
			}
			GUILayout.Label(instance.NumMinesLabel() + mines.ToString());
			GUILayout.Label(instance.NumScoreLabel() + RuntimeServices.GetProperty(counter, "score").ToString());
			GUILayout.Label(instance.PauseLabel());
			GUILayout.EndHorizontal();
			GUI.EndGroup();
		}
	}

	public virtual void Update()
	{
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(counter, "classicMode"), true))
		{
			if (!(Time.time - m_TimeStamp < waitTime))
			{
				m_TimeStamp = Time.time;
				timeLeft = checked(timeLeft - 1);
			}
			if (!(timeLeft > 0))
			{
				gameOver = true;
			}
			// Counting on past zero gives a grace period: the menu loads when timeLeft reaches -5,
			// about five seconds after gameOver is set.
			if (gameOver && !(timeLeft > -5))
			{
				Manager.instance.ClearClassicScore();
				Manager.instance.GoToPostHighScores();
				Application.LoadLevel("Menus");
			}
		}
	}

	public virtual void Main()
	{
	}
}
