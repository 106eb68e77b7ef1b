// The two game scenes (build indexes 3 and 4), their prefabs, and the Explosion Test scene (5).
// Layout: the camera at (115, 60, 132), turned 10 degrees down, looks along +z at a road along +x (z 156-164, top at
// y 50, half a unit above the terrain) where vehicles drive from x 88 to the catcher at x 145; turret spots stand on
// the roadside strip (z 146-156). The terrain reaches 120 units behind the player's tank, for drive mode.
// From that height a rocket aimed at the far lane passes over the near one.
using UnityEngine;

public static class GameScenes
{
	public static void BuildHuns()
	{
		BuildRound(false);
	}

	public static void BuildClassic()
	{
		BuildRound(true);
	}

	public static void BuildExplosionTest()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent(typeof(Camera));
		((InitExp)camera.AddComponent(typeof(InitExp))).expPrefab = Prefabs.TurtleExplosion().transform;
		Scenes.AddManager(camera);
	}

	static void BuildRound(bool classic)
	{
		Prefabs prefabs = new Prefabs();
		GUISkin skin = new GUISkin { name = "game skin" };

		GameObject game = new GameObject("Game");
		Scenes.AddManager(game);
		Counter counter = (Counter)game.AddComponent(typeof(Counter));
		counter.classicMode = classic;
		counter.theSkin = skin;
		counter.sliderBackground = new Texture2D(1, 1) { name = "slider background" };
		counter.slider = new Texture2D(1, 1) { name = "slider" };
		((ClassicCounter)game.AddComponent(typeof(ClassicCounter))).theSkin = skin;
		((TipsHUD)game.AddComponent(typeof(TipsHUD))).TheSkin = skin;
		game.AddComponent(typeof(BackToMainMenu));
		((PauseMenu)game.AddComponent(typeof(PauseMenu))).theSkin = skin;
		GameObject music = new GameObject("Music");
		if (classic)
			music.AddComponent(typeof(ClassicMusicPlayer));
		else
		{
			music.AddComponent(typeof(AudioSource));
			// The song streamed while the menus were up, where it came down; else a blank placeholder.
			((HunsMusicPlayer)music.AddComponent(typeof(HunsMusicPlayer))).hunsSong = Manager.hunsMusicClip ? Manager.hunsMusicClip : new AudioClip { name = "huns song" };
		}

		// The ground, "Static Stuff" (the road first, which a mine passes through): the road and the roadside strip,
		// and the terrain half a unit below them, so that a rocket lands on one; hills behind that stop stray rockets.
		Ground("Road", new Vector3(115f, 49.75f, 160f), new Vector3(240f, 0.5f, 8f), "Static Stuff");
		Ground("Roadside", new Vector3(115f, 49.75f, 151f), new Vector3(240f, 0.5f, 10f), "Static Stuff");
		Ground("Terrain", new Vector3(115f, 44.5f, 110f), new Vector3(240f, 10f, 200f), "Static Stuff");
		Ground("Hills", new Vector3(115f, 60f, 195f), new Vector3(240f, 20f, 10f), "Untagged");

		// The player's own tank on the ground, the camera above it with the launchers, and the tank's model that
		// drive mode brings in front of the camera.
		GameObject player = new GameObject("Player Tank");
		player.transform.position = new Vector3(115f, 51f, 132f);
		CharacterController controller = (CharacterController)player.AddComponent(typeof(CharacterController));
		controller.radius = 1.5f;
		controller.height = 3f;
		player.AddComponent(typeof(Anberlin));
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.parent = player.transform;
		camera.transform.localPosition = new Vector3(0f, 9f, 0f);
		camera.transform.localRotation = Quaternion.Euler(10f, 0f, 0f);
		camera.AddComponent(typeof(Camera));
		camera.AddComponent(typeof(SmoothRandomPosition));
		LaunchProjectileMouse rockets = (LaunchProjectileMouse)camera.AddComponent(typeof(LaunchProjectileMouse));
		rockets.projectile = prefabs.rocket;
		rockets.speed = 80;
		((LaunchMineMouse)camera.AddComponent(typeof(LaunchMineMouse))).mine = prefabs.mine;
		GameObject model = Prefabs.Part("Player Tank Model", camera, new Vector3(0.0139f, -0.307f, -0.051f));
		model.AddComponent(typeof(MoveTankInFrontOfCamera));
		foreach (float side in new[] { -0.1f, 0.1f })
			Prefabs.Part("Player Tread", model, new Vector3(side, -0.05f, 0f)).AddComponent(typeof(CheatTreadTextureOffset));

		// Vehicles start at x 88 facing +x; VehicleSpawn reads its lanes from its box (local x 2-10, so z 164-156).
		GameObject spawn = new GameObject("Vehicle Spawn");
		spawn.transform.position = new Vector3(88f, 50.6f, 166f);
		spawn.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		Prefabs.Box(spawn, new Vector3(6f, 0f, 0f), new Vector3(8f, 1f, 0f), true);
		VehicleSpawn vehicles = (VehicleSpawn)spawn.AddComponent(typeof(VehicleSpawn));
		vehicles.tank = prefabs.tank;
		vehicles.supplyTruck = prefabs.supplyTruck;
		vehicles.bossTank = prefabs.bossTank;
		vehicles.rateOfSpawn = 3f;

		// In the classic round slipped vehicles are only removed: the catcher's tag says so.
		GameObject catcher = new GameObject("Vehicle Catcher") { tag = classic ? "StaticStuff" : "Untagged" };
		catcher.transform.position = new Vector3(145f, 53f, 160f);
		Prefabs.Box(catcher, Vector3.zero, new Vector3(4f, 6f, 20f), true);
		catcher.AddComponent(typeof(VehicleCatcher));
		GameObject objectCatcher = new GameObject("Object Catcher");
		objectCatcher.transform.position = new Vector3(115f, 20f, 170f);
		Prefabs.Box(objectCatcher, Vector3.zero, new Vector3(400f, 20f, 200f), true);
		objectCatcher.AddComponent(typeof(ObjectCatcher));

		GameObject turrets = new GameObject("Turret Spawn");
		turrets.transform.position = new Vector3(115f, 53f, 150f);
		Transform[] spots = new Transform[3];
		for (int i = 0; i < spots.Length; i++)
		{
			GameObject spot = new GameObject("Turret Spot");
			spot.transform.parent = turrets.transform;
			spot.transform.localPosition = new Vector3(10f * (i - 1), 0f, 0f);
			spot.AddComponent(typeof(TurretPosChecker));
			spots[i] = spot.transform;
		}
		TurretSpawn turretSpawn = (TurretSpawn)turrets.AddComponent(typeof(TurretSpawn));
		turretSpawn.children = spots;
		turretSpawn.turretGameObject = prefabs.turret;

		GameObject upgrades = new GameObject("Weapons Upgrades Spawn");
		upgrades.transform.position = new Vector3(115f, 70f, 148f);
		((WeaponsUpgradesSpawn)upgrades.AddComponent(typeof(WeaponsUpgradesSpawn))).upgrades = new[] { prefabs.speedUpgrade, prefabs.trippleUpgrade };

		GameObject storms = new GameObject("Storm Launcher");
		storms.transform.position = new Vector3(115f, 110f, 160f);
		((LaunchRocketStorm)storms.AddComponent(typeof(LaunchRocketStorm))).RocketStormPrefab = prefabs.rocketStorm;
		((Armageddon)storms.AddComponent(typeof(Armageddon))).RocketStormPrefab = prefabs.rocketStorm;
	}

	static void Ground(string name, Vector3 center, Vector3 size, string tag)
	{
		GameObject go = Prefabs.Part(name, null, center, tag);
		Prefabs.Box(go, Vector3.zero, size);
	}
}
