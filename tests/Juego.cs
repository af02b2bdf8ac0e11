using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.example.facebookunity;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the Player does, each test on its own data folder; finds what the tests read.</summary>
static class J
{
	public static string Dir;
	public static readonly string Root = Raiz(new DirectoryInfo(AppContext.BaseDirectory));

	static string Raiz(DirectoryInfo d) => File.Exists(Path.Combine(d.FullName, "MakeUp.slnx")) ? d.FullName : Raiz(d.Parent);

	/// <summary>A fresh engine on a new data folder (or the last one: a second launch); no scene yet.</summary>
	public static void Init(bool mismo = false, bool sonido = false)
	{
		if (!mismo && Dir != null)
			Directory.Delete(Dir, true);
		if (!mismo)
			Directory.CreateDirectory(Dir = Path.Combine(Path.GetTempPath(), "makeup-" + Guid.NewGuid().ToString("N")));
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Dir);
		Environment.SetEnvironmentVariable("WEB_ROOT", Path.Combine(Root, "stubs", "web"));
		Environment.SetEnvironmentVariable("FACEBOOK_USER", null);
		ShareOnFacebook.invitedFriends = 0;
		Host.Reset();
		Host.SceneBuilder = Scenes.Build;
		if (sonido)
			PlayerPrefs.SetInt("sound", 1);
	}

	/// <summary>As the Player starts: "loading", its frame, then the first frame of "makeUp".</summary>
	public static void Start(bool mismo = false, bool sonido = false)
	{
		Init(mismo, sonido);
		Host.Load("loading");
		Commands.Step();
		Commands.Step();
	}

	public static GameObject Go(string name) => Commands.FindAny(name);
	public static T C<T>(string name) where T : Component => Go(name).GetComponent<T>();
	public static tk2dSprite Sp(string name) => C<tk2dSprite>(name);
	public static string Spr(string name) => Sp(name).CurrentSpriteName;
	public static scheduler S => C<scheduler>("sceneScheduler");
	public static List<string> Sent => C<GoogleAnalyticsHelper>("googleAnalyticHelper").sent;
	public static string Clip(string name) => C<tk2dSpriteAnimator>(name).CurrentClip.name;
	public static Vector3 Pos(string name) => Go(name).transform.position;
	public static bool On(string name) => Go(name)?.activeInHierarchy == true;
	public static string P(string file) => Path.Combine(Dir, file);
	public static string Log => File.ReadAllText(P("Player.log"));
	public static GameObject[] Todos(string name) => Host.Objects.Where(o => o.name == name).ToArray();
	public static void Ok() => Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors));

	/// <summary>Steps frames until the condition holds (true) or the time is up (false).</summary>
	public static bool Within(float seconds, Func<bool> cond)
	{
		for (int i = 0; i < seconds / Commands.Frame; i++, Commands.Step())
			if (cond())
				return true;
		return cond();
	}

	/// <summary>A saved photo lily/lilyN.png of that width.</summary>
	public static void Foto(int n, int width)
	{
		Directory.CreateDirectory(P("lily"));
		File.WriteAllBytes(P("lily/lily" + n + ".png"), new Texture2D(width, 10).EncodeToPNG());
	}

	public static void Rgb(Color c, float r, float g, float b)
	{
		Assert.Equal(r / 255, c.r, 3);
		Assert.Equal(g / 255, c.g, 3);
		Assert.Equal(b / 255, c.b, 3);
	}
}
