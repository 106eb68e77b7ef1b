/*
 * Walks the menus as a player would, from a fresh start through the language choice, and checks
 * which panel is up by looking for live objects of the menu types. ToMenus gives each test the
 * same starting point: the game is started on a chosen platform and runs 6 s until the Menus scene
 * shows the language panel, then a language is picked unless the caller passes null. Play.Click
 * waits after each click so that slides finish before Panels is read.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The Menus scene's menus, played from the start through the scene as the player builds it.</summary>
public class MenuTests
{
	/// <summary>
	/// The menu component types Panels looks for; a panel missing from this list never appears in
	/// its result.
	/// </summary>
	static readonly Type[] panels = { typeof(LanguageMenu), typeof(MainMenu), typeof(PlayMenu), typeof(HunsInstructions), typeof(ClassicInstructions), typeof(CreditsMenu), typeof(ScrollingCreditsMenu), typeof(SimpleCreditsMenu), typeof(BuyGame) };

	/// <summary>The menu panels on the Menus object: once a slide has finished, only the new one.</summary>
	static string Panels()
	{
		// Names are joined in this list's order, e.g. "MainMenu PlayMenu" while a slide between
		// those two is still running.
		return string.Join(" ", panels.Where(t => UnityEngine.Object.FindObjectOfType(t)).Select(t => t.Name));
	}

	static void ToMenus(RuntimePlatform platform = RuntimePlatform.WindowsPlayer, bool demo = false, string language = "English")
	{
		// No scene is named, so the start-up scenes run, and within 6 s they must reach Menus on
		// the language panel.
		Play.Start(platform, demo);
		Engine.Run(6f);
		Assert.Equal("Menus", Engine.CurrentScene);
		Assert.Equal("LanguageMenu", Panels());
		if (language != null)
			Play.Click(language, 1f);
	}

	[Fact]
	public void LanguageChoiceLeadsToMainMenuAndTheSwitchTurnsEveryLabel()
	{
		ToMenus(language: null);
		// The scene's furniture: the version, the background bar and the logo.
		Assert.True(Play.Shows("1.2") && Engine.screen.Exists(item => item.kind == "box") && Play.Shows("logo"));
		// The background bar draws with the very skin object the placeholder holds.
		Assert.Same(Play.Find<SkinPlaceHolder>().theSkin, Play.Find<GuiBackgroundBar>().theSkin);
		Assert.True(Play.Shows("English") && Play.Shows("Español"));
		Play.Click("Español", 1f);
		Assert.Equal("MainMenu", Panels());
		Assert.Equal("spanish", Manager.curLanguage);
		Assert.True(Play.Shows("¡Juega!") && Play.Shows("Mejores Puntos") && Play.Shows("Créditos") && Play.Shows("¡Salir!"));
		// Change Language switches from Spanish back to English, and that button then reads
		// Cambiar Idioma.
		Play.Click("Change Language", 0.1f);
		Assert.Equal("english", Manager.curLanguage);
		Assert.True(Play.Shows("Play!") && Play.Shows("High Scores") && Play.Shows("Credits") && Play.Shows("Cambiar Idioma") && Play.Shows("Quit"));

		// Coming back to the Menus scene, the language is kept and the main menu comes up at once.
		Engine.LoadNow("Menus");
		Engine.Run(0.04f);
		Assert.Equal("MainMenu", Panels());
		Assert.True(Play.Shows("Cambiar Idioma"));
	}

	[Fact]
	public void PlayMenuLeadsToEachInstructionsPanelWithoutTheLogoAndBack()
	{
		ToMenus();
		Play.Click("Play!", 1.5f);
		Assert.Equal("PlayMenu", Panels());
		Manager labels = Manager.instance;
		Assert.True(Play.Shows("Select A Game Mode") && Play.Shows("Game Modes: ") && Play.Shows(labels.HunsDescriptionLabel()) && Play.Shows(labels.ClassicDescriptionLabel()));
		// Each row holds the Play menu button, the instructions panel it opens and the weapons
		// text that panel must show.
		foreach ((string button, Type instructions, string description) in new[] { ("Stop The Huns!", typeof(HunsInstructions), labels.HunsWeaponsDescriptionLabel()), ("Open Fire Classic", typeof(ClassicInstructions), labels.ClassicWeaponsDescriptionLabel()) })
		{
			Play.Click(button, 1.5f);
			Assert.Equal(instructions.Name, Panels());
			Assert.True(Play.Shows(description));
			// The logo is hidden while instructions are up and comes back on the Play menu.
			Assert.False(Play.Shows("logo"));
			Play.Click("Back", 1.5f);
			Assert.Equal("PlayMenu", Panels());
			Assert.True(Play.Shows("logo"));
		}
		Play.Click("Back", 1.5f);
		Assert.Equal("MainMenu", Panels());
		Assert.DoesNotContain(Engine.log, line => line.StartsWith("Error"));
	}

	[Fact]
	public void InstructionsPlaySetsTheModeAndLoadsItsScene()
	{
		ToMenus();
		Play.Click("Play!", 1.5f);
		Play.Click("Stop The Huns!", 1.5f);
		Play.Click("Play!", 0f);
		Assert.Equal("huns", Manager.GameMode);
		Assert.Equal("Game Scene", Engine.CurrentScene);

		Engine.LoadNow("Menus");
		Engine.Run(0.04f);
		Play.Click("Play!", 1.5f);
		Play.Click("Open Fire Classic", 1.5f);
		Play.Click("Play!", 0f);
		Assert.Equal("classic", Manager.GameMode);
		Assert.Equal("Classic Game Scene", Engine.CurrentScene);
		// Past the first three LoadLevel lines, the log holds exactly these three loads, in this
		// order.
		Assert.Equal(new[] { "LoadLevel Game Scene", "LoadLevel Menus", "LoadLevel Classic Game Scene" }, Engine.log.Where(l => l.StartsWith("LoadLevel")).Skip(3));
	}

	[Fact]
	public void CreditsScrollOfferTheStorePageOnTheDashboardAndGoBack()
	{
		// On the OS X dashboard platform the credits offer the store button.
		ToMenus(RuntimePlatform.OSXDashboardPlayer);
		Play.Click("Credits", 1f);
		Assert.Equal("CreditsMenu", Panels());
		ScreenItem credits = Engine.screen.Single(item => item.text == Manager.instance.CreditsLabel());
		Engine.Run(1f);
		// A second later the credits text has a smaller y: it scrolls.
		Assert.True(Engine.screen.Single(item => item.text == Manager.instance.CreditsLabel()).y < credits.y);
		Play.Click("Buy the standalone version!", 0f);
		Assert.Contains("OpenURL http://games.example/openfiregold", Engine.log);
		Play.Click("Back", 1f);
		Assert.Equal("MainMenu", Panels());

		// The scrolling and the plain credits panels, put up by name, leave the same way.
		foreach (string panel in new[] { "ScrollingCreditsMenu", "SimpleCreditsMenu" })
		{
			// Setting CurrentMenu before reloading Menus puts that panel up directly.
			Manager.CurrentMenu = panel;
			Engine.LoadNow("Menus");
			Engine.Run(1f);
			Assert.Equal(panel, Panels());
			Play.Click("Back", 1f);
			Assert.Equal("MainMenu", Panels());
		}
	}

	[Fact]
	public void QuitQuitsOrInADemoOffersTheFullVersion()
	{
		ToMenus();
		// On a standalone full version Quit ends the application and logs no error.
		Play.Click("Quit", 0f);
		Assert.True(Engine.quit);
		Assert.Contains("Application.Quit", Engine.log);
		Assert.DoesNotContain(Engine.log, line => line.StartsWith("Error"));

		ToMenus(demo: true);
		// In a demo Quit opens BuyGame instead; its store button logs an OpenURL, and its own Quit
		// really quits.
		Play.Click("Quit", 1f);
		Assert.False(Engine.quit);
		Assert.Equal("BuyGame", Panels());
		Assert.True(Play.Shows(Manager.instance.WindowsBuyLabel()));
		Play.Click("Buy the standalone version!", 0f);
		Assert.Contains("OpenURL http://games.example/openfiregold", Engine.log);
		Play.Click("Quit", 0f);
		Assert.True(Engine.quit);

		// A web player can't quit itself, so the prompt offers no Quit there.
		ToMenus(RuntimePlatform.WindowsWebPlayer, demo: true);
		Play.Click("Quit", 1f);
		Assert.Equal("BuyGame", Panels());
		Assert.False(Play.Shows("Quit"));
	}

	[Fact]
	public void PiracyCheckOpensTheStudioPageOnAWebPlayerOrAnotherPageSource()
	{
		try
		{
			// Each row gives whether the check is on, the platform, the page source and whether
			// the studio page must open.
			foreach ((bool check, RuntimePlatform platform, string source, bool opens) in new[] {
				(false, RuntimePlatform.WindowsWebPlayer, "", false),
				(true, RuntimePlatform.WindowsPlayer, "", true),
				(true, RuntimePlatform.OSXWebPlayer, "widget.unity3d", true),
				(true, RuntimePlatform.WindowsPlayer, "widget.unity3d", false) })
			{
				Play.Start(platform, widget: check, scene: "Menus");
				// The source is set after Start and before the single frame that is run.
				Engine.srcValue = source;
				Engine.Frame();
				Assert.Equal(opens, Engine.log.Contains("OpenURL http://studio.example"));
			}
		}
		finally
		{
			// Clears the source for the tests that follow, even when an assert fails.
			Engine.srcValue = string.Empty;
		}
	}
}
