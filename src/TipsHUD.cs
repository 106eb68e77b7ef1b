/*
 * Shows game tips in a full-width bar that rises from below the screen, holds the oldest queued
 * message, then drops back and moves on to the next one. Start finds Counter, ClassicCounter and
 * Manager by type and queues two opening tips, fetched from Manager by method name. Each Update
 * raises or lowers the bar depending on whether messageTime has passed since m_TimeStamp. In huns
 * mode, Update also queues one-time tips for the boss tank and for wave 3. OnGUI only draws the
 * bar at yPos and the first queued message.
 */
using System.Reflection;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class TipsHUD : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin TheSkin;

	public float messageTime = 10f;

	public float scrollTime = 0.7f;

	private float lastTime = 0f;

	/// <summary>
	/// Restarted whenever a message is removed, so the next message's messageTime counts from the
	/// moment the bar is fully lowered.
	/// </summary>
	private float m_TimeStamp = UnityEngine.Time.time;

	private UnityScript.Lang.Array messages = new UnityScript.Lang.Array();

	public float tipsHeight = 75f;

	private int boxWidth = 95;

	/// <summary>
	/// Top of the bar in screen pixels; a value of Screen.height hides the bar just below the
	/// bottom edge.
	/// </summary>
	private int yPos = UnityEngine.Screen.height;

	private string curMessage = "Left-click to fire a rocket!";

	private bool hasMessage = false;

	private bool firstTimeBossTank = true;

	private object counter;

	private object classicCounter;

	private bool retracted = false;

	private bool firstTimeWave3 = true;

	private object Language;

	public virtual void Start()
	{
		counter = UnityEngine.Object.FindObjectOfType(typeof(Counter));
		classicCounter = UnityEngine.Object.FindObjectOfType(typeof(ClassicCounter));
		Language = UnityEngine.Object.FindObjectOfType(typeof(Manager));
		AddMessage(((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.Invoke(Language, "ReadyOpenFire", new object[]{}), typeof(string)))));
		AddMessage(((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.Invoke(Language, "RocketInstructions", new object[]{}), typeof(string)))));
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(Language, "GameMode"), "classic"))
		{
		}
	}

	public virtual void Update()
	{
		float currentTime = UnityEngine.Time.time;
		// messageTime covers both the rise and the hold, so the retract starts messageTime seconds
		// after m_TimeStamp, however long the rise took.
		if (!(currentTime - m_TimeStamp < messageTime))
		{
			RetractMessage();
		}
		else
		{
			DisplayMessage();
		}
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(Language, "GameMode"), "huns"))
		{
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetProperty(counter, "bossTank")) && firstTimeBossTank)
			{
				AddMessage(((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.Invoke(Language, "BossTankInstructions", new object[]{}), typeof(string)))));
				firstTimeBossTank = false;
				AddMessage(((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.Invoke(Language, "NextBossTankInstructions", new object[]{}), typeof(string)))));
			}
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(counter, "wave"), 3) && firstTimeWave3)
			{
				AddMessage(((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.Invoke(Language, "CanUseMinesInstructions", new object[]{}), typeof(string)))));
				firstTimeWave3 = false;
			}
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetProperty(counter, "gameOver")))
			{
				AddMessage(Boo.Lang.Runtime.RuntimeServices.Invoke(Language, "HunsGameOverLabel", new object[]{}).ToString());
			}
		}
		else if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetProperty(classicCounter, "gameOver")))
		{
			AddMessage(Boo.Lang.Runtime.RuntimeServices.Invoke(Language, "ClassicGameOverLabel", new object[]{}).ToString());
		}
	}

	public virtual void DisplayMessage()
	{
		// Rises 2 pixels per Update toward Screen.height - (tipsHeight + 20). With a height of 768
		// and tipsHeight of 75 the target is 673, and the bar stops at 672 after 48 steps.
		if (messages.length != 0 && yPos > UnityEngine.Screen.height - (tipsHeight + 20))
		{
			checked{yPos -= 2;}
		}
	}

	public virtual void RetractMessage()
	{
		// The first message is removed only after the bar has dropped back to Screen.height, so
		// the shown text changes only at the bottom edge.
		if (yPos < UnityEngine.Screen.height)
		{
			checked{yPos += 2;}
		}
		else if (messages.length != 0)
		{
			RemoveFirstMessage();
		}
	}

	public virtual void AddMessage(string t)
	{
		// A tip that comes to an empty queue gets its full messageTime from now.
		if (messages.length == 0)
		{
			m_TimeStamp = UnityEngine.Time.time;
		}
		messages.Add(t);
	}

	public virtual void RemoveFirstMessage()
	{
		// The oldest tip, at index 0, is the one being drawn: the queue is first in, first out.
		messages.RemoveAt(0);
		m_TimeStamp = UnityEngine.Time.time;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = TheSkin;
		UnityEngine.GUI.Box(new UnityEngine.Rect(0, yPos, UnityEngine.Screen.width, tipsHeight), string.Empty);
		if (messages.length != 0)
		{
			// GUI.Label is invoked by name with messages[0], the oldest queued tip, placed 5
			// pixels above the top of the bar and Screen.width - tipsHeight pixels wide.
			UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Label", new object[]{new UnityEngine.Rect(20, checked(yPos - 5), UnityEngine.Screen.width - tipsHeight, 45), messages[0]}, typeof(UnityEngine.MonoBehaviour));
		}
	}

	public virtual void Main()
	{}
}
