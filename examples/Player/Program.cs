// examples/Player: the host's part. Starts the game at scene "loading" on the engine stand-in, then reads commands
// from standard input, one a line, and prints what each did, each scene load, analytics event, error and saved file.
// Usage: dotnet run --project examples/Player [android] [offline]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly List<string> loads = new List<string>();
	static Dictionary<string, DateTime> files = new Dictionary<string, DateTime>();
	static GoogleAnalyticsHelper analytics;
	static int eventsShown, errorsShown;

	public static void Main(string[] args)
	{
		Host.Reset();
		Host.SceneBuilder = level =>
		{
			loads.Add(level);
			Scenes.Build(level);
		};
		if (args.Contains("android"))
			Application.platform = RuntimePlatform.Android;
		if (args.Contains("offline"))
			Application.internetReachability = NetworkReachability.NotReachable;
		files = Files();
		Host.Load("loading");
		// The loading scene's frame, then the first frame of the scene it loads.
		Commands.Step();
		Commands.Step();
		Report();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "quit")
				break;
			Console.WriteLine(Run(words));
			Report();
		}
	}

	static string Run(string[] w)
	{
		float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
		bool IsNumber(string text) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
		switch (w[0])
		{
			case "tap" when w.Length == 3 && IsNumber(w[1]):
				return Commands.Tap(Number(w[1]), Number(w[2]));
			case "tap" when w.Length == 2:
				return Commands.Tap(w[1]);
			case "drag" when w.Length == 4:
				return Commands.Drag(w[1], Number(w[2]), Number(w[3]));
			case "drag" when w.Length == 3:
				return Commands.Drag(w[1], w[2]);
			case "press" when w.Length >= 3:
				return Commands.Press(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null);
			case "back":
				return Commands.Back();
			case "load" when w.Length == 2:
				return Commands.Load(w[1]);
			case "wait" when w.Length == 2:
				return Commands.Wait(Number(w[1]));
			case "show" when w.Length == 2:
				return Commands.Show(w[1]);
			default:
				return "commands: tap NAME | tap X Y | drag NAME X Y | drag NAME NAME2 | press NAME METHOD [ARG] | back | load SCENE | wait SECONDS | show NAME | quit";
		}
	}

	/// <summary>Prints what happened since the last report: scene loads, analytics events, errors, files written.</summary>
	static void Report()
	{
		foreach (string level in loads)
			Console.WriteLine("scene " + level);
		loads.Clear();
		GoogleAnalyticsHelper helper = GameObject.Find("googleAnalyticHelper")?.GetComponent<GoogleAnalyticsHelper>();
		if (helper != null && helper != analytics)
		{
			analytics = helper;
			eventsShown = 0;
		}
		for (; analytics != null && eventsShown < analytics.sent.Count; eventsShown++)
			Console.WriteLine("analytics " + analytics.sent[eventsShown]);
		for (; errorsShown < Host.Errors.Count; errorsShown++)
			Console.WriteLine("error " + Host.Errors[errorsShown].Split('\n')[0]);
		Dictionary<string, DateTime> now = Files();
		foreach (KeyValuePair<string, DateTime> file in now)
		{
			if (!files.TryGetValue(file.Key, out DateTime before) || before != file.Value)
				Console.WriteLine("file " + file.Key + " (" + new FileInfo(Path.Combine(Application.persistentDataPath, file.Key)).Length + " bytes)");
		}
		files = now;
	}

	/// <summary>The files under persistentDataPath but the player's preferences and log, with their last write times.</summary>
	static Dictionary<string, DateTime> Files()
	{
		string root = Application.persistentDataPath;
		return Directory.GetFiles(root, "*", SearchOption.AllDirectories)
			.Select(path => Path.GetRelativePath(root, path))
			.Where(path => path != "PlayerPrefs.json" && path != "Player.log")
			.ToDictionary(path => path, path => File.GetLastWriteTimeUtc(Path.Combine(root, path)));
	}
}
