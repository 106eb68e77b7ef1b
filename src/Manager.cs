/*
 * Holds game-wide state in static fields (language, game mode, current menu, pause, last scores,
 * posted flags and downloaded music), so it persists across scene loads. Main finds the Manager in
 * the scene and publishes it as instance. Counter uses instance to fetch HUD text and to record
 * scores. Each music track has a download method, guarded by a static flag so the track is fetched
 * once, and a play method that waits until enough of it has arrived. Most methods return display
 * text: English when curLanguage is exactly "english", Spanish for any other value.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class Manager : MonoBehaviour
{
	/// <summary>
	/// Set by Main and cleared in OnApplicationQuit. Counter reads it on every GUI call, so a
	/// Manager has to be present in the scene.
	/// </summary>
	public static Manager instance;

	/// <summary>
	/// Holds the last score passed to AddOFGHighScore. It is overwritten rather than compared, so
	/// it is the latest value, not a maximum.
	/// </summary>
	public static int highScore = 0;

	public static int classicHighScore = 0;

	/// <summary>
	/// Only the exact string "english" selects English text. Any other value, "spanish" included,
	/// selects the Spanish branch.
	/// </summary>
	public static string curLanguage = "english";

	/// <summary>
	/// The posted flags are set by the Posted methods and reset by the Clear methods. Counter
	/// clears postedHunsScore when a lost game hands over to the menu.
	/// </summary>
	public static bool postedHunsScore = false;

	public static bool postedClassicScore = false;

	public static bool twitterPostedClassicScore = false;

	public static bool twitterPostedHunsScore = false;

	/// <summary>
	/// Empty until SetHunsGameMode or SetClassicGameMode stores "huns" or "classic".
	/// </summary>
	public static string GameMode = string.Empty;

	/// <summary>
	/// Names the menu screen as a plain string. It starts at LanguageMenu and is overwritten by
	/// GoToPostHighScores and GoToMainMenu.
	/// </summary>
	public static string CurrentMenu = "LanguageMenu";

	/// <summary>
	/// Becomes true when either language setter runs; nothing in this class sets it back to false.
	/// </summary>
	public static bool hasSelectedLanguage = false;

	public static bool gamePaused = false;

	public string menuMusicUrl = "http://beta.devhouse.example/unity-web-player-files/open-fire-gold/open-fire-gold-menu-loop.ogg";

	public static AudioClip menuMusicClip;

	/// <summary>
	/// The pending request is kept so PlayMenuMusic can read how far the download has progressed.
	/// </summary>
	public static WWW menuMusicDownload;

	public static bool canPlayMenuMusic = false;

	public static bool hasDLMenuMusic = false;

	public string classicMusicUrl = "http://beta.devhouse.example/unity-web-player-files/open-fire-gold/open-fire-gold-classic-song.ogg";

	public static AudioClip classicMusicClip;

	public static WWW classicMusicDownload;

	public static bool canPlayClassicMusic = false;

	public static bool hasDLClassicMusic = false;

	public string hunsMusicUrl = "http://beta.devhouse.example/unity-web-player-files/open-fire-gold/open-fire-gold-huns-song-loop.ogg";

	public static AudioClip hunsMusicClip;

	public static WWW hunsMusicDownload;

	public static bool canPlayHunsMusic = false;

	public static bool hasDLHunsMusic = false;

	public bool isDemo = false;

	public static string softwareVersion = "1.2";

	public static string trackerURL = "http://games.devhouse.example/openfiregold/server-side-scripts/tracker.php?";

	/// <summary>
	/// The clip is taken from the request at once, before its data has arrived, and
	/// DontDestroyOnLoad keeps it through scene changes. The flag limits this to one request per
	/// run, even across scenes.
	/// </summary>
	public virtual void DownloadMenuMusic()
	{
		if (!hasDLMenuMusic)
		{
			menuMusicDownload = new WWW(menuMusicUrl);
			menuMusicClip = menuMusicDownload.audioClip;
			UnityEngine.Object.DontDestroyOnLoad(menuMusicClip);
			hasDLMenuMusic = true;
		}
	}

	public virtual void PlayMenuMusic()
	{
		// The clip check also guards the progress read, because the clip is non-null only after
		// DownloadMenuMusic has created the request. Playback waits for 15% of the download.
		// Because it requires that nothing is playing, repeated calls never restart the track.
		if (!audio.isPlaying && menuMusicClip != null && !(menuMusicDownload.progress < 0.15f))
		{
			audio.clip = menuMusicClip;
			audio.Play();
			audio.loop = true;
		}
	}

	/// <summary>
	/// Stops whatever clip the AudioSource holds, not only the menu track.
	/// </summary>
	public virtual void StopMenuMusic()
	{
		audio.Stop();
	}

	/// <summary>
	/// Uses the same once-per-run request and scene-surviving clip as the menu track.
	/// </summary>
	public virtual void DownloadClassicMusic()
	{
		if (!hasDLClassicMusic)
		{
			classicMusicDownload = new WWW(classicMusicUrl);
			classicMusicClip = classicMusicDownload.audioClip;
			UnityEngine.Object.DontDestroyOnLoad(classicMusicClip);
			hasDLClassicMusic = true;
		}
	}

	/// <summary>
	/// Returns a value from 0 to 1. DownloadClassicMusic has to run first, since
	/// classicMusicDownload is assigned only there.
	/// </summary>
	public virtual float ClassicProgress()
	{
		return classicMusicDownload.progress;
	}

	/// <summary>
	/// Needs only 10% of the track, a lower threshold than the menu track's 15%. Any track already
	/// playing blocks this one.
	/// </summary>
	public virtual void PlayClassicMusic()
	{
		if (!audio.isPlaying && classicMusicClip != null && !(classicMusicDownload.progress < 0.1f))
		{
			audio.clip = classicMusicClip;
			audio.Play();
			audio.loop = true;
		}
	}

	public virtual void DownloadHunsMusic()
	{
		if (!hasDLHunsMusic)
		{
			hunsMusicDownload = new WWW(hunsMusicUrl);
			hunsMusicClip = hunsMusicDownload.audioClip;
			UnityEngine.Object.DontDestroyOnLoad(hunsMusicClip);
			hasDLHunsMusic = true;
		}
	}

	/// <summary>
	/// Because a playing track blocks this call, switching from menu music requires StopMenuMusic
	/// first.
	/// </summary>
	public virtual void PlayHunsMusic()
	{
		if (!audio.isPlaying && hunsMusicClip != null && !(hunsMusicDownload.progress < 0.1f))
		{
			audio.clip = hunsMusicClip;
			audio.Play();
			audio.loop = true;
		}
	}

	/// <summary>
	/// Counter calls this right before loading the Menus scene once a lost game's countdown ends.
	/// </summary>
	public virtual void GoToPostHighScores()
	{
		CurrentMenu = "PostHighScore";
	}

	public virtual void GoToMainMenu()
	{
		CurrentMenu = "MainMenu";
	}

	public virtual void SetHunsGameMode()
	{
		GameMode = "huns";
	}

	public virtual void SetClassicGameMode()
	{
		GameMode = "classic";
	}

	/// <summary>
	/// The posted flags each have a getter, a setter and a clearer; the Twitter flags below follow
	/// the same pattern.
	/// </summary>
	public virtual bool HasPostedHunsScore()
	{
		return postedHunsScore;
	}

	public virtual bool HasPostedClassicScore()
	{
		return postedClassicScore;
	}

	public virtual void PostedHunsScore()
	{
		postedHunsScore = true;
	}

	public virtual void PostedClassicScore()
	{
		postedClassicScore = true;
	}

	/// <summary>
	/// Counter calls this as a lost game returns to the menu, so HasPostedHunsScore reads false for
	/// the new score.
	/// </summary>
	public virtual void ClearHunsScore()
	{
		postedHunsScore = false;
	}

	public virtual void ClearClassicScore()
	{
		postedClassicScore = false;
	}

	public virtual bool HasPostedTwitterHunsScore()
	{
		return twitterPostedHunsScore;
	}

	public virtual bool HasPostedTwitterClassicScore()
	{
		return twitterPostedClassicScore;
	}

	public virtual void PostedTwitterHunsScore()
	{
		twitterPostedHunsScore = true;
	}

	public virtual void PostedTwitterClassicScore()
	{
		twitterPostedClassicScore = true;
	}

	public virtual void ClearTwitterHunsScore()
	{
		twitterPostedHunsScore = false;
	}

	public virtual void ClearTwitterClassicScore()
	{
		twitterPostedClassicScore = false;
	}

	/// <summary>
	/// Counter calls this on every GUI pass of a finished game when the player did not cheat. The
	/// stored value therefore ends as that game's final score.
	/// </summary>
	public virtual void AddOFGHighScore(int score)
	{
		highScore = score;
	}

	/// <summary>
	/// Counter calls this on every GUI pass of a classic game without cheats, so the value follows
	/// the score live during play.
	/// </summary>
	public virtual void AddClassicHighScore(int classicScore)
	{
		classicHighScore = classicScore;
	}

	/// <summary>
	/// Returns the most recently recorded score, which may be lower than an earlier one.
	/// </summary>
	public virtual int GetOFGHighScore()
	{
		return highScore;
	}

	public virtual int GetClassicHighScore()
	{
		return classicHighScore;
	}

	/// <summary>
	/// Clearing the static reference on quit keeps it from pointing at a destroyed component.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		instance = null;
	}

	public virtual string GetLanguage()
	{
		return curLanguage;
	}

	/// <summary>
	/// Both language setters also record that a choice has been made; without either, curLanguage
	/// stays "english".
	/// </summary>
	public virtual void SetSpanish()
	{
		curLanguage = "spanish";
		hasSelectedLanguage = true;
	}

	public virtual void SetEnglish()
	{
		curLanguage = "english";
		hasSelectedLanguage = true;
	}

	public virtual string RecommendButton()
	{
		if (curLanguage == "english")
		{
			return "Share Open Fire Gold";
		}
		else
		{
			return "Compartir Open Fire Gold";
		}
	}

	public virtual string ExclusiveScoresButton()
	{
		if (curLanguage == "english")
		{
			return "Show exclusive scores";
		}
		else
		{
			return "Muestra puntos exclusivos";
		}
	}

	public virtual string StandardScoresButton()
	{
		if (curLanguage == "english")
		{
			return "Show standard scores";
		}
		else
		{
			return "Muestra puntos normales";
		}
	}

	public virtual string BackButton()
	{
		if (curLanguage == "english")
		{
			return "Back";
		}
		else
		{
			return "Atrás";
		}
	}

	public virtual string NextButton()
	{
		if (curLanguage == "english")
		{
			return "Next";
		}
		else
		{
			return "Adelante";
		}
	}

	public virtual string PlayButton()
	{
		if (curLanguage == "english")
		{
			return "Play!";
		}
		else
		{
			return "¡Juega!";
		}
	}

	public virtual string QuitButton()
	{
		if (curLanguage == "english")
		{
			return "Quit";
		}
		else
		{
			return "¡Salir!";
		}
	}

	public virtual string BuyButton()
	{
		if (curLanguage == "english")
		{
			return "Buy the standalone version!";
		}
		else
		{
			return "¡Compra el versión instalable!";
		}
	}

	public virtual string HighScoreButton()
	{
		if (curLanguage == "english")
		{
			return "High Scores";
		}
		else
		{
			return "Mejores Puntos";
		}
	}

	public virtual string HowToPlayButton()
	{
		if (curLanguage == "english")
		{
			return "How To Play";
		}
		else
		{
			return "Como Jugar";
		}
	}

	public virtual string OptionsButton()
	{
		if (curLanguage == "english")
		{
			return "Options";
		}
		else
		{
			return "Opciónes";
		}
	}

	public virtual string PlayClassicButton()
	{
		if (curLanguage == "english")
		{
			return "Open Fire Classic";
		}
		else
		{
			return "Open Fire Clásico";
		}
	}

	public virtual string PlayHunsButton()
	{
		if (curLanguage == "english")
		{
			return "Stop The Huns!";
		}
		else
		{
			return "¡Deten Los Hunos!";
		}
	}

	public virtual string PostClassicScoreButton()
	{
		if (curLanguage == "english")
		{
			return "Post Your Classic Score";
		}
		else
		{
			return "Agrega Tus Puntos Clásicos";
		}
	}

	public virtual string PostHunsScoreButton()
	{
		if (curLanguage == "english")
		{
			return "Post Your Score";
		}
		else
		{
			return "Agrega Tus Puntos";
		}
	}

	public virtual string ShowHunsScores()
	{
		if (curLanguage == "english")
		{
			return "Show Huns! Scores!";
		}
		else
		{
			return "¡Muestra Puntos Normales!";
		}
	}

	public virtual string ShowClassicScores()
	{
		if (curLanguage == "english")
		{
			return "Show Classic Scores!";
		}
		else
		{
			return "¡Muestra Puntos Clásicos!";
		}
	}

	public virtual string SetGraphicsButton()
	{
		if (curLanguage == "english")
		{
			return "Graphics";
		}
		else
		{
			return "Gráphicos";
		}
	}

	/// <summary>
	/// The increase flag picks between raise and lower wording within each language.
	/// </summary>
	public virtual string QualityControlButton(bool increase)
	{
		if (curLanguage == "english")
		{
			if (increase)
			{
				return "Increase";
			}
			else
			{
				return "Decrease";
			}
		}
		else if (increase)
		{
			return "Mejorar";
		}
		else
		{
			return "Reducir";
		}
	}

	public virtual string SetVolumeButton()
	{
		if (curLanguage == "english")
		{
			return "Volume";
		}
		else
		{
			return "Volumen";
		}
	}

	public virtual string ContinueGameButton()
	{
		if (curLanguage == "english")
		{
			return "Continue Game";
		}
		else
		{
			return "Continuar";
		}
	}

	public virtual string ReturnToMenuButton()
	{
		if (curLanguage == "english")
		{
			return "Return To Menu";
		}
		else
		{
			return "Menu Principal";
		}
	}

	public virtual string CreditsButton()
	{
		if (curLanguage == "english")
		{
			return "Credits";
		}
		else
		{
			return "Créditos";
		}
	}

	/// <summary>
	/// This label is inverted compared with the others: it shows the prompt in the language the
	/// player would switch to.
	/// </summary>
	public virtual string ChangeLanguageButton()
	{
		if (curLanguage == "english")
		{
			return "Cambiar Idioma";
		}
		else
		{
			return "Change Language";
		}
	}

	public virtual string WindowsBuyLabel()
	{
		if (curLanguage == "english")
		{
			return "Liked the game? Buy the full version to gain access to an exclusive highscore list and Twitter posts without download links! (And support indy game developers!)";
		}
		else
		{
			return "¿Te gustó el juego? ¡Compra la versión completa para ganar accesso a una lista exclusivo de mejores puntos (¡y ademas ayudar a los creadores de juegos independientes!)";
		}
	}

	public virtual string BuyLabel()
	{
		if (curLanguage == "english")
		{
			return "Liked the widget? Buy the standalone version to gain access to an exclusive highscore list and Twitter posts without download links! (And to support indy game developers!)";
		}
		else
		{
			return "¿Te gustó el widget? ¡Compra el versión instalable para ganar accesso a una lista exclusivo de mejores puntos (¡y ademas ayudar a los creadores de juegos independientes!)";
		}
	}

	/// <summary>
	/// The entries are separated by doubled line breaks, so each credit sits on its own paragraph.
	/// </summary>
	public virtual string CreditsLabel()
	{
		if (curLanguage == "english")
		{
			return "A Devhouse Games Game\n\nProgramming by Alex Rowan\n\nArt by Sam Porter\n\nDesign by Sam Porter and Alex Rowan\n\nMusic by Luis Moreno\n\nCopyright (C) 2009 Devhouse Games";
		}
		else
		{
			return "Un juego de Devhouse Games\n\nProgramación por Alex Rowan\n\nArte por Sam Porter\n\nDiseño por Sam Porter y Alex Rowan\n\nMusica por Luis Moreno\n\nCopyright (C) 2009 Devhouse Games";
		}
	}

	/// <summary>
	/// Ends with a colon and a space, ready for a setting word to be appended.
	/// </summary>
	public virtual string GraphicsQualityLabel()
	{
		if (curLanguage == "english")
		{
			return "Graphics Quality: ";
		}
		else
		{
			return "Calidad Gráphico: ";
		}
	}

	/// <summary>
	/// Maps quality settings 0 through 5 to a word. Any other value matches no branch and leaves
	/// result at its default, so null is returned.
	/// </summary>
	public virtual string GraphicsQualitySettingLabel(int setting)
	{
		string result = default;
		if (curLanguage == "english")
		{
			if (setting == 0)
			{
				result = "Mediocre";
			}
			else if (setting == 1)
			{
				result = "Acceptable";
			}
			else if (setting == 2)
			{
				result = "OK";
			}
			else if (setting == 3)
			{
				result = "Good";
			}
			else if (setting == 4)
			{
				result = "Beautiful";
			}
			else if (setting == 5)
			{
				result = "Fantastic";
			}
		}
		else if (setting == 0)
		{
			result = "Mediocre";
		}
		else if (setting == 1)
		{
			result = "Aceptable";
		}
		else if (setting == 2)
		{
			result = "Bien";
		}
		else if (setting == 3)
		{
			result = "Muy Bien";
		}
		else if (setting == 4)
		{
			result = "Bello";
		}
		else if (setting == 5)
		{
			result = "Fántastico";
		}
		return result;
	}

	public virtual string PostHighScoresLabel()
	{
		if (curLanguage == "english")
		{
			return "Post Your Highscore";
		}
		else
		{
			return "¡Agrega tus mejores puntos!";
		}
	}

	public virtual string SelectGameModeTitle()
	{
		if (curLanguage == "english")
		{
			return "Select A Game Mode";
		}
		else
		{
			return "Seleciona Un Juego";
		}
	}

	public virtual string FetchingScoresTitle()
	{
		if (curLanguage == "english")
		{
			return "Downloading Scores";
		}
		else
		{
			return "Cargando...";
		}
	}

	public virtual string Top30ScoresTitle()
	{
		if (curLanguage == "english")
		{
			return "Top 30 Huns Scores!";
		}
		else
		{
			return "¡Los Mejores Puntos!";
		}
	}

	public virtual string Top30ClassicScoresTitle()
	{
		if (curLanguage == "english")
		{
			return "Top 30 Classic Scores!";
		}
		else
		{
			return "¡Los Mejores Puntos Clásicos!";
		}
	}

	public virtual string PostScoresTitle()
	{
		if (curLanguage == "english")
		{
			return "Post Your Score";
		}
		else
		{
			return "Agrega Tus Puntos";
		}
	}

	public virtual string GameModesLabel()
	{
		if (curLanguage == "english")
		{
			return "Game Modes: ";
		}
		else
		{
			return "Modos De Los Juegos: ";
		}
	}

	/// <summary>
	/// The description strings carry their own line breaks, so their wrapping is fixed by the text
	/// rather than by the GUI width.
	/// </summary>
	public virtual string HunsDescriptionLabel()
	{
		if (curLanguage == "english")
		{
			return "Stop The Huns: Endless waves of tanks roll past you. Don't let\nany of them survive! (No time limit)";
		}
		else
		{
			return "Deten Los Hunos: Demasiados tankes conducen en frente de ti.\n¡No dejes que ninguna sobreviva! (Sin limite de tiempo)";
		}
	}

	public virtual string ClassicDescriptionLabel()
	{
		if (curLanguage == "english")
		{
			return "Open Fire Classic: Just like the good old times... get the highest\nscore in 110 seconds!";
		}
		else
		{
			return "Open Fire Clásico: Como los tiempos anteriores... ¡Obten los\nmejores puntos en 110 segundos!";
		}
	}

	public virtual string HunsWeaponsDescriptionLabel()
	{
		if (curLanguage == "english")
		{
			return "Fill your explosion meter to receive a rocket turret!\n\nFire rockets at the blue and red powerups\nthat fall in front of you to use them.\n\nUse mines to your advantage: Drop them in places that are\nhard to reach with the rocket missile.";
		}
		else
		{
			return "¡Llena su barra de explosiónes para recibir una torreta!\nDispara y pega las abilidades rojas\ny azules que caen en frente de ti.";
		}
	}

	public virtual string ClassicWeaponsDescriptionLabel()
	{
		if (curLanguage == "english")
		{
			return "Fire at the tanks with your left mouse button.\nUse mines to your advantage: Drop them in places that are\nhard to reach with the rocket missile.";
		}
		else
		{
			return "¡Haga click izquierda para disparar un proyectil!\nDispara y pega las abilidades rojas\ny azules que caen en frente de ti.";
		}
	}

	/// <summary>
	/// Counter shows this text at the end of its HUD row, after the number labels.
	/// </summary>
	public virtual string PauseLabel()
	{
		if (curLanguage == "english")
		{
			return "Press 'P' To Pause";
		}
		else
		{
			return "Presiona 'P' Para Pausar";
		}
	}

	/// <summary>
	/// The number labels end with a colon and a space because Counter appends the value directly:
	/// "Score: " plus 120 gives Score: 120.
	/// </summary>
	public virtual string NumScoreLabel()
	{
		if (curLanguage == "english")
		{
			return "Score: ";
		}
		else
		{
			return "Puntos: ";
		}
	}

	public virtual string NumHealthLabel()
	{
		if (curLanguage == "english")
		{
			return "Health: ";
		}
		else
		{
			return "Vida: ";
		}
	}

	public virtual string NumWaveLabel()
	{
		if (curLanguage == "english")
		{
			return "Wave: ";
		}
		else
		{
			return "Groupo: ";
		}
	}

	public virtual string NumTimeLeftLabel()
	{
		if (curLanguage == "english")
		{
			return "Time Left: ";
		}
		else
		{
			return "Tiempo Que Queda: ";
		}
	}

	public virtual string NumMinesLabel()
	{
		if (curLanguage == "english")
		{
			return "Mines: ";
		}
		else
		{
			return "Minas: ";
		}
	}

	public virtual string HunsGameOverLabel()
	{
		if (curLanguage == "english")
		{
			return "Your health is gone! Game Over!";
		}
		else
		{
			return "¡Perdiste tu vida! ¡Ya se termino!";
		}
	}

	public virtual string ClassicGameOverLabel()
	{
		if (curLanguage == "english")
		{
			return "Time is up! Game Over!";
		}
		else
		{
			return "¡Tiempo Vencido!";
		}
	}

	public virtual string TypeYourNameLabel()
	{
		if (curLanguage == "english")
		{
			return "Type Your Name";
		}
		else
		{
			return "Ingresa Tu Nombre";
		}
	}

	public virtual string YourHunsScoreLabel()
	{
		if (curLanguage == "english")
		{
			return "Your Scores:\nStop The Huns!: ";
		}
		else
		{
			return "Tus Puntos:\n¡Deten Los Hunos!: ";
		}
	}

	/// <summary>
	/// Starts with a line break, so the classic score line lands below whatever text comes before
	/// it.
	/// </summary>
	public virtual string YourClassicScoreLabel()
	{
		if (curLanguage == "english")
		{
			return "\nClassic: ";
		}
		else
		{
			return "\nOpen Fire Claásico: ";
		}
	}

	public virtual string UploadingClassicScoreLabel()
	{
		if (curLanguage == "english")
		{
			return "Uploading Your Classic High Score...";
		}
		else
		{
			return "Agregando Tus Puntos Clásicos...";
		}
	}

	public virtual string UploadingHunsScoreLabel()
	{
		if (curLanguage == "english")
		{
			return "Uploading Your High Score...";
		}
		else
		{
			return "Agregando Tus Puntos...";
		}
	}

	public virtual string SubmittedScoreLabel()
	{
		if (curLanguage == "english")
		{
			return "Submitted Your Highscore!";
		}
		else
		{
			return "¡Agrega Tus Mejores Puntos!";
		}
	}

	public virtual string RecommendNameLabel()
	{
		if (curLanguage == "english")
		{
			return "Your name:";
		}
		else
		{
			return "Tu nombre:";
		}
	}

	public virtual string RecommendToEmailLabel()
	{
		if (curLanguage == "english")
		{
			return "Email To:";
		}
		else
		{
			return "Envie email á:";
		}
	}

	public virtual string RecommendFromEmailLabel()
	{
		if (curLanguage == "english")
		{
			return "Your email:";
		}
		else
		{
			return "Tu email:";
		}
	}

	public virtual string RecommendMessageLabel()
	{
		if (curLanguage == "english")
		{
			return "Message:";
		}
		else
		{
			return "Mensaje:";
		}
	}

	public virtual string EnterTwitterUsernameLabel()
	{
		if (curLanguage == "english")
		{
			return "Twitter Username:";
		}
		else
		{
			return "Usuario de Twitter:";
		}
	}

	public virtual string EnterTwitterPasswordLabel()
	{
		if (curLanguage == "english")
		{
			return "Twitter Password:";
		}
		else
		{
			return "Contraseña de Twitter:";
		}
	}

	public virtual string RecommendLabel()
	{
		if (curLanguage == "english")
		{
			return "Share Open Fire Gold with a friend";
		}
		else
		{
			return "Comparte con un amigo";
		}
	}

	public virtual string WeDontStorePersonalInfoLabel()
	{
		if (curLanguage == "english")
		{
			return "We don't store your\npersonal information!";
		}
		else
		{
			return "¡No guardamos tu\ninformacíon personal!";
		}
	}

	public virtual string PostYourScoreOnTwitterLabel()
	{
		if (curLanguage == "english")
		{
			return "Post Your Score On Twitter!";
		}
		else
		{
			return "¡Agrega Tus Puntos a Twitter!";
		}
	}

	public virtual string PostedToTwitterLabel()
	{
		if (curLanguage == "english")
		{
			return "Score Posted On Twitter!";
		}
		else
		{
			return "¡Agregó Tus Puntos a Twitter!";
		}
	}

	public virtual string GamePausedLabel()
	{
		if (curLanguage == "english")
		{
			return "Game Paused";
		}
		else
		{
			return "Juego Pausado";
		}
	}

	public virtual string SettingsLabel()
	{
		if (curLanguage == "english")
		{
			return "Settings:";
		}
		else
		{
			return "Opcíones:";
		}
	}

	public virtual string NavigationLabel()
	{
		if (curLanguage == "english")
		{
			return "Navigation";
		}
		else
		{
			return "Navegacíon";
		}
	}

	public virtual string ReadyOpenFire()
	{
		if (curLanguage == "english")
		{
			return "Ready? Open Fire!";
		}
		else
		{
			return "¿Listo? ¡Dispára!";
		}
	}

	public virtual string RocketInstructions()
	{
		if (curLanguage == "english")
		{
			return "Left-click mouse to fire a rocket!";
		}
		else
		{
			return "¡Haga click izquierda para disparar un proyectil!";
		}
	}

	public virtual string MineInstructions()
	{
		if (curLanguage == "english")
		{
			return "Right click mouse or press space bar to fire landmines!";
		}
		else
		{
			return "¡Haga click derecha para disparar una mina ó presione la barra de espacio!";
		}
	}

	public virtual string BossTankInstructions()
	{
		if (curLanguage == "english")
		{
			return "Boss tank coming. Hit it as many times as you can until it blows up!";
		}
		else
		{
			return "Viene un tanke comandante. Pegale con projectiles hasta que se muere.";
		}
	}

	public virtual string NextBossTankInstructions()
	{
		if (curLanguage == "english")
		{
			return "Each new boss tank requires more hits to kill.";
		}
		else
		{
			return "Cada tanke comandante es más difícil para matar.";
		}
	}

	public virtual string CanUseMinesInstructions()
	{
		if (curLanguage == "english")
		{
			return "Landmines available! Right click mouse or press space bar to fire them!";
		}
		else
		{
			return "¡Haga click derecha para disparar una mina ó presione la barra de espacio!";
		}
	}

	/// <summary>
	/// Finds the Manager component in the loaded scene and publishes it as instance. If none is
	/// found, only a log message is written and instance stays null.
	/// </summary>
	public virtual void Main()
	{
		instance = (Manager)(UnityEngine.Object.FindObjectOfType(typeof(Manager)));
		if (instance == null)
		{
			Debug.Log("Could not locate an AManager object. You have to have exactly one AManager in the scene.");
		}
	}
}
