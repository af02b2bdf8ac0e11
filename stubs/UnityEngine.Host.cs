// Stand-in for the Unity 4 engine (UnityEngine): the player loop and the hooks of the host that runs it.
// The host (examples/Player, the tests) builds the scenes, feeds the input and steps one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<MonoBehaviour> deferredAwake;
		static string pendingLevel;
		static bool inEndOfFrame;

		internal static double now;
		internal static Vector3 mouse;
		internal static bool mouseDown, mouseUp;
		internal static KeyCode? keyDown;

		/// <summary>Builds the named scene; called when a load takes effect, after the old scene is gone.</summary>
		public static Action<string> SceneBuilder;
		public static string LoadedLevel { get; private set; }
		public static bool QuitRequested { get; internal set; }
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<(Vector3 from, Vector3 to)> Lines = new List<(Vector3 from, Vector3 to)>();

		/// <summary>Every object of the scene, inactive ones too.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Destroys everything, persistent objects too, and starts over with the settings read anew.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
				Kill(go);
			objects.Clear();
			coroutines.Clear();
			pendingDestroy.Clear();
			resources.Clear();
			pendingLevel = null;
			LoadedLevel = null;
			QuitRequested = false;
			OpenedUrls.Clear();
			Errors.Clear();
			Lines.Clear();
			now = 0;
			Time.deltaTime = 0;
			Time.frameCount = 0;
			mouse = Vector3.zero;
			mouseDown = mouseUp = false;
			keyDown = null;
			Screen.width = 480;
			Screen.height = 800;
			SystemInfo.deviceModel = Environment.MachineName;
			Application.Reset();
			PlayerPrefs.Reload();
		}

		public static void SetMouse(Vector3 screenPosition) => mouse = screenPosition;

		public static void MouseDown() => mouseDown = true;

		public static void MouseUp() => mouseUp = true;

		public static void KeyDown(KeyCode key) => keyDown = key;

		/// <summary>Loads a scene now: every object not kept by DontDestroyOnLoad goes, then the builder makes the new one.</summary>
		public static void Load(string level)
		{
			foreach (GameObject go in objects.Where(go => go.transform.parent == null && !go.keepOnLoad).ToList())
				Kill(go);
			LoadedLevel = level;
			deferredAwake = new List<MonoBehaviour>();
			SceneBuilder?.Invoke(level);
			FlushAwake();
		}

		/// <summary>One frame: Start, Update, coroutines, destroys, end-of-frame coroutines, then a pending scene load.</summary>
		public static void Step(float deltaTime)
		{
			Time.frameCount++;
			now += deltaTime;
			// deltaTime is whatever the host passes, with no upper bound; Unity limits it to
			// Time.maximumDeltaTime.
			Time.deltaTime = deltaTime;
			Lines.Clear();
			List<MonoBehaviour> scripts = objects.Where(go => !go.destroyed)
				.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => Runs(s) && !s.started).ToList())
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (Runs(script) && script.started)
					Call(script, "Update");
			}
			Resume(false);
			DestroyPending();
			inEndOfFrame = true;
			Resume(true);
			inEndOfFrame = false;
			DestroyPending();
			coroutines.RemoveAll(c => c.done);
			mouseDown = mouseUp = false;
			keyDown = null;
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		internal static void RequestLoad(string level) => pendingLevel = level;

		internal static void Error(object error)
		{
			string text = error.ToString();
			Errors.Add(text);
			Console.Error.WriteLine("error: " + text);
			Debug.Log(text);
		}

		static bool Runs(MonoBehaviour script) => !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = method;
			}
			return method;
		}

		/// <summary>Calls a method by name, with the argument when it takes one; an IEnumerator result starts as a coroutine.</summary>
		internal static bool Invoke(MonoBehaviour script, string name, object argument)
		{
			MethodInfo method = Method(script.GetType(), name);
			if (method == null)
				return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] arguments = new object[parameters.Length];
			try
			{
				if (parameters.Length == 1)
				{
					Type type = parameters[0].ParameterType;
					arguments[0] = argument is string text && type != typeof(string) && typeof(IConvertible).IsAssignableFrom(type)
						? Convert.ChangeType(text, type, CultureInfo.InvariantCulture)
						: argument;
				}
				if (method.Invoke(script, arguments) is IEnumerator routine)
					StartCoroutine(script, routine);
			}
			catch (Exception e)
			{
				// The script's own exception, or a message argument that does not fit: reported, and the game goes on.
				Error(e is TargetInvocationException inner ? inner.InnerException : e);
			}
			return true;
		}

		static void Call(MonoBehaviour script, string name)
		{
			MethodInfo method = Method(script.GetType(), name);
			if (method != null && method.GetParameters().Length == 0)
				Invoke(script, name, null);
		}

		internal static void Awake(Component component)
		{
			if (!(component is MonoBehaviour script) || script.awoken || script.gameObject.isAsset)
				return;
			if (deferredAwake != null)
			{
				deferredAwake.Add(script);
				return;
			}
			script.awoken = true;
			Call(script, "Awake");
		}

		internal static void AwakeTree(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component component in go.components.ToList())
				Awake(component);
			foreach (Transform child in go.transform.children.ToList())
				AwakeTree(child.gameObject);
		}

		static void FlushAwake()
		{
			List<MonoBehaviour> scripts = deferredAwake;
			deferredAwake = null;
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.destroyed && script.gameObject.activeInHierarchy)
					Awake(script);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			if (!owner.gameObject.activeInHierarchy)
			{
				Error("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				coroutine.done = true;
				return coroutine;
			}
			coroutines.Add(coroutine);
			Advance(coroutine);
			return coroutine;
		}

		/// <summary>Runs the coroutine to its next yield and notes what it waits for.</summary>
		static void Advance(Coroutine coroutine)
		{
			object yielded;
			try
			{
				if (!coroutine.routine.MoveNext())
				{
					coroutine.done = true;
					return;
				}
				yielded = coroutine.routine.Current;
			}
			catch (Exception e)
			{
				Error(e);
				coroutine.done = true;
				return;
			}
			coroutine.waitingFor = null;
			coroutine.resumeAt = 0;
			coroutine.endOfFrame = false;
			coroutine.resumeFrame = Time.frameCount + 1;
			// A yielded WWW or AsyncOperation is not waited on and resumes on the next frame even
			// if unfinished, unlike Unity, which resumes only once it completes.
			switch (yielded)
			{
				case WaitForSeconds wait:
					coroutine.resumeAt = now + wait.seconds;
					break;
				case WaitForEndOfFrame _:
					coroutine.endOfFrame = true;
					coroutine.resumeFrame = inEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
					break;
				case IEnumerator nested:
					coroutine.waitingFor = StartCoroutine(coroutine.owner, nested);
					break;
				case Coroutine other:
					coroutine.waitingFor = other;
					break;
			}
			// null, a finished WWW or anything else: the next frame.
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (coroutine.done || coroutine.endOfFrame != endOfFrame)
					continue;
				if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
				{
					coroutine.done = true;
					continue;
				}
				bool ready = coroutine.waitingFor != null
					? coroutine.waitingFor.done
					: Time.frameCount >= coroutine.resumeFrame && now >= coroutine.resumeAt - 1e-6;
				if (ready)
					Advance(coroutine);
			}
		}

		/// <summary>Coroutines stop when their object is deactivated.</summary>
		internal static void StopInactiveCoroutines()
		{
			foreach (Coroutine coroutine in coroutines)
			{
				if (!coroutine.owner.gameObject.activeInHierarchy)
					coroutine.done = true;
			}
		}

		static void DestroyPending()
		{
			List<Object> targets = pendingDestroy.ToList();
			pendingDestroy.Clear();
			foreach (Object target in targets)
				Kill(target);
		}

		internal static void Kill(Object target)
		{
			if (target.destroyed)
				return;
			if (target is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToList())
					Kill(child.gameObject);
				go.transform.parent?.children.Remove(go.transform);
				foreach (Component component in go.components)
					component.destroyed = true;
				objects.Remove(go);
			}
			else if (target is Component component)
				component.gameObject.components.Remove(component);
			target.destroyed = true;
		}

		/// <summary>Instantiate: copies the object, its children and its components with their field values.</summary>
		internal static GameObject Clone(GameObject original)
		{
			bool outer = deferredAwake == null;
			if (outer)
				deferredAwake = new List<MonoBehaviour>();
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, copies);
			copy.name = original.name + "(Clone)";
			// References to parts of the original now point at the same parts of the copy.
			foreach (Component component in copies.Values.OfType<Component>())
			{
				foreach (FieldInfo field in Fields(component.GetType()))
				{
					// Only a field that holds an Object directly is pointed at the copy's part; a
					// list or array of parts keeps the original's parts, whereas Unity's
					// Instantiate also remaps references inside serialized lists and arrays.
					if (field.GetValue(component) is Object target && copies.TryGetValue(target, out Object mapped))
						field.SetValue(component, mapped);
				}
			}
			if (outer)
				FlushAwake();
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject go = new GameObject(original.name) { tag = original.tag, layer = original.layer };
			go.SetActiveQuietly(original.activeSelf);
			go.transform.parent = parent;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localScale = original.transform.localScale;
			go.transform.rotation = original.transform.rotation;
			copies[original] = go;
			copies[original.transform] = go.transform;
			foreach (Component component in original.components.Where(c => !(c is Transform) && !c.destroyed).ToList())
			{
				Component clone = (Component)Activator.CreateInstance(component.GetType());
				// Every instance field of the component's own classes is copied, private and
				// non-serialized ones too, and a list or array is shared with the original rather
				// than copied; Unity's Instantiate copies only serialized fields, gives a copy its
				// own lists and arrays, and leaves other fields at their initial values.
				foreach (FieldInfo field in Fields(component.GetType()))
					field.SetValue(clone, field.GetValue(component));
				clone.gameObject = go;
				if (clone is MonoBehaviour script)
					script.awoken = script.started = false;
				if (clone is Renderer renderer)
					renderer.material = new Material { color = renderer.material.color };
				go.components.Add(clone);
				copies[component] = clone;
				Awake(clone);
			}
			foreach (Transform child in original.transform.children.ToList())
				CopyTree(child.gameObject, go.transform, copies);
			return go;
		}

		/// <summary>The fields a component's own classes declare, above Component.</summary>
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return field;
			}
		}
	}

	public static class Time
	{
		public static float time => (float)Host.now;
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}
}
