using System;

/// <summary>
/// Starts a scene, then reads commands from standard input until it ends or a script loads a scene
/// or quits: dotnet run --project example -- &lt;scene&gt;
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Host host;
		try {
			host = new Host(args.Length == 1 ? args[0] : "");
		} catch (ArgumentException) {
			Console.Error.WriteLine("usage: dotnet run --project example -- <scene>, the scene one of: splash, menu, " + string.Join(", ", Scenes.fighters));
			return 1;
		}
		Console.WriteLine(host.Report());
		string line;
		while (!host.ended && (line = Console.ReadLine()) != null)
			Console.WriteLine(host.Line(line));
		return 0;
	}
}
