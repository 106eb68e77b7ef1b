// Stand-in for the engine's enumerations that the scripts name.
namespace UnityEngine
{
	/// <summary>
	/// Members are numbered from 0, unlike Unity's KeyCode, where Space is 32.
	/// </summary>
	public enum KeyCode
	{
		Space,
		Escape,
		P,
		W,
		S,
		UpArrow,
		DownArrow,
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		WindowsPlayer,
		OSXWebPlayer,
		OSXDashboardPlayer,
		WindowsWebPlayer,
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver,
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleToFit,
	}

	public enum Space
	{
		Self,
	}

	public enum ForceMode
	{
		Force,
		Acceleration,
		Impulse,
	}

	[System.Flags]
	public enum CollisionFlags
	{
		None = 0,
		Sides = 1,
		Above = 2,
		Below = 4,
		CollidedBelow = 4,
	}

	public enum EventType
	{
		MouseDown,
		MouseUp,
		KeyDown,
		Repaint,
	}
}
