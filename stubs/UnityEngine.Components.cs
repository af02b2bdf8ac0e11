// Stand-in for the Unity 4 engine (UnityEngine): renderer, colliders and raycasts, camera, audio, and the Android
// Java bridge. A plain stand-in: nothing is drawn or heard; sizes come from the host, sounds are recorded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	/// <summary>Draws nothing; the host sets the drawn size.</summary>
	public class Renderer : Component
	{
		public Vector3 size;
		public Material material = new Material();

		public Bounds bounds => new Bounds(transform.position, size);
	}

	/// <summary>A box of the size the host sets, centred on the object.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) =>
			Cast(ray.origin, ray.direction, distance, out hitInfo);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
			Cast(origin, direction, float.PositiveInfinity, out hitInfo);

		/// <summary>The nearest enabled collider of an active object along the ray (slab test against each box).</summary>
		static bool Cast(Vector3 origin, Vector3 direction, float distance, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			Vector3 dir = direction * (1f / length);
			float nearest = float.PositiveInfinity;
			foreach (GameObject go in Host.objects.Where(g => !g.destroyed && g.activeInHierarchy).ToList())
			{
				Collider collider = go.collider;
				if (collider == null || !collider.enabled)
					continue;
				Vector3 centre = go.transform.position;
				float enter = 0f, exit = distance;
				for (int axis = 0; axis < 3 && enter <= exit; axis++)
				{
					float min = centre[axis] - collider.size[axis] / 2f, max = centre[axis] + collider.size[axis] / 2f;
					if (Math.Abs(dir[axis]) < 1e-9f)
					{
						if (origin[axis] < min || origin[axis] > max)
							enter = float.PositiveInfinity;
						continue;
					}
					float t1 = (min - origin[axis]) / dir[axis], t2 = (max - origin[axis]) / dir[axis];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hitInfo = new RaycastHit { transform = go.transform, point = origin + dir * enter };
				}
			}
			return nearest < float.PositiveInfinity;
		}
	}

	/// <summary>Orthographic, one world unit per screen pixel, the screen's centre at the camera's position.</summary>
	public class Camera : Behaviour
	{
		public static Camera main =>
			Host.objects.Where(go => !go.destroyed && go.activeInHierarchy && go.tag == "MainCamera")
				.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0f);
			return new Ray(origin, Vector3.forward);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>No sound device: what is played is recorded in played.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public List<string> played = new List<string>();

		public void Play()
		{
			isPlaying = true;
			played.Add(clip?.name);
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip) => played.Add(clip?.name);
	}

	/// <summary>The Android Java bridge: here it reaches the C# class of that full name among the stand-ins.</summary>
	public class AndroidJavaObject
	{
		internal object instance;

		public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

		public T Call<T>(string methodName, params object[] args) => (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly Type type;

		public AndroidJavaClass(string className)
		{
			type = typeof(AndroidJavaClass).Assembly.GetType(className, true);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			object result = type.GetMethod(methodName).Invoke(null, args);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject { instance = result } : (T)result;
		}
	}
}
