// Stand-in for the engine's enumerations that the scripts name.
namespace UnityEngine
{
	public enum KeyCode
	{
		None,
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
		WindowsEditor,
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver,
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleAndCrop,
		ScaleToFit,
	}

	public enum Space
	{
		World,
		Self,
	}

	public enum ForceMode
	{
		Force,
		Acceleration,
		Impulse,
		VelocityChange,
	}

	[System.Flags]
	public enum CollisionFlags
	{
		None = 0,
		Sides = 1,
		Above = 2,
		Below = 4,
		CollidedSides = 1,
		CollidedAbove = 2,
		CollidedBelow = 4,
	}

	public enum EventType
	{
		MouseDown,
		MouseUp,
		KeyDown,
		KeyUp,
		Repaint,
		Layout,
	}
}
