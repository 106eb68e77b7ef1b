/*
 * Resets the game's static state and starts it as a fresh launch would, so each test begins alike
 * however the one before it ended. The other helpers read the screen and click through Engine and
 * Input.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Starts the game as the player does, with the game's static state as on a fresh start.</summary>
static class Play
{
	public static void Start(RuntimePlatform platform = RuntimePlatform.WindowsPlayer, bool demo = false, string scene = null, bool widget = false)
	{
		// Statics outlive scene loads and tests, so every Manager and Counter field that rounds
		// and menus set is put back here before any scene starts.
		Manager.instance = null;
		Manager.highScore = Manager.classicHighScore = 0;
		Manager.curLanguage = "english";
		Manager.postedHunsScore = Manager.postedClassicScore = false;
		Manager.twitterPostedHunsScore = Manager.twitterPostedClassicScore = false;
		Manager.GameMode = string.Empty;
		Manager.CurrentMenu = "LanguageMenu";
		Manager.hasSelectedLanguage = Manager.gamePaused = false;
		Manager.menuMusicClip = Manager.classicMusicClip = Manager.hunsMusicClip = null;
		Manager.menuMusicDownload = Manager.classicMusicDownload = Manager.hunsMusicDownload = null;
		Manager.hasDLMenuMusic = Manager.hasDLClassicMusic = Manager.hasDLHunsMusic = false;
		Counter.kills = Counter.vehiclesSlippedBy = Counter.waveKills = 0;
		// No address of the game's leaves this machine: without a test's own server, requests are refused here.
		if (Environment.GetEnvironmentVariable("WWW_SERVER") == null)
			Environment.SetEnvironmentVariable("WWW_SERVER", "http://127.0.0.1:9");
		Engine.output = null;
		// A new temporary prefs file for each start, so no saved setting carries over from an
		// earlier test.
		Engine.prefsFile = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid() + ".prefs");
		Scenes.platform = platform;
		Scenes.demo = demo;
		Scenes.widget = widget;
		// Scenes.Start runs with the platform flags set above; a named scene is then loaded over
		// whatever it started.
		Scenes.Start();
		if (scene != null)
			Engine.LoadNow(scene);
	}

	public static bool Shows(string text)
	{
		return Engine.screen.Any(item => item.text == text);
	}

	public static void Click(string text, float thenWait = 0.5f)
	{
		// One frame lets the GUI handle the click, then thenWait seconds pass, 0.5 by default.
		Input.Click(text);
		Engine.Frame();
		Engine.Run(thenWait);
	}

	public static T Find<T>() where T : UnityEngine.Object
	{
		// Null when no live object of T exists.
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}
}
