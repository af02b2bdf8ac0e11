// The Player's commands: what a finger, the phone's back key and the scene's buttons do, one frame at a time.
// The tests call them too, on the scenes that Scenes builds.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	/// <summary>One frame at 40 frames a second.</summary>
	public const float Frame = 0.025f;

	public static void Step() => Host.Step(Frame);

	/// <summary>Runs frames for that many seconds.</summary>
	public static string Wait(float seconds)
	{
		int frames = (int)System.Math.Round(seconds / Frame);
		for (int i = 0; i < frames && !Host.QuitRequested; i++)
			Step();
		return "waited " + frames + " frames";
	}

	/// <summary>The screen point over a world point: the world point less the camera's position plus the screen's centre.</summary>
	public static Vector3 ToScreen(Vector3 world)
	{
		Vector3 camara = Camera.main.transform.position;
		return new Vector3(world.x - camara.x + Screen.width / 2f, world.y - camara.y + Screen.height / 2f, 0);
	}

	/// <summary>Mouse down for one frame, then up for one frame, at a world point.</summary>
	public static string Tap(float x, float y)
	{
		Vector3 world = new Vector3(x, y, 0);
		string hit = Under(world);
		Host.SetMouse(ToScreen(world));
		Host.MouseDown();
		Step();
		Host.MouseUp();
		Step();
		return "tap " + Point(world) + " on " + hit;
	}

	/// <summary>A tap on the centre of an active object (its collider's centre).</summary>
	public static string Tap(string name)
	{
		GameObject go = GameObject.Find(name);
		return go == null ? "no active object " + name : Tap(go.transform.position.x, go.transform.position.y);
	}

	/// <summary>Press on the object, hold 12 frames, move to the point in 8 frames, release.</summary>
	public static string Drag(string name, float x, float y)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			return "no active object " + name;
		Vector3 from = go.transform.position, to = new Vector3(x, y, 0);
		string hit = Under(from);
		Host.SetMouse(ToScreen(from));
		Host.MouseDown();
		Step();
		for (int i = 0; i < 12; i++)
			Step();
		for (int i = 1; i <= 8; i++)
		{
			Host.SetMouse(ToScreen(from + (to - from) * (i / 8f)));
			Step();
		}
		string drop = Under(to);
		Host.MouseUp();
		Step();
		return "drag " + name + " (on " + hit + ") to " + Point(to) + " (over " + drop + ")";
	}

	public static string Drag(string name, string target)
	{
		GameObject go = GameObject.Find(target);
		return go == null ? "no active object " + target : Drag(name, go.transform.position.x, go.transform.position.y);
	}

	/// <summary>What a scene button does: SendMessage to the object, then one frame.</summary>
	public static string Press(string name, string method, string arg = null)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			return "no active object " + name;
		go.SendMessage(method, arg);
		Step();
		return name + "." + method + "(" + arg + ")";
	}

	/// <summary>The phone's back key.</summary>
	public static string Back()
	{
		Host.KeyDown(KeyCode.Escape);
		Step();
		return "back key";
	}

	/// <summary>What the main menu's buttons do (the menu is not in this code).</summary>
	public static string Load(string scene)
	{
		Application.LoadLevel(scene);
		Step();
		return "load " + scene;
	}

	/// <summary>The object's state: active, position, scale, sprite, colour, animation and sound.</summary>
	public static string Show(string name)
	{
		GameObject go = FindAny(name);
		if (go == null)
			return "no object " + name;
		string text = name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", scale " + go.transform.localScale;
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		if (sprite != null)
			text += ", sprite " + (sprite.CurrentSpriteName ?? "(texture)") + (sprite.FlipX ? " flipped" : "") + ", colour " + sprite.color;
		else if (go.renderer != null)
			text += ", colour " + go.renderer.material.color;
		tk2dSpriteAnimator animator = go.GetComponent<tk2dSpriteAnimator>();
		if (animator != null && animator.CurrentClip != null)
			text += ", clip " + animator.CurrentClip.name + (animator.Playing ? " playing" : " stopped");
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
			text += ", sound " + audio.clip?.name + (audio.isPlaying ? " playing" : " silent");
		return text;
	}

	/// <summary>An object of that name, inactive ones too (GameObject.Find sees only active objects).</summary>
	public static GameObject FindAny(string name) =>
		GameObject.Find(name) ?? Host.Objects.FirstOrDefault(go => go.name == name);

	/// <summary>The name of the nearest collider under a world point, as a tap there would hit it.</summary>
	static string Under(Vector3 world)
	{
		RaycastHit hit;
		Vector3 origin = new Vector3(world.x, world.y, Camera.main.transform.position.z);
		return Physics.Raycast(origin, Vector3.forward, out hit) ? hit.transform.name : "nothing";
	}

	static string Point(Vector3 p) => string.Format(CultureInfo.InvariantCulture, "({0}, {1})", p.x, p.y);
}
