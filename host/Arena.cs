// Scenes 2–4: the arena. The player stands at the origin looking along +z; the enemies come from
// spawn points ahead of him on that line, so that his shots meet them.
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Sets a public field if the script has it, as the Inspector would.</summary>
	static void Wire(MonoBehaviour script, string field, object value)
	{
		// GetField with no binding flags finds only public fields, so a field that the script
		// lacks or keeps private is skipped without an error; this lets one builder serve scripts
		// that declare different sets of fields.
		FieldInfo f = script.GetType().GetField(field);
		if (f != null)
		{
			f.SetValue(script, value);
		}
	}

	/// <summary>
	/// Builds a weapon as a child of the camera: its script, an _anim child holding both an
	/// Animator and an Animation, a root transform, a drawn muzzle one unit ahead along local z,
	/// and its sound and skin assets, each wired by field name.
	/// </summary>
	static GameObject Weapon<T>(string name, GameObject camera) where T : MonoBehaviour, new()
	{
		GameObject w = Make(name, camera);
		w.AddComponent<AudioSource>();
		T script = w.AddComponent<T>();
		GameObject anim = Make("_anim", w);
		Wire(script, "_anim", anim.AddComponent<Animator>());
		anim.AddComponent<Animation>();
		// The script declares weaponRoot or swayTransform; the child is named after the one that
		// exists, so a script with neither still gets a child called swayTransform, which Wire
		// then leaves unassigned.
		string root = script.GetType().GetField("weaponRoot") != null ? "weaponRoot" : "swayTransform";
		Wire(script, root, Make(root, w).transform);
		Wire(script, "_muzzle", Shape("_muzzle", w, 0, 0, 1));
		foreach (string clip in new string[] { "_shootSes", "_reloadSes", "_emtySes" })
		{
			Wire(script, clip, Asset<AudioClip>(clip));
		}
		Wire(script, "mySkin", Asset<GUISkin>("mySkin"));
		return w;
	}

	/// <summary>A prefab enemy: drawn, tagged "bocek" and tall enough to meet the camera's ray.</summary>
	static T Enemy<T>(string name, float x, float z) where T : MonoBehaviour, new()
	{
		GameObject e = Shape(name, null, x, 0, z);
		// Box centres the collider at half its height, so it spans y 0 to 2.4 and covers the
		// camera's eye height of 1.6 when the enemy stands level with the player.
		Box(e, 1.5f, 2.4f, 1, "bocek");
		e.AddComponent<AudioSource>();
		T script = e.AddComponent<T>();
		Wire(script, "_nav", e.AddComponent<NavMeshAgent>());
		Wire(script, "olme", Asset<AudioClip>("olme"));
		Animator animator = e.AddComponent<Animator>();
		// The script must declare a public _anim field, or GetField gives null here; a GameObject
		// field gets a drawn child at y 1, and any other type gets the Animator plus two drawn
		// parts at y 1.5 and 0.5.
		if (script.GetType().GetField("_anim").FieldType == typeof(GameObject))
		{
			Wire(script, "_anim", Shape("_anim", e, 0, 1, 0));
		}
		else
		{
			Wire(script, "_anim", animator);
			Shape("parca0", e, 0, 1.5f, 0);
			Shape("parca1", e, 0, 0.5f, 0);
		}
		return script;
	}

	/// <summary>A parent at z on the player's line, with two points under it further on.</summary>
	static Transform SpawnPoints<T>(float z, float x = 0, float step = 2) where T : MonoBehaviour, new()
	{
		// The parent sits at world z, and the points are its children at local (x, 0, step) and
		// (-x, 0, 2 × step); with z 20 and the defaults, the points lie at z 22 and 24 on the
		// player's line.
		GameObject points = Make("spawnpoints", null, 0, 0, z);
		points.AddComponent<T>();
		Make("nokta1", points, x, 0, step);
		Make("nokta2", points, -x, 0, 2 * step);
		return points.transform;
	}

	/// <summary>A prefab crate: a trigger tagged after its kind, gone after 15 s.</summary>
	static Transform Crate(string kind)
	{
		GameObject crate = Shape(kind);
		// Box returns the collider that it added, so the trigger flag goes on that collider: a 1 ×
		// 1 × 1 box centred at y 0.5.
		Box(crate, 1, 1, 1, kind).isTrigger = true;
		crate.AddComponent<kutuKapat>();
		PlayerLoop.Prefab(crate);
		return crate.transform;
	}

	/// <summary>
	/// Host.Boot registers this builder for scenes 2, 3 and 4, so each arena starts with the same
	/// objects.
	/// </summary>
	public static void Arena()
	{
		GameObject player = Make("Player");
		player.tag = "Player";
		// Begin makes the player the target of tap commands, so button names are sent as messages
		// to every script on the player, gameManager among them.
		Begin(player);
		player.AddComponent<CharacterController>();
		gameManager game = player.AddComponent<gameManager>();
		weaponManager weapons = player.AddComponent<weaponManager>();
		health life = player.AddComponent<health>();
		life.controller = player.GetComponent<CharacterController>();
		life.heart = Asset<Texture2D>("heart");
		life._damage = Asset<Texture2D>("_damage");
		life._fall = Asset<Texture>("_fall");

		// Child of the player at eye height 1.6, looking along +z because Make gives it the
		// identity rotation; every weapon below hangs under it.
		GameObject camera = MainCamera(player, 0, 1.6f, 0);
		camera.AddComponent<CrosshairController>().crosshairTexture = Asset<Texture2D>("crosshairTexture");
		weapons.tabanca = Weapon<Tabanca>("tabanca", camera);
		weapons.otomatik = Weapon<playerControl>("otomatik", camera);
		weapons.bazookaObject = Weapon<BazookaWeapon>("bazookaObject", camera);
		weapons.lazer = Weapon<laser>("lazer", camera);
		weapons.uziGun = Weapon<UziWeapon>("uziGun", camera);
		weapons.menuBtn = Assets<Texture2D>("menuBtn", 5);
		weapons.mySkin = Asset<GUISkin>("mySkin");
		weapons.landfx = Asset<AudioClip>("landfx");
		// The same five weapon objects, in the order in which they were built above.
		game.silah = new GameObject[] { weapons.tabanca, weapons.otomatik, weapons.bazookaObject, weapons.lazer, weapons.uziGun };
		game.mySkin = weapons.mySkin;
		game.loadingTexture = Asset<Texture>("loadingTexture");
		game.crateSound = Asset<AudioClip>("crateSound");

		BazookaWeapon bazooka = weapons.bazookaObject.GetComponent<BazookaWeapon>();
		// The launch point sits 1.5 ahead of and 0.2 below the bazooka's origin, in the bazooka's
		// local space.
		bazooka._point = Make("_point", weapons.bazookaObject, 0, -0.2f, 1.5f).transform;
		GameObject rocket = Shape("_rocket");
		// The collider is added directly, not through Box, so its centre stays at the rocket's
		// origin; the Rigidbody makes Physics.Step move the rocket by its velocity.
		BoxCollider body = rocket.AddComponent<BoxCollider>();
		body.size = new Vector3(0.4f, 0.4f, 0.4f);
		bazooka._rocket = rocket.AddComponent<Rigidbody>();
		bozukaMermi2 flight = rocket.AddComponent<bozukaMermi2>();
		flight.obje = Make("obje", rocket);
		flight.obje.AddComponent<bozukaMermi>();
		// The 5 × 5 × 5 trigger is the blast area; its object starts inactive, and inactive
		// objects give no colliders, so it meets nothing until it is switched on.
		BoxCollider blast = flight.obje.AddComponent<BoxCollider>();
		blast.size = new Vector3(5, 5, 5);
		blast.isTrigger = true;
		flight.obje.SetActive(false);
		PlayerLoop.Prefab(rocket);

		// Half a unit ahead of the camera and under it, so the damage marker isaret moves with the
		// view.
		damageholder hurt = Make("damageholder", camera, 0, 0, 0.5f).AddComponent<damageholder>();
		hurt.gameObject.AddComponent<AudioSource>();
		hurt._pain = Asset<AudioClip>("_pain");
		hurt.isaret = Shape("isaret", hurt.gameObject);

		// The touch controls hold the play buttons: pause hides them with the controls.
		GameObject controls = Make("CF-FPP");
		game.buttonlar = Make("buttonlar", controls);
		game.healthButtons = Make("healthButtons", controls);
		// pauseButton is not under CF-FPP and starts inactive, so resume and mainMenu cannot be
		// tapped until it is shown, while pause, shopBullet and shopHealth can.
		game.pauseButton = Make("pauseButton");
		Buttons(game.buttonlar, "pause");
		Buttons(game.healthButtons, "shopBullet", "shopHealth");
		Buttons(game.pauseButton, "resume", "mainMenu");
		game.pauseButton.SetActive(false);

		bocekSpawn bugs = Make("bocekSpawn").AddComponent<bocekSpawn>();
		// Each enemy prefab is built at the origin; the spawners keep only its transform, and the
		// loop below hands all three to PlayerLoop.Prefab.
		bugs.bocek = Enemy<bocukAI>("bocek", 0, 0).transform;
		// Spawn parents at z 20, 32 and 24 put the bug points at 22 and 24, the zombie points at
		// 34 and 36 and the eagle points at 26 and 28.
		bugs.spawnpoints = SpawnPoints<spawnManger>(20);
		zombiSpawn zombies = Make("zombiSpawn").AddComponent<zombiSpawn>();
		zombiAI zombie = Enemy<zombiAI>("zombi", 0, 0);
		zombie.olmeAnimasyon = Shape("olmeAnimasyon", zombie.gameObject);
		zombie.olmeAnimasyon.SetActive(false);
		zombies.zombi = zombie.transform;
		zombies.spawnpoints = SpawnPoints<spawnManger>(32);
		kartalSpawn eagles = Make("kartalSpawn").AddComponent<kartalSpawn>();
		eagles.zombi = Enemy<kartalAI>("kartal", 0, 0).transform;
		eagles.spawnpoints = SpawnPoints<spawnManger>(24);
		eagles._count = 2;
		foreach (Transform prefab in new Transform[] { bugs.bocek, zombies.zombi, eagles.zombi })
		{
			PlayerLoop.Prefab(prefab.gameObject);
		}
		// Across the zombies' way only: the bugs and eagles come from in front of it.
		Box(Shape("level", null, 0, 0, 29), 4, 0.9f, 1, "level");

		kutuSpawn crates = Make("kutuSpawn").AddComponent<kutuSpawn>();
		crates.kutuMermi = Crate("kutuMermi");
		crates.kutuCan = Crate("kutuCan");
		// With z -2, x 0 and step 2, both crate points fall on the player's line, at world z 0 and
		// 2.
		crates.spawnpoints = SpawnPoints<KutuSpawnManger1>(-2, 0, 2);

		// Placed 45 ahead on +z, with the player as its target.
		SimpleEnemyAI simple = Enemy<SimpleEnemyAI>("SimpleEnemyAI", 0, 45);
		simple._target = player.transform;
		yapayZeki soldier = Shape("yapayZeki", null, 12, 0, 8).AddComponent<yapayZeki>();
		// A yaw of 90° turns its forward from +z to +x, so Show reports it as turned 90.
		soldier.transform.rotation = Quaternion.Euler(0, 90, 0);
		soldier._nav = soldier.gameObject.AddComponent<NavMeshAgent>();
		soldier.gameObject.AddComponent<Animator>();
		soldier._target = player.transform;
		soldier._raycaster = Make("_raycaster", soldier.gameObject, 0, 1.5f, 0).transform;
		// The muzzle is wired as the MeshRenderer that Shape added; it and the ray origin share
		// height 1.5, with the muzzle 0.8 ahead in local space.
		soldier.muzzle = Shape("muzzle", soldier.gameObject, 0, 1.5f, 0.8f).GetComponent<MeshRenderer>();
	}
}
