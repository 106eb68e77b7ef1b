// The Menus scene (build index 2).
using UnityEngine;

public static class MenusScene
{
	public static void Build()
	{
	}
}
