/*
 * Plays the Huns and Classic rounds through their real scenes, steering only through Input and
 * moving time forward frame by frame with Engine. StartRound resets the game through Play.Start
 * and stores the round's Counter and launcher in static fields that the shooting and waiting
 * helpers read, so each test calls it before any of them. RunUntil is the clock every helper is
 * built on: it steps frames until a condition holds or a time budget runs out, and callers assert
 * on its result. Vehicle picks one target standing apart from the others, so a single rocket's
 * score and kill counts can be checked exactly; Shoot and LayMine wrap the aim, fire and wait
 * steps.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The two game rounds and the Explosion Test scene, played through the player's scenes.</summary>
public class GameplayTests
{
	/// <summary>
	/// The round's score keeper, replaced by every StartRound; tests read score, wave, mines,
	/// health and the boss state from it.
	/// </summary>
	static Counter counter;

	/// <summary>
	/// The player's launcher, whose m_TimeStamp and waitTime decide when the next click can fire.
	/// </summary>
	static LaunchProjectileMouse launcher;

	/// <summary>
	/// Play.Start clears GameMode, so the mode is set after it; the Counter and launcher are then
	/// looked up in the scene just loaded.
	/// </summary>
	static void StartRound(string scene = "Game Scene", string mode = "huns")
	{
		Play.Start(scene: scene);
		Manager.GameMode = mode;
		counter = Play.Find<Counter>();
		launcher = Play.Find<LaunchProjectileMouse>();
	}

	/// <summary>
	/// The condition is checked before each frame, so one that is already true runs no frame;
	/// otherwise at most seconds / Engine.FrameTime frames run, and the last check is returned,
	/// which is false on a timeout.
	/// </summary>
	static bool RunUntil(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds / Engine.FrameTime && !done(); i++)
			Engine.Frame();
		return done();
	}

	/// <summary>
	/// Vehicle filters on the x of this screen position.
	/// </summary>
	static Vector3 ScreenPoint(GameObject go)
	{
		return Camera.main.WorldToScreenPoint(go.transform.position);
	}

	static void MouseOn(GameObject go)
	{
		MouseOn(go.transform.position);
	}

	/// <summary>
	/// Only the screen x and y reach the mouse; the depth from WorldToScreenPoint is dropped.
	/// </summary>
	static void MouseOn(Vector3 world)
	{
		Vector3 point = Camera.main.WorldToScreenPoint(world);
		Input.SetMouse(point.x, point.y);
	}

	/// <summary>Lays a mine toward that point and plays until it is armed.</summary>
	static GameObject LayMine(Vector3 at)
	{
		MouseOn(at);
		Input.Key("space");
		Engine.Run(0.04f);
		// The 0.04 s lets the mine be spawned; First takes the earliest Mine(Clone) in the scene
		// list and throws when there is none.
		GameObject mine = Engine.SceneObjects.First(go => go.name == "Mine(Clone)");
		// The mine counts as armed once its collider becomes a trigger, and the assert fails if
		// that takes more than 3 s.
		Assert.True(RunUntil(() => mine.collider.isTrigger, 3f));
		return mine;
	}

	/// <summary>Aims at the object, or at the road that far ahead of it, clicks once reloaded, and plays until it is gone.</summary>
	static bool Shoot(GameObject target, float ahead = 0f)
	{
		// Waits until m_TimeStamp plus waitTime has passed, for at most 2 s, so the click comes
		// once the launcher can fire again.
		RunUntil(() => Time.time - launcher.m_TimeStamp >= launcher.waitTime, 2f);
		// With ahead 0 the aim is the object itself; otherwise it is a road point at height 50
		// that many units further along x, e.g. ahead 4 on a tank at x 100 aims at (104, 50, z).
		if (ahead == 0f)
			MouseOn(target);
		else
			MouseOn(new Vector3(target.transform.position.x + ahead, 50f, target.transform.position.z));
		// One frame takes the press; then up to 1 s passes until the target is destroyed, which
		// its Unity bool test reports as false.
		Input.PressMouse(0);
		Engine.Frame();
		return RunUntil(() => !target, 1f);
	}

	/// <summary>The vehicle with that tag furthest along the road that is on screen, clear of the others (bodies pass
	/// through one another here, so one rocket could hit two).</summary>
	static GameObject Vehicle(string tag)
	{
		// Keeps only bodies with a rigidbody, on screen between x 40 and 760, with no other
		// VehicleHit collider within 3 units; the highest x wins, and null comes back when none
		// qualifies.
		return GameObject.FindGameObjectsWithTag(tag).Where(go => go.rigidbody && ScreenPoint(go).x > 40f && ScreenPoint(go).x < 760f
			&& !Physics.OverlapSphere(go.transform.position, 3f).Any(c => c.gameObject != go && c.GetComponent(typeof(VehicleHit))))
			.OrderByDescending(go => go.transform.position.x).FirstOrDefault();
	}

	static GameObject Any()
	{
		// Tanks first, then trucks, then the boss; ?? works here because FirstOrDefault gives a
		// true null, not a destroyed object.
		return Vehicle("Tank") ?? Vehicle("Supply Truck") ?? Vehicle("Boss Tank");
	}

	/// <summary>Plays until a vehicle with that tag is on screen.</summary>
	static GameObject Await(string tag)
	{
		// Returns null when none has shown up within 30 s.
		RunUntil(() => Vehicle(tag) != null, 30f);
		return Vehicle(tag);
	}

	static int Count(string name)
	{
		// Exact name match, so spawned prefabs are counted by their (Clone) name.
		return Engine.SceneObjects.Count(go => go.name == name);
	}

	/// <summary>Shoots tanks until the wave changes.</summary>
	static void KillTanksUntilWave(int wave)
	{
		// The 300 s of game time bound the loop if the wave never comes; when no tank qualifies,
		// one frame passes before looking again.
		while (counter.wave < wave && Time.time < 300f)
		{
			GameObject tank = Vehicle("Tank");
			if (tank)
				Shoot(tank);
			else
				Engine.Frame();
		}
	}

	[Fact]
	public void ARocketAtATankScores63AndAKillAndOneAtATruck91()
	{
		StartRound();
		GameObject first = Await("Tank");
		// Vehicles come in the spawner's box: on the road's lanes (z 156-164).
		Assert.All(GameObject.FindGameObjectsWithTag("Tank").Concat(GameObject.FindGameObjectsWithTag("Supply Truck")), go => Assert.InRange(go.transform.position.z, 156f, 164f));
		// A rocket on the road beside a tank makes one explosion, which takes the tank.
		Assert.True(Shoot(first, 4f));
		// One more frame passes before the score, kill and debris counts are read.
		Engine.Frame();
		Assert.Equal(63, counter.score);
		Assert.Equal(1, Counter.kills);
		Assert.Equal(1, Count("Rocket Explosion(Clone)"));
		Assert.True(Count("Hull") + Count("Cannon") > 0);

		// The truck adds 91 (63 + 91 = 154) but leaves kills and numExplosions at 1.
		Assert.True(Shoot(Await("Supply Truck")));
		Assert.Equal(63 + 91, counter.score);
		Assert.Equal(1, Counter.kills);
		Assert.Equal(1, counter.numExplosions);
		// No SendMessage went to an object that lacks the handler.
		Assert.DoesNotContain(Engine.log, line => line.Contains("has no receiver"));
		Assert.Contains("Score: 154", Engine.screen.Select(item => item.text));
	}

	[Fact]
	public void KillsBringWavesWithTheBossTankStormsSpeedUpsAndMinesFromWave3()
	{
		StartRound();
		// Before wave 3 space lays nothing: after 2 s and a press the mines are still 3 and no
		// Mine(Clone) exists.
		Engine.Run(2f);
		Input.Key("space");
		Engine.Run(0.5f);
		Assert.Equal(3, counter.mines);
		Assert.Equal(0, Count("Mine(Clone)"));

		// Wave 2 brings the boss with health 13, speed 3.5 and one Rocket Storm, and no new mines.
		KillTanksUntilWave(2);
		Assert.True(counter.bossTank);
		Assert.Equal(13, counter.bossTankHealth);
		Assert.Equal(3.5f, counter.vehicleSpeed);
		Assert.Equal(1, Count("Rocket Storm(Clone)"));
		Assert.Equal(3, counter.mines);
		// While the boss is out, the other vehicles run 0.4 faster.
		GameObject tank = Await("Tank");
		Vector3 from = tank.transform.position;
		Engine.Frame();
		// Per frame a tank moves (3.5 + 0.8 + 0.4) × FrameTime = 4.7 × FrameTime, checked to 3
		// decimals.
		Assert.Equal((3.5f + 0.8f + 0.4f) * Engine.FrameTime, (tank.transform.position - from).magnitude, 3);

		GameObject boss = Await("Boss Tank");
		// Hits go on while health is above 1, so the killing shot's score can be measured alone.
		while (counter.bossTankHealth > 1)
			Shoot(boss);
		Assert.Equal(1, counter.bossTankHealth);
		int before = counter.score;
		// The killing shot adds 133, clears bossTank and sets bossTankHealth to 10.
		Assert.True(Shoot(boss));
		Assert.Equal(before + 133, counter.score);
		Assert.False(counter.bossTank);
		Assert.Equal(10, counter.bossTankHealth);

		// Wave 3 raises the mines to 6 and the speed to 5.
		KillTanksUntilWave(3);
		Assert.Equal(6, counter.mines);
		Assert.Equal(5f, counter.vehicleSpeed);
		// Space lays a mine toward the road ahead of the mouse; it lands, arms and waits for a vehicle.
		GameObject mine = LayMine(new Vector3(115f, 50f, 160f));
		// LayMine spent one mine (6 to 5); a second later the mine rests between y 50 and 51,
		// inside the lanes' z range.
		Assert.Equal(5, counter.mines);
		Engine.Run(1f);
		Assert.InRange(mine.transform.position.y, 50f, 51f);
		Assert.InRange(mine.transform.position.z, 156f, 164f);
		int score = counter.score;
		// Up to 20 s pass until a vehicle sets the mine off; one frame after the explosion the
		// camera shakes and the score has risen.
		Assert.True(RunUntil(() => !mine, 20f));
		Assert.Equal(1, Count("Mine Explosion(Clone)"));
		Engine.Frame();
		Assert.True(counter.ShakeCamera);
		Assert.True(counter.score > score);
	}

	[Fact]
	public void ATipThatComesLongAfterTheOpeningTipsHaveGoneStaysUp()
	{
		StartRound();
		// The two opening tips are gone by 23 s; the boss tank's tip comes to the queue ten seconds after that.
		Engine.Run(33f);
		KillTanksUntilWave(2);
		Engine.Run(1f);
		// The boss tip must still be up a second after wave 2 begins, long after the opening tips
		// went.
		Assert.True(Play.Shows(Manager.instance.BossTankInstructions()));
	}

	[Fact]
	public void SlippedVehiclesCostHealthAndHealth0EndsTheRoundOnPostHighScore()
	{
		StartRound();
		// Killing one tank keeps it from slipping by; the first vehicle that does slip costs 7 for
		// a tank or 12 for a truck, the tag costs tested further down.
		Assert.True(Shoot(Await("Tank")));
		Assert.True(RunUntil(() => Counter.vehiclesSlippedBy == 1, 40f));
		Assert.Contains(100 - counter.health, new[] { 7, 12 });

		// Health runs down to 0; the next frame puts up the game-over text, and within 5.1 s Menus
		// opens on PostHighScore with the round's score stored as the high score.
		Assert.True(RunUntil(() => counter.gameOver, 60f));
		Engine.Frame();
		Assert.True(Play.Shows("Your health is gone! Game Over!"));
		Assert.Equal(0, counter.health);
		Assert.True(RunUntil(() => Engine.CurrentScene == "Menus", 5.1f));
		Assert.Equal("PostHighScore", Manager.CurrentMenu);
		Assert.True(counter.score >= 63);
		Assert.Equal(counter.score, Manager.highScore);
	}

	[Fact]
	public void SixExplosionsSpawnATurretOnItsSpotThatFiresAtPassingVehiclesAndAMineBesideItWaitsForOne()
	{
		StartRound("Classic Game Scene", "classic");
		// Fifteen seconds let traffic arrive; then any vehicle on screen is shot until there are
		// six explosions or 60 s of game time have passed.
		Engine.Run(15f);
		while (counter.numExplosions < 6 && Time.time < 60f)
		{
			GameObject target = Any();
			if (target)
				Shoot(target);
			else
				Engine.Frame();
		}
		Assert.Equal(6, counter.numExplosions);
		Engine.Frame();
		// Single requires exactly one turret after the sixth explosion.
		GameObject turret = Engine.SceneObjects.Single(go => go.name == "Turret(Clone)");
		// Landed means no vertical velocity and a height below 51; its x and z must match one of
		// TurretSpawn's child spots.
		Assert.True(RunUntil(() => turret.rigidbody.velocity.y == 0f && turret.transform.position.y < 51f, 2f));
		Assert.Contains(Play.Find<TurretSpawn>().children, t => t.position.x == turret.transform.position.x && t.position.z == turret.transform.position.z);
		Assert.True(RunUntil(() => Count("Turret Rocket(Clone)") > 0, 30f));

		// A mine on the road beside the turret, where its range ball reaches, rests there until a vehicle comes; the
		// vehicle's treads stop as it blows up.
		GameObject mine = LayMine(new Vector3(turret.transform.position.x + 8f, 50f, 163f));
		// The mine came down closer than 16 units to the turret.
		Assert.True((mine.transform.position - turret.transform.position).magnitude < 10f + 6f);
		int score = counter.score;
		Assert.True(RunUntil(() => Count("Mine Explosion(Clone)") > 0, 20f));
		Engine.Frame();
		Assert.True(counter.score > score);
		// The turret outlives the blast, and a Left Tread without TreadTextureOffset shows the
		// blown vehicle's treads stopped.
		Assert.True(turret);
		Assert.Contains(Engine.SceneObjects, go => go.name == "Left Tread" && !go.GetComponent(typeof(TreadTextureOffset)));

		// With every spot taken, a reset still looks at as many spots as there are.
		TurretSpawn spawner = Play.Find<TurretSpawn>();
		// Resets come a second apart until three turrets stand or 200 s have passed.
		while (Count("Turret(Clone)") < 3 && Time.time < 200f)
		{
			spawner.ResetSpawn();
			Engine.Run(1f);
		}
		// One more reset with every spot taken: hasSpawned is false 0.04 s later and true one
		// frame after that, and no fourth turret appears.
		spawner.ResetSpawn();
		Engine.Run(0.04f);
		Assert.False(spawner.hasSpawned);
		Engine.Frame();
		Assert.True(spawner.hasSpawned);
		Assert.Equal(3, Count("Turret(Clone)"));
	}

	[Fact]
	public void AHitUpgradePickupGivesFastOrTripleRocketsForFiveSeconds()
	{
		StartRound();
		// Waits up to 21 s for a WeaponUpgrade pickup, then 2.5 s more, by which time it must be
		// at screen y 0 to 300.
		Assert.True(RunUntil(() => Engine.SceneObjects.Any(go => go.GetComponent(typeof(WeaponUpgrade))), 21f));
		GameObject pickup = Engine.SceneObjects.First(go => go.GetComponent(typeof(WeaponUpgrade)));
		Engine.Run(2.5f);
		Assert.InRange(ScreenPoint(pickup).y, 0f, 300f);
		Assert.True(Shoot(pickup));
		bool fast = launcher.fastProjectile;
		// Exactly one upgrade is on (XOR): fast halves the 1.3 s reload to 0.65 s, while triple
		// keeps 1.3 s and fires three rockets per click.
		Assert.True(fast ^ launcher.useTrippleProjectile);
		RunUntil(() => Time.time - launcher.m_TimeStamp >= launcher.waitTime, 2f);
		Assert.Equal(fast ? 0.65f : 1.3f, launcher.waitTime, 3);
		Input.SetMouse(400f, 200f);
		Input.PressMouse(0);
		Engine.Frame();
		Assert.Equal(fast ? 1 : 3, Count("Rocket(Clone)"));
		// Five seconds later both upgrades have worn off.
		Engine.Run(5f);
		Assert.False(launcher.fastProjectile || launcher.useTrippleProjectile);
	}

	[Fact]
	public void TheClassicRoundCountsDown110SecondsWithTenMinesThenPostsTheClassicScore()
	{
		StartRound("Classic Game Scene", "classic");
		ClassicCounter classic = Play.Find<ClassicCounter>();
		// At 10.02 s the countdown reads 100, so it began at 110; the classic HUD shows mines, not
		// health.
		Engine.Run(10.02f);
		Assert.Equal(100, classic.timeLeft);
		Assert.True(Play.Shows("Time Left: 100"));
		Assert.True(Play.Shows("Mines: 10"));
		Assert.False(Play.Shows("Health: 100"));
		Assert.True(Shoot(Await("Tank")));
		// In classic a mine is laid at once, 10 to 9, with no wave to wait for.
		Input.Key("space");
		Engine.Run(0.04f);
		Assert.Equal(9, classic.mines);
		Assert.Equal(1, Count("Mine(Clone)"));

		// Up to 100 s pass until the clock runs out; health is still 100 at the end.
		Assert.True(RunUntil(() => classic.gameOver, 100f));
		Assert.Equal(0, classic.timeLeft);
		Assert.Equal(100, counter.health);
		Engine.Frame();
		Assert.True(Play.Shows("Time is up! Game Over!"));
		// As in the Huns round, Menus opens on PostHighScore within 5.1 s, but the score is stored
		// in classicHighScore.
		Assert.True(RunUntil(() => Engine.CurrentScene == "Menus", 5.1f));
		Assert.Equal("PostHighScore", Manager.CurrentMenu);
		Assert.True(counter.score >= 63);
		Assert.Equal(counter.score, Manager.classicHighScore);
	}

	[Fact]
	public void PStopsTimeTheButtonsContinueOrReturnToTheMenusAndEscapeLeaves()
	{
		StartRound();
		Engine.Run(5f);
		Assert.True(Play.Shows("Press 'P' To Pause"));
		// P pauses after one frame; for the next second game time stands still, the tank stays put
		// and a click fires no rocket.
		Input.Key("p");
		Engine.Frame();
		Assert.True(Manager.gamePaused);
		float time = Time.time;
		GameObject tank = Any();
		Vector3 position = tank.transform.position;
		MouseOn(tank);
		Input.PressMouse(0);
		Engine.Run(1f);
		Assert.Equal(time, Time.time);
		Assert.Equal(position, tank.transform.position);
		Assert.Equal(0, Count("Rocket(Clone)"));
		Assert.True(Play.Shows("Game Paused"));

		// Continue Game unpauses: during the click's half second, time moves and the tank drives
		// on.
		Play.Click("Continue Game");
		Assert.False(Manager.gamePaused);
		Assert.False(Play.Shows("Game Paused"));
		Assert.True(Time.time > time);
		Assert.NotEqual(position, tank.transform.position);

		Input.Key("p");
		Engine.Frame();
		// Return To Menu loads Menus on MainMenu, clears the pause and puts timeScale back to 1.
		Play.Click("Return To Menu");
		Assert.Equal("Menus", Engine.CurrentScene);
		Assert.Equal("MainMenu", Manager.CurrentMenu);
		Assert.False(Manager.gamePaused);
		Assert.Equal(1f, Time.timeScale);

		// Escape while paused leaves too, and the next round starts unpaused.
		Application.LoadLevel("Game Scene");
		// A second after loading, P then Escape takes the paused round back to Menus; the round
		// loaded after that starts unpaused at full time scale.
		Engine.Run(1f);
		Input.Key("p");
		Engine.Frame();
		Input.Key("escape");
		Engine.Run(0.04f);
		Assert.Equal("Menus", Engine.CurrentScene);
		Application.LoadLevel("Game Scene");
		Engine.Run(1f);
		Assert.False(Manager.gamePaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Shows("Game Paused"));
	}

	[Fact]
	public void TheExplosionTestClickBurstsTurtlesWhoseParticlesDieOut()
	{
		Play.Start(scene: "Explosion Test");
		// The click at (400, 300) puts the ExplosionManager at (0, 0, 7); half a second later its
		// emitter has particles and a TurtleManager exists, and within 15 s the explosion is gone
		// and no TurtleManager is left.
		Input.SetMouse(400f, 300f);
		Input.PressMouse(0);
		Engine.Frame();
		ExplosionManager explosion = Play.Find<ExplosionManager>();
		Assert.Equal(new Vector3(0f, 0f, 7f), explosion.transform.position);
		Engine.Run(0.5f);
		Assert.True(explosion.particleEmitter.particleCount > 0);
		Assert.NotNull(Play.Find<TurtleManager>());
		Assert.True(RunUntil(() => !explosion, 15f));
		Assert.Null(Play.Find<TurtleManager>());
	}

	[Fact]
	public void DriveModeDrivesThePlayersTankAndArmageddonDropsAStormEvery3Seconds()
	{
		StartRound();
		// Both cheats are switched on directly on the launcher.
		launcher.driveMode = launcher.armageddon = true;
		Transform player = Play.Find<Anberlin>().transform;
		Vector3 start = player.position;
		// Holding w for 1 s, over 1.1 s of play, moves the tank 5 to 6.1 along z; the tank model
		// sits at local z 0.32 and the tread texture scrolls.
		Input.Key("w", 1f);
		Engine.Run(1.1f);
		Assert.InRange(player.position.z - start.z, 5f, 6.1f);
		Assert.Equal(0.32f, Play.Find<MoveTankInFrontOfCamera>().transform.localPosition.z);
		Assert.NotEqual(0f, Play.Find<CheatTreadTextureOffset>().renderer.material.mainTextureOffset.y);
		// A mouse x of 2 turns the tank to a yaw of 3 degrees after one frame.
		Input.SetMouse(2f, 0f);
		Engine.Frame();
		Assert.Equal(3f, player.eulerAngles.y, 2);

		// About 1.1 s in there is no storm yet; 2 s later there is one, and 3 s after that two,
		// all at x 90 to 140.
		Assert.Equal(0, Count("Rocket Storm(Clone)"));
		Engine.Run(2f);
		Assert.Equal(1, Count("Rocket Storm(Clone)"));
		Engine.Run(3f);
		Assert.Equal(2, Count("Rocket Storm(Clone)"));
		Assert.All(Engine.SceneObjects.Where(go => go.name == "Rocket Storm(Clone)"), go => Assert.InRange(go.transform.position.x, 90f, 140f));

		// Backing up past the start keeps the tank on the ground.
		Input.Key("s", 2f);
		// Backing up for 2 s from about 5.5 ahead ends 5 to 7 behind the start, with y the same to
		// one decimal.
		Engine.Run(2.1f);
		Assert.InRange(player.position.z, start.z - 7f, start.z - 5f);
		Assert.Equal(start.y, player.position.y, 1);
	}

	[Fact]
	public void BossKillsScore133AndHealthCapsAt100AndSlippedVehiclesCostByTag()
	{
		StartRound();
		// One frame passes before the Counter's methods are called directly.
		Engine.Frame();
		counter.health = 95;
		// A boss kill scores 133 and heals, here from 95 up to the 100 cap; AddHealth(11) at the
		// cap leaves 100.
		counter.AddBossVehicleScore();
		Assert.Equal(133, counter.score);
		Assert.Equal(100, counter.health);
		counter.AddHealth(11);
		Assert.Equal(100, counter.health);

		// Slipping costs 7 for Tank, 12 for Supply Truck, 22 for Boss Tank and nothing for
		// Projectile, yet all four count in vehiclesSlippedBy: 100 − 41 = 59.
		foreach (string tag in new[] { "Tank", "Supply Truck", "Boss Tank", "Projectile" })
			counter.AddVehicleSlippedBy(tag);
		Assert.Equal(100 - 7 - 12 - 22, counter.health);
		Assert.Equal(4, Counter.vehiclesSlippedBy);
	}

	[Fact]
	public void EachExplosionRaisesTheScoresBy10UntilThreeQuietSecondsResetThem()
	{
		StartRound();
		Engine.Frame();
		// Four explosions add 40 to each score: small 63 + 40 = 103, large 91 + 40 = 131.
		for (int i = 0; i < 4; i++)
			counter.AddExplosion();
		counter.AddSmallVehicleScore();
		counter.AddLargeVehicleScore();
		Assert.Equal(103 + 131, counter.score);
		Engine.Run(2f);
		// KeepExplosions at 2 s holds the count, so at 4 s it is still 4; 3.1 s after keeping it
		// is 0, and a small vehicle is worth 63 again.
		counter.KeepExplosions();
		Engine.Run(2f);
		Assert.Equal(4, counter.numExplosions);
		Engine.Run(1.1f);
		Assert.Equal(0, counter.numExplosions);
		counter.AddSmallVehicleScore();
		Assert.Equal(103 + 131 + 63, counter.score);
	}
}
