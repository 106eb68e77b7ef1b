// The game scenes' prefabs, built as GameObject trees and kept out of the scene (Engine.MakePrefab), with blank
// placeholder art.
using UnityEngine;

public class Prefabs
{
	public GameObject tank, supplyTruck, bossTank, rocket, turret, mine, rocketStorm, speedUpgrade, trippleUpgrade, explosion;

	/// <summary>Builds every prefab of a game scene.</summary>
	public Prefabs()
	{
		GameObject decal = Prefab(Part("Decal", null, Vector3.zero));
		GameObject rocketExplosion = Prefab(Emitter(Part("Rocket Explosion", null, Vector3.zero)));
		rocketExplosion.AddComponent(typeof(ProjectileExplosion));
		rocketExplosion.AddComponent(typeof(StopParticleEmit));
		explosion = Prefab(Emitter(Part("Explosion", null, Vector3.zero)));
		explosion.AddComponent(typeof(Explosion));
		rocket = Rocket("Rocket", rocketExplosion, decal);
		tank = Vehicle("Tank", new Vector3(2.4f, 1.2f, 4.5f), typeof(TreadTextureOffset), typeof(VehicleStartBurnParticles));
		supplyTruck = Vehicle("Supply Truck", new Vector3(2.4f, 1.2f, 5f), typeof(TreadTextureOffset), typeof(VehicleStartBurnParticles));
		bossTank = Vehicle("Boss Tank", new Vector3(3f, 1.2f, 6f), typeof(BossTreadTextureOffset), typeof(VehicleBurn));
		turret = Turret(Rocket("Turret Rocket", rocketExplosion, decal));
		mine = Mine();
		rocketStorm = RocketStorm(rocketExplosion, decal);
		speedUpgrade = Upgrade("Speed Upgrade", UpgradeType.Speed);
		trippleUpgrade = Upgrade("Tripple Upgrade", UpgradeType.Tripple);
	}

	/// <summary>The explosion of the Explosion Test scene: particle turtles only.</summary>
	public static GameObject TurtleExplosion()
	{
		GameObject go = Prefab(Emitter(Part("Explosion", null, Vector3.zero)));
		go.AddComponent(typeof(ExplosionManager));
		return go;
	}

	public static GameObject Prefab(GameObject go)
	{
		return Engine.MakePrefab(go);
	}

	/// <summary>An object with a blank material, under a parent when one is given.</summary>
	public static GameObject Part(string name, GameObject parent, Vector3 localPosition, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		((Renderer)go.AddComponent(typeof(Renderer))).sharedMaterial = new Material { name = name };
		return go;
	}

