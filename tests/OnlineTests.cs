/*
 * Drives the menus that use the network against ScoreServer.Program, a local server whose request
 * log and received emails the assertions read. Each test instance starts at most one server, on a
 * port the system picks, and points WWW_SERVER at it before Play.Start, which leaves the variable
 * alone once it is set; Dispose restores the old value and stops the server. Menu then puts up the
 * requested menu by setting Manager state that Play.Start has just reset, and Served filters the
 * server log by page.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The online jobs, each from the Menus scene against the stand-in server on a loopback port.</summary>
public class OnlineTests : IDisposable
{
	/// <summary>
	/// Read when xUnit constructs the instance for a test, so Dispose can put back whatever was
	/// there before.
	/// </summary>
	readonly string oldServer = Environment.GetEnvironmentVariable("WWW_SERVER");
	ScoreServer.Program server;

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("WWW_SERVER", oldServer);
		server?.Dispose();
	}

	/// <summary>Starts the server and loads the Menus scene, which puts up that menu on its first frame.</summary>
	void Menu(string menu, string key = "", RuntimePlatform platform = RuntimePlatform.WindowsPlayer, bool demo = false)
	{
		// Started on the first call only; later calls in the same test reuse it, and with it the
		// first call's key.
		server = server ?? ScoreServer.Program.Start(0, key);
		Environment.SetEnvironmentVariable("WWW_SERVER", server.url);
		Play.Start(platform, demo, "Menus");
		// Set after Play.Start, which resets both; the Menus scene reads them on its first frame.
		Manager.CurrentMenu = menu;
		Manager.hasSelectedLanguage = true;
	}

	string[] Served(string page)
	{
		// The leading slash keeps "addscore.php" from matching "classicaddscore.php", and the
		// space makes the page name end there.
		return server.log.Where(l => l.Contains("/" + page + " ")).ToArray();
	}

	static void Type(int field, string text)
	{
		// Types into the numbered text field, then runs one frame so the menu takes the text.
		Input.Type(field, text);
		Engine.Frame();
	}

	[Fact]
	public void PostHighScorePostsBothScoresUnderTheTypedNameAndTheListsShowThem()
	{
		Menu("PostHighScore");
		Manager.highScore = 4242;
		Manager.classicHighScore = 1717;
		Engine.Run(1.5f);
		Assert.True(Play.Shows("Post Your Highscore") && Play.Shows("Type Your Name"));
		Assert.True(Play.Shows("Your Scores:\nStop The Huns!: 4242\nClassic: 1717"));

		// An empty name posts nothing.
		Play.Click("Post Your Score");
		Assert.Empty(Served("addscore.php"));

		Type(1, "Ann");
		// Input.Click plus single frames show both states: one frame has the upload text, the next
		// has the result, and the button is gone once the score is posted.
		Input.Click("Post Your Score");
		Engine.Frame();
		Assert.True(Play.Shows("Uploading Your High Score..."));
		Engine.Frame();
		Assert.True(Play.Shows("Submitted Your Highscore!"));
		Assert.True(Manager.postedHunsScore);
		Assert.False(Play.Shows("Post Your Score"));
		// A name with a space and an ampersand reaches the server whole.
		Type(1, "Ann & Bo");
		Play.Click("Post Your Classic Score");
		Assert.True(Manager.postedClassicScore);
		Assert.False(Play.Shows("Post Your Classic Score"));
		// Each page got one request, logged with the decoded name, the score and the version.
		Assert.Equal("GET /openfiregold/server-side-scripts/addscore.php -> 200 name=Ann score=4242 version=20081119", Served("addscore.php").Single());
		Assert.Contains("-> 200 name=Ann & Bo score=1717", Served("classicaddscore.php").Single());

		// Next leads on to the lists, and the next Menus scene opens on the main menu.
		Play.Click("Next", 1.5f);
		// Next removes the PostHighScore panel and sets CurrentMenu to MainMenu for the next Menus
		// scene, and the ranked list comes up.
		Assert.Null(Play.Find<PostHighScore>());
		Assert.Equal("MainMenu", Manager.CurrentMenu);
		Assert.True(Play.Shows("1. Ann 4242\n"));
		Play.Click("Show Classic Scores!");
		Assert.True(Play.Shows("1. Ann & Bo 1717\n") && Play.Shows("Show Huns! Scores!"));
		Play.Click("Show Huns! Scores!");
		Assert.True(Play.Shows("1. Ann 4242\n"));
		// The last two display.php requests ask for classic, then huns, matching the two clicks.
		Assert.Equal(new[] { "mode=classic", "mode=huns" }, Served("display.php").TakeLast(2).Select(l => l.Split(' ').Last()));
	}

	[Fact]
	public void AScoreWithABadHashIsRefusedAndTheErrorShown()
	{
		// A key known only to the server makes the game's hash fail, so the server answers 403,
		// the post flag stays false and the button remains.
		Menu("PostHighScore", key: "server-only");
		Manager.highScore = 4242;
		Engine.Run(1.5f);
		Type(1, "Ann");
		Play.Click("Post Your Score");
		Assert.True(Play.Shows("There was an error posting the high score: 403 Forbidden"));
		Assert.False(Manager.postedHunsScore);
		Assert.True(Play.Shows("Post Your Score"));
		Assert.Contains("-> 403", Served("addscore.php").Single());
	}

	[Fact]
	public void ExclusiveScoresAreOfferedOnlyOnAStandaloneFullVersion()
	{
		Menu("HighScores");
		Engine.Run(1.5f);
		// Exclusive scores replace HighScores with ExclusiveScores and ask display-exclusive.php
		// for huns; Show standard scores switches back.
		Play.Click("Show exclusive scores", 1.5f);
		Assert.NotNull(Play.Find<ExclusiveScores>());
		Assert.Null(Play.Find<HighScores>());
		Assert.Contains("mode=huns", Served("display-exclusive.php").Single());
		Play.Click("Show standard scores", 1.5f);
		Assert.Null(Play.Find<ExclusiveScores>());
		Assert.True(Play.Shows("Show exclusive scores"));

		// A demo or a web player shows Post Your Score and no exclusive button; the server from
		// the first call is reused.
		Menu("HighScores", demo: true);
		Engine.Run(1.5f);
		Assert.True(Play.Shows("Post Your Score") && !Play.Shows("Show exclusive scores"));
		Menu("HighScores", platform: RuntimePlatform.WindowsWebPlayer);
		Engine.Run(1.5f);
		Assert.True(Play.Shows("Post Your Score") && !Play.Shows("Show exclusive scores"));
	}

	[Fact]
	public void TwitterPostShowsTheRefusalThenPostsWithTheMaskedPassword()
	{
		Menu("TwitterPost");
		Manager.highScore = 4242;
		Engine.Run(1.5f);
		Type(1, "ann");
		// With no password typed, the server refuses with 401 and the menu shows that.
		Play.Click("Post Your Score");
		Assert.True(Play.Shows("There was an error posting the high score: 401 Unauthorized"));
		Assert.Contains("-> 401", Served("update.xml").Single());

		Type(2, "secret");
		// The password field shows one asterisk per character typed, six for this one.
		Assert.True(Play.Shows("******") && !Play.Shows("secret"));
		Play.Click("Post Your Score");
		Assert.True(Play.Shows("Score Posted On Twitter!"));
		// The second post succeeds, and its status carries the mode name and the high score.
		Assert.EndsWith("-> 200 user=ann status=My Open Fire Gold 'Stop The Huns' Score: 4242", Served("update.xml").Last());
	}

	[Fact]
	public void FriendRecommendSendsOnlyWithTwoAddressesAndAName()
	{
		Menu("FriendRecommend");
		Engine.Run(1.5f);
		Type(1, "Ann");
		Type(2, "ann@mail.example");
		Type(3, "bob-at-mail");
		// With a malformed third address nothing is sent.
		Play.Click("Share Open Fire Gold");
		Assert.Empty(server.emails);

		Type(3, "bob@mail.example");
		Play.Click("Share Open Fire Gold", 1.5f);
		var sent = server.emails.Single();
		// The mail carries the recipient, sender, name and current language; its hash is
		// HighScores.Md5Sum over recipient, sender, name and the key string joined in that order,
		// and afterwards the HighScores panel is up.
		Assert.Equal(new[] { "bob@mail.example", "ann@mail.example", "Ann", "english" }, new[] { sent["toEmail"], sent["fromEmail"], sent["name"], sent["language"] });
		Assert.Equal(HighScores.Md5Sum("bob@mail.exampleann@mail.exampleAnnYOUR_SECRET_KEY"), sent["hash"]);
		Assert.NotNull(Play.Find<HighScores>());
	}

	[Fact]
	public void TheGameIdIsMadeOnceAndPostedAgainOnTheNextRun()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid() + ".prefs");
		try
		{
			// Two runs on one PlayerPrefs file, the second with another seed, so a new ID would differ.
			for (int run = 1; run <= 2; run++)
			{
				Menu("MainMenu");
				// Set after Menu because Play.Start gives each start a fresh prefs file; both runs
				// share this one.
				Engine.prefsFile = prefs;
				UnityEngine.Random.seed = run;
				Engine.Run(0.1f);
			}
		}
		finally
		{
			File.Delete(prefs);
		}
		// Both runs posted the same line, so the second run reused the stored ID: 32 letters or
		// digits, on the standalone platform.
		string[] posted = Served("tracker.php");
		Assert.Equal(2, posted.Length);
		Assert.Equal(posted[0], posted[1]);
		Assert.Matches("platform=winStandalone gameID=[0-9A-Za-z]{32} version=1.2$", posted[0]);
	}

	[Fact]
	public void MenuMusicPlaysOnceStreamedAndTheGameTracksFollowASecondLaterForTheRounds()
	{
		Menu("MainMenu");
		AudioSource music = Manager.instance.audio;
		// The first frame leaves the menu music silent; by the second it is playing and looping.
		Engine.Frame();
		Assert.False(music.isPlaying);
		Engine.Frame();
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("open-fire-gold-menu-loop", music.clip.name);
		Assert.Empty(Served("open-fire-gold-classic-song.ogg"));
		// Within the next second each game track is requested from the server once.
		Engine.Run(1f);
		Assert.Single(Served("open-fire-gold-classic-song.ogg"));
		Assert.Single(Served("open-fire-gold-huns-song-loop.ogg"));

		// The classic round plays the streamed classic track through its own Manager.
		Engine.LoadNow("Classic Game Scene");
		// On the classic scene its own Manager plays the downloaded classic song.
		Engine.Frame();
		Assert.True(Manager.instance.audio.isPlaying);
		Assert.Equal("open-fire-gold-classic-song", Manager.instance.audio.clip.name);
		// The Huns round's player keeps its own song looping.
		Engine.LoadNow("Game Scene");
		Engine.Frame();
		AudioSource huns = Play.Find<HunsMusicPlayer>().audio;
		// A stopped Huns player is playing again a frame later, still looping.
		huns.Stop();
		Engine.Frame();
		Assert.True(huns.isPlaying && huns.loop);
	}
}
