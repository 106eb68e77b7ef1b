// The scenes of the build, in build order, built in code as the Unity player would load them.
using UnityEngine;

public static class Scenes
{
	public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

	public static bool demo;

	public static bool widget;

	/// <summary>Registers every scene, resets the engine and loads build index 0.</summary>
	public static void Start()
	{
		Engine.AddScene("Splash", Splash);
		Engine.AddScene("Signature", Signature);
		Engine.AddScene("Menus", MenusScene.Build);
		Engine.AddScene("Game Scene", GameScenes.BuildHuns);
		Engine.AddScene("Classic Game Scene", GameScenes.BuildClassic);
		Engine.AddScene("Explosion Test", GameScenes.BuildExplosionTest);
		Engine.Reset();
		Engine.platform = platform;
		Engine.LoadNow(0);
	}

	/// <summary>A Manager for the scene's object, with the build's demo setting.</summary>
	public static Manager AddManager(GameObject go)
	{
		Manager manager = (Manager)go.AddComponent(typeof(Manager));
		manager.isDemo = demo;
		return manager;
	}

	static void Splash()
	{
		new GameObject("Splash").AddComponent(typeof(SplashScreenWait));
	}

	static void Signature()
	{
		new GameObject("Signature").AddComponent(typeof(Signature));
	}
}