	public static BoxCollider Box(GameObject go, Vector3 center, Vector3 size, bool trigger = false)
	{
		BoxCollider box = (BoxCollider)go.AddComponent(typeof(BoxCollider));
		box.center = center;
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	public static SphereCollider Sphere(GameObject go, float radius, bool trigger = false)
	{
		SphereCollider sphere = (SphereCollider)go.AddComponent(typeof(SphereCollider));
		sphere.radius = radius;
		sphere.isTrigger = trigger;
		return sphere;
	}

	public static Rigidbody Body(GameObject go, bool gravity = true)
	{
		Rigidbody body = (Rigidbody)go.AddComponent(typeof(Rigidbody));
		body.useGravity = gravity;
		return body;
	}

	/// <summary>A particle emitter that starts switched off: the scripts turn it on.</summary>
	public static GameObject Emitter(GameObject go)
	{
		ParticleEmitter emitter = (ParticleEmitter)go.AddComponent(typeof(ParticleEmitter));
		emitter.emit = false;
		emitter.minEnergy = 0.5f;
		return go;
	}

	static GameObject Rocket(string name, GameObject explosion, GameObject decal)
	{
		GameObject go = Part(name, null, Vector3.zero, "Projectile");
		Body(go, false);
		Sphere(go, 0.3f);
		Projectile projectile = (Projectile)go.AddComponent(typeof(Projectile));
		projectile.explosionPrefab = explosion.transform;
		projectile.decal = decal;
		projectile.isTurretRocket = name == "Turret Rocket";
		return Prefab(go);
	}

	/// <summary>
	/// A vehicle: a heavy body and a 1.2 high box round the root, which spawns 0.6 above the road; its parts (tagged
	/// "Parts") break off when it blows up.
	/// </summary>
	GameObject Vehicle(string name, Vector3 size, System.Type treads, System.Type burn)
	{
		GameObject go = new GameObject(name) { tag = name };
		Body(go).mass = 100f;
		Box(go, Vector3.zero, size);
		go.AddComponent(typeof(VehicleMove));
		VehicleHit hit = (VehicleHit)go.AddComponent(typeof(VehicleHit));
		hit.explosionPrefab = explosion;
		Part("Hull", go, Vector3.zero, "Parts").AddComponent(typeof(VehicleExplode));
		GameObject cannon = Part("Cannon", go, new Vector3(0f, 0.5f, 0f), "Parts");
		cannon.AddComponent(typeof(VehicleExplode));
		cannon.AddComponent(typeof(RotateTurret));
		foreach (float side in new[] { -1f, 1f })
		{
			GameObject tread = Part(side < 0f ? "Left Tread" : "Right Tread", go, new Vector3(side * size.x / 2f, -0.3f, 0f), "Parts");
			tread.AddComponent(typeof(RemoveParts));
			tread.AddComponent(treads);
			tread.AddComponent(typeof(StopTreads));
		}
		GameObject hatch = Part("Hatch", go, new Vector3(0f, 0.6f, -0.5f), "Parts");
		hatch.AddComponent(typeof(RemoveParts));
		hatch.AddComponent(typeof(IgnorePieces));
		hit.fire = Emitter(Part("Fire", go, new Vector3(0f, 0.4f, 0f), "Parts"));
		hit.fire.AddComponent(burn);
		hit.fire.AddComponent(typeof(Detach));
		return Prefab(go);
	}

	/// <summary>A low turret that drops onto its spot, with a trigger ball that reaches the road; its rockets fly 1 above it.</summary>
	GameObject Turret(GameObject turretRocket)
	{
		GameObject go = Part("Turret", null, Vector3.zero, "Turret");
		Body(go);
		Box(go, Vector3.zero, new Vector3(1.2f, 0.6f, 1.2f));
		Turret turretScript = (Turret)go.AddComponent(typeof(Turret));
		turretScript.rocketPrefab = turretRocket;
		turretScript.explosionPrefab = explosion;
		((RotateTurret)go.AddComponent(typeof(RotateTurret))).notTankTurret = true;
		// Tagged as a part, so that a mine beside the turret doesn't take the ball for a vehicle.
		GameObject range = new GameObject("Turret Range") { tag = "Parts" };
		range.transform.parent = go.transform;
		Sphere(range, 10f, true);
		range.AddComponent(typeof(TurretTrigger));
		range.AddComponent(typeof(SphereIgnoreCollision));
		return Prefab(go);
	}

	/// <summary>
	/// A mine: its sphere becomes the trigger once armed, its box keeps it on the ground; drag brings it to rest.
	/// </summary>
	GameObject Mine()
	{
		GameObject blast = Prefab(Emitter(Part("Mine Explosion", null, Vector3.zero)));
		blast.AddComponent(typeof(MineExplosion));
		blast.AddComponent(typeof(ExplosionManager));
		GameObject backup = Prefab(Emitter(Part("Backup Mine Explosion", null, Vector3.zero)));
		backup.AddComponent(typeof(MineExplosion));
		GameObject go = Part("Mine", null, Vector3.zero);
		Body(go).drag = 0.8f;
		Sphere(go, 0.4f);
		Box(go, Vector3.zero, new Vector3(0.6f, 0.6f, 0.6f));
		Mine mineScript = (Mine)go.AddComponent(typeof(Mine));
		mineScript.explosionPrefab = blast.transform;
		mineScript.backupExplosionPrefab = backup.transform;
		ChangeMaterial blink = (ChangeMaterial)go.AddComponent(typeof(ChangeMaterial));
		blink.material1 = new Material { name = "Mine Light On" };
		blink.material2 = new Material { name = "Mine Light Off" };
		return Prefab(go);
	}

	/// <summary>Three rockets falling together.</summary>
	static GameObject RocketStorm(GameObject explosion, GameObject decal)
	{
		GameObject go = new GameObject("Rocket Storm");
		Body(go, false).isKinematic = true;
		go.AddComponent(typeof(RocketStorm));
		foreach (float x in new[] { -4f, 0f, 4f })
		{
			GameObject stormRocket = Part("Storm Rocket", go, new Vector3(x, 0f, 0f), "Projectile");
			Sphere(stormRocket, 0.4f);
			Projectile projectile = (Projectile)stormRocket.AddComponent(typeof(Projectile));
			projectile.explosionPrefab = explosion.transform;
			projectile.decal = decal;
		}
		return Prefab(go);
	}

	static GameObject Upgrade(string name, UpgradeType type)
	{
		GameObject go = Part(name, null, Vector3.zero);
		Body(go);
		Box(go, Vector3.zero, new Vector3(1.5f, 1.5f, 1.5f));
		((WeaponUpgrade)go.AddComponent(typeof(WeaponUpgrade))).upgradeType = type;
		return Prefab(go);
	}
}
