/*
 * Builds each playable scene in code, as the editor's saved scene would hold it. Build empties the
 * engine's scene and makes the objects for the splash, the menu or a fighter battle. Add sets the
 * Inspector's values on each script, then Inspector fills every reference left null. Objects made
 * with Prefab stay outside the scene but are listed in prefabs, so their scripts are filled too,
 * and every copy a spawner makes carries those references.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes as the editor holds them: their objects, the Inspector's values and blank prefabs.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Each name is both a battle scene and the class name of its fighter, which Build looks up by
	/// that name; Program lists these names in its usage line.
	/// </summary>
	public static readonly string[] fighters = {
		"akashi", "captainyamato", "chocho", "deidera", "edoitachi", "hinata", "inojin", "itachi", "iwebe",
		"kabuto", "kagura", "kaguya", "kisame", "madarauchiha", "mifunesamuri", "minato", "mitsuki",
		"narutohokage", "rinnegansasuke", "sagehashirama", "sai", "shishu", "snakeshinobi", "stl", "tenten",
		"uzumakiboruto" };

	/// <summary>
	/// The prefabs that Prefab made for the current scene, cleared on each Build. The blank prefabs
	/// that Inspector makes for GameObject fields are not added here.
	/// </summary>
	static readonly List<GameObject> prefabs = new List<GameObject>();

	/// <summary>Begins the named scene; false for a name it doesn't know.</summary>
	public static bool Build(string name)
	{
		Engine.NewScene();
		prefabs.Clear();
		if (name == "splash") {
			Add<enterroom>(new GameObject("enterroom"), ("timegiven", 3f), ("roomtoenter", 1));
		} else if (name == "menu") {
			var menu = new GameObject("menu");
			Add<entermenu>(menu, ("required", 4));
			Add<enterbattle>(menu);
			var balance = new GameObject("moneybalance");
			balance.AddComponent<Text>();
			Add<moneybalance>(balance);
		} else if (Array.IndexOf(fighters, name) >= 0) {
			// The fighter class carries the scene's name and is looked up, with no namespace, in
			// the assembly that holds the health script.
			Battle(typeof(health).Assembly.GetType(name));
		} else {
			return false;
		}
		// Runs only after every object exists, so a reference filled by type finds its script
		// wherever in the scene that script was made.
		Inspector();
		return true;
	}

	static void Battle(Type fighterType)
	{
		var fighter = new GameObject("fighter") { tag = "Player" };
		fighter.AddComponent<Animator>();
		// AddComponent needs its type at compile time, so the generic method is closed over the
		// fighter type found at runtime and then invoked.
		typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(fighterType).Invoke(fighter, null);
		Add<substitution>(fighter);
		Add<health>(Bar("health"));
		var cup = Bar("chakra");
		Add<refillchakra>(cup, ("attackDelay", 2f));
		Add<chakra>(cup);
		var sub = Bar("substitutionbar");
		Add<refillsub>(sub, ("attackDelay", 2f));
		Add<substitutionbar>(sub);
		var money = new GameObject("altmoney");
		money.AddComponent<Text>();
		Add<altmoney>(money);
		var song = new GameObject("playsong");
		song.AddComponent<AudioSource>();
		Add<playsong>(song);

		var boom = Prefab("boom", "Untagged");
		Add<deactivate>(boom, ("timegiven", 0.5f));
		// The tests see the first left walker about 3 s in, near x = 10 (9 plus the offset 1). The
		// right walker and the runner come from -9 with offset -1.
		Spawner(9, 1, 3f, Add<sandguyleft>(Prefab("sandguyleft", "sandninja"), ("speed", 1.5f), ("boom", boom)));
		Spawner(-9, -1, 4f, Add<sandguyright>(Prefab("sandguyright", "sandninja"), ("speed", 1.5f), ("boom", boom)));
		Spawner(-9, -1, 5f, Add<runright>(Prefab("runright", "sandninja"), ("speed", 2f), ("boom", boom)));
		var flame = Add<blackfire>(Prefab("blackfire", "enemyblackflames"), ("speed", 3f));
		// The tests see this caster's single flame appear about 1 s in, near x = 7 (8 plus the
		// offset -1).
		Add<enemyjustu>(Place("enemyjustu", 8, 0), ("xpos", -1f), ("ypos", 0f), ("ability", flame.gameObject));
		Add<lighteningline>(Place("lighteningline", -12, 0), ("speed", 2f));
		Add<meteorfalling>(Place("meteorfalling", 3, 8), ("speed", 1f));
		Add<leftmovement>(Place("leftmovement", 12, 3), ("speed", 1f));
		Add<moveleft>(Place("moveleft", 12, -2), ("speed", 1f));
		Add<moveright>(Place("moveright", -12, -2), ("speed", 1f));
	}

	static GameObject Bar(string name)
	{
		var bar = new GameObject(name);
		bar.AddComponent<Image>();
		return bar;
	}

	static GameObject Place(string name, float x, float y)
	{
		var obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		return obj;
	}

	static GameObject Prefab(string name, string tag)
	{
		var prefab = Engine.Prefab(name);
		prefab.tag = tag;
		prefabs.Add(prefab);
		return prefab;
	}

	static void Spawner(float x, float xposs, float attackDelay, Component person)
	{
		Add<creation>(Place("creation", x, 0), ("person", person.gameObject), ("xposs", xposs), ("yposs", 0f), ("attackDelay", attackDelay));
	}

	/// <summary>Adds a script with the Inspector's values for its fields.</summary>
	static T Add<T>(GameObject obj, params (string field, object value)[] values) where T : Component, new()
	{
		var script = obj.AddComponent<T>();
		// Each field is found by name on T, public or not, so private Inspector fields can be set;
		// each value must be of a type the field accepts.
		foreach (var (field, value) in values)
			typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
		return script;
	}

	/// <summary>
	/// Fills each empty Inspector field: a field for a scene script gets the scene's object of that
	/// type, a GameObject field a blank prefab named after the field.
	/// </summary>
	static void Inspector()
	{
		var holders = new List<GameObject>(Engine.objects);
		holders.AddRange(prefabs);
		foreach (var holder in holders)
			foreach (var script in holder.GetComponents<MonoBehaviour>())
				foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// Skips fields the Inspector wouldn't show and any field already set, which
					// includes every value-type field, since its boxed default is never null.
					if ((!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null) || field.GetValue(script) != null) continue;
					// Only two kinds are filled. A GameObject field gets a new blank prefab
					// outside the scene, and a Component field gets the scene's first component of
					// its type, or null if the scene has none.
					if (field.FieldType == typeof(GameObject))
						field.SetValue(script, Engine.Prefab(field.Name));
					else if (typeof(Component).IsAssignableFrom(field.FieldType))
						field.SetValue(script, typeof(UnityEngine.Object).GetMethod("FindObjectOfType").MakeGenericMethod(field.FieldType).Invoke(null, null));
				}
	}
}
