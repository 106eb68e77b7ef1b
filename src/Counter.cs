/*
 * Tracks the state of one round (health, score, mines, wave, boss tank and the explosion bonus
 * chain) and draws the HUD for it. Other scripts report events through the public methods, such as
 * kills, boss hits, vehicles that got past and explosions, and those methods change fields that
 * Update and OnGUI read. Update expires the bonus chain, ends the game when health runs out and
 * advances the wave once enough kills are counted. OnGUI draws text from Manager.instance and
 * moves the bonus slider. The kill and slip counters are static, so every Counter shares them and
 * they outlive a scene load.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Counter : MonoBehaviour
{
	public int mines = 3;

	public int score;

	public bool classicMode = false;

	public int killsToNextWave = 2;

	public int maxSlippedBy = 10;

	public bool gameOver = false;

	public int wave = 1;

	public int health = 100;

	public float vehicleSpeed = 2f;

	public bool bossTank = false;

	public float bossTankSpeed = 0.5f;

	public int bossTankHealth = 10;

	public bool cheats = false;

	public bool fakeCheats = false;

	public bool playerCheated = false;

	public bool isMenu = false;

	public GUISkin theSkin;

	public bool ShakeCamera = false;

	public float bonusTime = 3f;

	public int numExplosions;

	public Texture2D sliderBackground;

	public Texture2D slider;

	/// <summary>
	/// Left x of the slider icon in pixels. It rests at Screen.width - 210, the left edge of the
	/// 200-pixel bar that OnGUI draws.
	/// </summary>
	private int sliderPos;

	private bool canSlide = false;

	/// <summary>
	/// The x position the slider moves toward. Explosions push it right, and CheckForExplosions
	/// puts it back at the rest position.
	/// </summary>
	private int maxSlide;

	private int waitTime = 5;

	private float m_TimeStamp;

	private float m_BonusTimeStamp;

	public int explosionWaitTime = 3;

	private float m_ExplosionTimeStamp;

	private int oldExplosionNum;

	private int keepExplosions;

	private object manager;

	/// <summary>
	/// Boss health as it was in Start, stored boxed. DontSpawnBossTank unboxes it to restore
	/// bossTankHealth.
	/// </summary>
	private object origBossTankHealth;

	private int tankScore;

	private int truckScore;

	private bool hasSpawnedTurret;

	public static int kills = 0;

	public static int vehiclesSlippedBy = 0;

	public static int waveKills = kills;

	public Counter()
	{
		sliderPos = Screen.width - 210;
		maxSlide = Screen.width - 210;
		m_TimeStamp = Time.time;
		m_BonusTimeStamp = Time.time;
		m_ExplosionTimeStamp = Time.time;
		tankScore = 63;
		truckScore = 91;
	}

	public virtual void Start()
	{
		origBossTankHealth = bossTankHealth;
		sliderPos = Screen.width - 210;
	}

	public virtual void RemoveMine()
	{
		mines -= 1;
	}

	public virtual IEnumerator CameraShake(float shakeTime)
	{
		ShakeCamera = true;
		yield return new WaitForSeconds(shakeTime);
		ShakeCamera = false;
	}

	/// <summary>
	/// Kills during a boss fight raise the total but not waveKills, so Update cannot start another
	/// wave while bossTank is set.
	/// </summary>
	public virtual void AddKill()
	{
		kills += 1;
		if (!bossTank)
		{
			waveKills += 1;
		}
	}

	public virtual void DontSpawnBossTank()
	{
		bossTank = false;
		bossTankHealth = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(origBossTankHealth);
	}

	public virtual void AddBossHit()
	{
		bossTankHealth -= 1;
	}

	/// <summary>
	/// Tags other than the three listed only raise the count. Health may drop below zero here, and
	/// Update clamps it to 0.
	/// </summary>
	public virtual void AddVehicleSlippedBy(string vehicleTag)
	{
		vehiclesSlippedBy += 1;
		if (vehicleTag == "Tank")
		{
			health -= 7;
		}
		if (vehicleTag == "Supply Truck")
		{
			health -= 12;
		}
		if (vehicleTag == "Boss Tank")
		{
			health -= 22;
		}
	}

	public virtual void AddSmallVehicleScore()
	{
		if (!bossTank)
		{
			score += tankScore;
		}
		else
		{
			score += tankScore - 40;
		}
	}

	public virtual void AddLargeVehicleScore()
	{
		if (!bossTank)
		{
			score += truckScore;
		}
		else
		{
			score += truckScore - 40;
		}
	}

	public virtual void AddBossVehicleScore()
	{
		score += 133;
		AddHealth(10);
	}

	/// <summary>
	/// Outside cheat mode, health grows only while it is below 100. In either mode the result is
	/// capped, so 95 + 10 = 105 becomes 100.
	/// </summary>
	public virtual void AddHealth(int amt)
	{
		if (health < 100 && !cheats)
		{
			health += amt;
		}
		if (cheats)
		{
			health += amt;
		}
		if (health >= 100)
		{
			health = 100;
		}
	}

	public virtual void SetFakeCheats(bool val)
	{
		fakeCheats = val;
	}

	public virtual void SetPlayerCheated(bool val)
	{
		playerCheated = true;
	}

	public virtual void SpeedUp()
	{
		vehicleSpeed += 1.5f;
	}

	/// <summary>
	/// Each explosion in the chain adds 10 points per vehicle. With 3 explosions a tank gives 63 +
	/// 30 = 93 and a truck gives 91 + 30 = 121. During a boss fight the base values are restored
	/// instead.
	/// </summary>
	public virtual void ScoreMultiplier(int numExplosions)
	{
		if (!bossTank)
		{
			truckScore = 91 + 10 * numExplosions;
			tankScore = 63 + 10 * numExplosions;
		}
		else
		{
			ResetMultiplier();
			numExplosions = 0;
		}
	}

	public virtual void ResetMultiplier()
	{
		truckScore = 91;
		tankScore = 63;
	}

	/// <summary>
	/// Each call restarts the bonus timer and pushes maxSlide right by 6 times the new count. Three
	/// quick explosions therefore move it 6 + 12 + 18 = 36 pixels.
	/// </summary>
	public virtual void AddExplosion()
	{
		m_ExplosionTimeStamp = Time.time;
		if (numExplosions <= 10)
		{
			numExplosions += 1;
			if (numExplosions > 1)
			{
				ScoreMultiplier(numExplosions);
			}
			maxSlide += numExplosions * 6;
			if (oldExplosionNum < numExplosions)
			{
				oldExplosionNum = numExplosions;
			}
		}
		else
		{
			numExplosions = 10;
		}
	}

	public virtual void KeepExplosions()
	{
		m_ExplosionTimeStamp = Time.time;
	}

	public virtual void RemoveBonus()
	{
		numExplosions = 0;
		ResetMultiplier();
	}

	/// <summary>
	/// Once explosionWaitTime seconds pass with no AddExplosion or KeepExplosions call, the chain
	/// and multiplier are cleared and the slider target returns to rest.
	/// </summary>
	public virtual void CheckForExplosions()
	{
		if (!(Time.time - m_ExplosionTimeStamp < explosionWaitTime))
		{
			m_ExplosionTimeStamp = Time.time;
			RemoveBonus();
			maxSlide = Screen.width - 210;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = theSkin;
		Manager manager = Manager.instance;
		if (!isMenu && !classicMode)
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, 70f), string.Empty);
			GUI.BeginGroup(new Rect(20f, 2f, 487f, 45f));
			GUILayout.BeginHorizontal(GUILayout.MaxWidth(390f), GUILayout.ExpandWidth(true));
			GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition(manager.NumHealthLabel(), health.ToString()), new GUILayoutOption[] {  });
			if (wave >= 3)
			{
				GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition(manager.NumMinesLabel(), mines.ToString()), new GUILayoutOption[] {  });
			}
			GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition(manager.NumWaveLabel(), wave.ToString()), new GUILayoutOption[] {  });
			GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition(manager.NumScoreLabel(), score.ToString()), new GUILayoutOption[] {  });
			GUILayout.Label(manager.PauseLabel(), new GUILayoutOption[] {  });
			GUILayout.EndHorizontal();
			GUI.EndGroup();
			if (gameOver)
			{
				if (playerCheated)
				{
					GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2, 300f, 50f), "You cheated! No highscores for you!");
				}
				else
				{
					Manager.instance.AddOFGHighScore(score);
				}
			}
		}
		if (!isMenu && classicMode && !playerCheated)
		{
			Manager.instance.AddClassicHighScore(score);
		}
		if (!isMenu)
		{
			// The slider moves 3 pixels per GUI call toward maxSlide and never past Screen.width -
			// 40. It drifts back only while the chain is empty.
			if (sliderPos < maxSlide && sliderPos < Screen.width - 40)
			{
				sliderPos += 3;
			}
			if (numExplosions == 0 && sliderPos > Screen.width - 210)
			{
				sliderPos -= 3;
			}
			GUI.DrawTexture(new Rect(Screen.width - 210, 10f, 200f, 10f), sliderBackground, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(sliderPos, 7f, 32f, 16f), slider, ScaleMode.StretchToFill);
		}
	}

	public virtual void Update()
	{
		// ResetSpawn is invoked by name on the TurretSpawn object once, when the chain reaches 6.
		// The flag rearms only after the chain falls back to 0.
		if (numExplosions >= 6 && !hasSpawnedTurret)
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(UnityEngine.Object.FindObjectOfType(typeof(TurretSpawn)), "ResetSpawn", new object[0], typeof(MonoBehaviour));
			hasSpawnedTurret = true;
		}
		if (numExplosions == 0)
		{
			hasSpawnedTurret = false;
		}
		CheckForExplosions();
		if (health <= 0)
		{
			gameOver = true;
			health = 0;
		}
		if (gameOver)
		{
			// waitTime drops by one per full second, so the Menus scene loads about five seconds
			// after health reaches zero. Before that, the menu is set to PostHighScore and the
			// posted flag is cleared.
			if (!(Time.time - m_TimeStamp < 1f))
			{
				m_TimeStamp = Time.time;
				waitTime -= 1;
			}
			if (gameOver && waitTime <= 0)
			{
				Manager.instance.GoToPostHighScores();
				Manager.instance.ClearHunsScore();
				Application.LoadLevel("Menus");
			}
		}
		// Reaching the kill target sets bossTank, which freezes waveKills until DontSpawnBossTank
		// clears it. It also adds 3 boss hit points, adds 3 mines from wave 3 on, raises vehicle
		// speed by 1.5 and invokes RocketStorm by name.
		if (waveKills >= killsToNextWave)
		{
			bossTank = true;
			bossTankHealth += 3;
			wave += 1;
			if (wave >= 3)
			{
				mines += 3;
			}
			waveKills = 0;
			vehiclesSlippedBy = 0;
			maxSlippedBy -= 1;
			SpeedUp();
			UnityScript.Lang.UnityRuntimeServices.Invoke(UnityEngine.Object.FindObjectOfType(typeof(LaunchRocketStorm)), "RocketStorm", new object[0], typeof(MonoBehaviour));
		}
	}

	public virtual void Main()
	{
	}
}
