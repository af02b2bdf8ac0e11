// Stand-in for the Unity 4 engine (UnityEngine): objects, components, the hierarchy and coroutines.
// A plain stand-in so the game's scripts run unchanged; the player loop that drives them is in UnityEngine.Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame; null or an already destroyed object is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Host.pendingDestroy.Add(obj);
		}

		/// <summary>
		/// Only a GameObject can be cloned here: a component or any other Object throws the same
		/// exception that null does. Unity instead clones a component's whole GameObject and
		/// returns the copy of that component.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			if (!(original is GameObject prefab) || prefab == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			return Host.Clone(prefab);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keepOnLoad = true;
		}

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (IsNull(a) && IsNull(b));
		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelfValue = true;
		internal bool keepOnLoad;
		internal bool isAsset;

		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public bool active
		{
			get => activeSelf;
			set => SetActive(value);
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			activeSelfValue = value;
			if (value)
				Host.AwakeTree(this);
			else
				Host.StopInactiveCoroutines();
		}

		internal void SetActiveQuietly(bool value) => activeSelfValue = value;

		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();

		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
				Host.Awake(component);
			return component;
		}

		/// <summary>
		/// The name is matched only as a whole here. Unity also reads a name that contains '/' as a
		/// path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) =>
			Host.objects.FirstOrDefault(go => !go.destroyed && go.name == name && go.activeInHierarchy);

		/// <summary>
		/// An undefined tag gives an empty array in this stub, unlike Unity, which throws a
		/// UnityException.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Host.objects.Where(go => !go.destroyed && go.tag == tag && go.activeInHierarchy).ToArray();

		/// <summary>Calls the method on every script of this object; an IEnumerator method starts as a coroutine.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				received |= Host.Invoke(script, methodName, value);
			if (!received)
				Host.Error("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;
		public AudioSource audio => GetComponent<AudioSource>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		/// <summary>Calls the method on every script of this object and of its active children.</summary>
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			bool received = Broadcast(gameObject, methodName, parameter);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Host.Error("BroadcastMessage " + methodName + " has no receiver on " + name);
		}

		static bool Broadcast(GameObject go, string methodName, object parameter)
		{
			if (!go.activeInHierarchy)
				return false;
			bool received = false;
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
				received |= Host.Invoke(script, methodName, parameter);
			foreach (Transform child in go.transform.children.ToList())
				received |= Broadcast(child.gameObject, methodName, parameter);
			return received;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => Host.StartCoroutine(this, routine);

		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>
	/// Position in the hierarchy. Only translation is inherited: the world position is the parent's plus the local one;
	/// rotation and scale are the object's own.
	/// </summary>
	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Only direct children are matched here, by their whole name. Unity's Transform.Find also
		/// takes a '/'-separated path down through the children.
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(t => !t.destroyed && t.name == name);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal Coroutine waitingFor;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool endOfFrame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame
	{
	}
}
