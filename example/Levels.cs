// Builds each level's objects in code, as ../shared/PLAN.md lists them: the engine's scene files are
// not written. Every texture, sound and prefab that no script needs filled in is a blank placeholder
// named after the field it fills (Add).
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Makes each level's objects straight into Engine's scene. Add gives the scripts' Transform,
/// AudioClip and Texture fields placeholders, and some of these are then replaced by prefabs that
/// carry the script a spawn should copy.
/// </summary>
static class Levels
{
	/// <summary>
	/// Level 0 is the menu whatever the spawner; otherwise any spawner other than Body or Body__2,
	/// TEXT_body included, builds Climb.
	/// </summary>
	public static void Build(int level, string spawner)
	{
		if (level == 0)
			Menu();
		else if (spawner == "Body")
			Endless();
		else if (spawner == "Body__2")
			Timed();
		else
			Climb();
	}

	static void Menu()
	{
		var menu = new GameObject("__menu");
		menu.Add<Animator>();
		menu.Add<AudioSource>();
		menu.Add<Collider>().isTrigger = true;
		// Program.Hit uses this object, found by the name __menu, when the scene has no Player.
		menu.Add<__menu>();
		foreach (var plane in new[] { "Plane1", "Plane1", "Plane2", "Plane3" })
			new GameObject(plane).Add<Animator>().enabled = false;
		var ape = new GameObject("ape");
		ape.Add<MeshRenderer>().enabled = false;
		ape.Add<__gorillaTexture>();
		new GameObject("DelFire");
		new GameObject("Camera_mainBody").Add<Animator>();
		var banana = new GameObject("banana") { tag = "bananaFall" };
		banana.Add<bananaFall>();
		banana.Add<Collider>();
	}

	static void Climb()
	{
		var spawner = new GameObject("spawner");
		spawner.Add<AudioSource>();
		var body = spawner.Add<TEXT_body>();
		// Replaces Add's blank endPrefab with a prefab holding EndPreFab_Text, which Instantiate
		// copies into each spawned end object.
		body.endPrefab = Prefab<EndPreFab_Text>("endPrefab");
		body.spawnpointdel = Enumerable.Range(0, 3).Select(i => new GameObject("spawnpoint" + i)).ToArray();
		// An array field, so Add named its placeholders by slot, as in 'spawn
		// platformPrefabs10[4]'.
		Platforms(body.platformPrefabs10);
		var player = Player<TEXT_player>();
		player.gameObject.Add<Renderer>();
		player.gameObject.Add<Animator>();
		player.TimeController = Prefab<TimeController_TEXT>("TimeController");
		var gorilla = new GameObject("gorilla");
		gorilla.Add<Animator>();
		gorilla.Add<GORILA>();
		new GameObject("fireController").Add<fireController>().tagObj = new[] { new GameObject("fire1"), new GameObject("fire2") };
		new GameObject("TP") { tag = "TP" }.transform.position = new Vector3(0, 10, 0.4f);
		var light = new GameObject("light");
		light.Add<Light>();
		light.Add<BGlight>();
		Scenery<BackGround_Text>();
		Scenery<buildings>();
		Scenery<changingTexture>();
		DeadZone();
	}

	static void Endless()
	{
		var spawner = new GameObject("spawner");
		spawner.Add<AudioSource>();
		var body = spawner.Add<Body>();
		// These are single Transforms, so their placeholders carry no index, as in 'spawn
		// platformPrefabs4'.
		Platforms(body.platformPrefabs, body.platformPrefabs1, body.platformPrefabs2, body.platformPrefabs3, body.platformPrefabs4);
		body.endPrefab = Prefab<endPrefab>("endPrefab");
		Player<player>().TimeController = Prefab<TimeController>("TimeController");
		Scenery<Background>();
		var bonus = new GameObject("BONUS");
		bonus.Add<Rigidbody>();
		bonus.Add<BONUS>();
		DeadZone();
	}

	static void Timed()
	{
		var body = new GameObject("spawner").Add<Body__2>();
		Platforms(body.platformPrefabs);
		body.endPrefab = Prefab<End__2Prefab>("endPrefab");
		var enabler = new GameObject("EnablePlayer").Add<EnablePlayer>();
		enabler.enablePlayer = Player<player>();
		Scenery<Background_2>();
	}

	/// <summary>
	/// Named and tagged Player, which Program.Report and Program.Hit look for; T is added after the
	/// Rigidbody, Collider and AudioSource.
	/// </summary>
	static T Player<T>() where T : Component, new()
	{
		var player = new GameObject("Player") { tag = "Player" };
		player.Add<Rigidbody>();
		player.Add<Collider>();
		player.Add<AudioSource>();
		return player.Add<T>();
	}

	static void Scenery<T>() where T : Component, new()
	{
		// Named after the script, because the Renderer's material names its object in texture
		// lines such as 'texture buildings texturesss[1]'.
		var scenery = new GameObject(typeof(T).Name);
		scenery.Add<Renderer>();
		scenery.Add<T>();
	}

	static void DeadZone()
	{
		var zone = new GameObject("deadZone") { tag = "dead" };
		zone.Add<Collider>().isTrigger = true;
		zone.Add<deadZone>().angelPrefab = Prefab<angel>("angel");
	}

	static void Platforms(params Transform[] prefabs)
	{
		// Instantiate copies the tag, so spawned clones are tagged platforms too;
		// FindGameObjectWithTag searches only the scene, so 'hit platforms' meets a clone and
		// never these prefabs.
		foreach (var prefab in prefabs)
			prefab.gameObject.tag = "platforms";
	}

	static Transform Prefab<T>(string name) where T : Component, new()
	{
		// The true flag keeps it out of the scene; 'spawn' lines print this name, as in 'spawn
		// endPrefab'.
		var prefab = new GameObject(name, true);
		prefab.Add<T>();
		return prefab.transform;
	}

	/// <summary>Adds the component and fills its empty texture, sound and prefab fields with placeholders.</summary>
	static T Add<T>(this GameObject owner) where T : Component, new()
	{
		var component = owner.AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
		{
			var type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
			if (type != typeof(Transform) && type != typeof(AudioClip) && type != typeof(Texture) && type != typeof(Texture2D))
				continue;
			// A field already holding an array keeps its length and gets one placeholder per slot,
			// named field[i]; a non-array field is replaced whatever it held.
			if (field.GetValue(component) is Array array)
				for (var i = 0; i < array.Length; i++)
					array.SetValue(Placeholder(type, field.Name + "[" + i + "]"), i);
			else
				field.SetValue(component, Placeholder(type, field.Name));
		}
		return component;
	}

	/// <summary>
	/// A Texture field gets a Texture2D too; the AudioClip's name is what 'sound' lines print.
	/// </summary>
	static Object Placeholder(Type type, string name) =>
		type == typeof(Transform) ? new GameObject(name, true).transform
		: type == typeof(AudioClip) ? new AudioClip { name = name }
		: new Texture2D { name = name };
}
