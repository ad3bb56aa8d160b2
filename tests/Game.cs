using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays its scenes through the example's host, with saved coins kept in a file of its own.
/// </summary>
public abstract class Game : IDisposable
{
	protected Game()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid());
	}

	public void Dispose()
	{
		File.Delete(PlayerPrefs.path);
	}

	protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

	protected static int Count(string name) => Engine.objects.Count(obj => obj.name == name);

	/// <summary>The objects a report says appeared, as "name (x, y)".</summary>
	protected static string[] Appeared(string report) =>
		Regex.Matches(report, @"\+(\S+ \([^)]*\))").Select(m => m.Groups[1].Value).ToArray();

	protected static string[] Removed(string report) =>
		Regex.Matches(report, @"-(\S+) \(").Select(m => m.Groups[1].Value).ToArray();
}
