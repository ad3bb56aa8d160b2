using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part for one scene: a line is a button tap, a wait or a contact, and each is answered
/// with one line of what the scene shows.
/// </summary>
public class Host
{
	const float frame = 1f / 60;
	readonly List<GameObject> seen = new List<GameObject>();

	/// <summary>Builds the scene and runs its first frame.</summary>
	public Host(string scene)
	{
		if (!Scenes.Build(scene)) throw new ArgumentException("no such scene: " + scene);
		Engine.Frame(frame);
	}

	/// <summary>True once a script has loaded a scene or quit.</summary>
	public bool ended => Application.loadedLevel >= 0 || Application.quitRequested;

	/// <summary>Runs one command and answers with what the scene shows after it.</summary>
	public string Line(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "nothing to do";
		var frames = 1;
		if (words[0] == "wait") {
			if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || seconds < 0)
				return "wait takes a number of seconds";
			frames = (int)Math.Round(seconds / frame);
		} else if (words[0] == "touch" || words[0] == "trigger") {
			if (words.Length != 3) return words[0] + " takes an object and a tag";
			var target = Find(words[1]);
			if (target == null) return "no such object: " + words[1];
			var body = Engine.Prefab("body");
			body.tag = words[2];
			Engine.Contact(target, body, words[0] == "trigger");
		} else {
			var taps = new List<(MonoBehaviour, MethodInfo)>();
			foreach (var obj in Engine.objects)
				foreach (var script in obj.GetComponents<MonoBehaviour>()) {
					var method = script.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
					if (method != null) taps.Add((script, method));
				}
			if (words.Length != 1 || taps.Count == 0) return "unknown command: " + line.Trim();
			foreach (var (script, method) in taps) method.Invoke(script, null);
		}
		for (var i = 0; i < frames && !ended; i++) Engine.Frame(frame);
		return Report();
	}

	/// <summary>
	/// The time, the fill of the health, chakra and substitution bars, the coin text, the fighter's
	/// State and whether the music plays, then each object that appeared or was removed since the
	/// last report; or the scene loaded, or the quit.
	/// </summary>
	public string Report()
	{
		if (Application.quitRequested) return "the game quit";
		if (Application.loadedLevel >= 0) return "loads scene " + Application.loadedLevel;
		var parts = new List<string> { "t=" + Number(Time.time) };
		foreach (var (bar, label) in new[] { ("health", "health"), ("chakra", "chakra"), ("substitutionbar", "substitution") }) {
			var fill = Find(bar)?.GetComponent<Image>();
			if (fill != null) parts.Add(label + "=" + Number(fill.fillAmount));
		}
		var coins = UnityEngine.Object.FindObjectOfType<Text>();
		if (coins != null) parts.Add("coins=" + coins.text);
		var anim = UnityEngine.Object.FindObjectOfType<Animator>();
		if (anim != null) parts.Add("State=" + anim.GetInteger("State"));
		var song = UnityEngine.Object.FindObjectOfType<AudioSource>();
		if (song != null && song.isPlaying) parts.Add("music");
		foreach (var obj in Engine.objects)
			if (!seen.Contains(obj)) parts.Add("+" + At(obj));
		foreach (var obj in seen)
			if (!Engine.objects.Contains(obj)) parts.Add("-" + At(obj));
		seen.Clear();
		seen.AddRange(Engine.objects);
		return string.Join(" ", parts);
	}

	/// <summary>The first live object of that name, or null.</summary>
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(obj => obj.name == name);

	static string At(GameObject obj) => obj.name + " (" + Number(obj.transform.position.x) + ", " + Number(obj.transform.position.y) + ")";

	static string Number(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}
