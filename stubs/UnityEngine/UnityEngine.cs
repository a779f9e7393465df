// Stands in for the Unity engine (4.x API), which can't run here; it is not the engine. It holds only
// what the game's scripts, the example and the tests call, and prints what a player would see and hear.
// No frames run: Time.Advance moves the clock on and resumes the coroutines that are due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		/// <summary>
		/// Only this conversion sees Destroy; unlike Unity, where == null also becomes true for a
		/// destroyed object, == here still compares references.
		/// </summary>
		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		/// <summary>
		/// Unlike Unity, which copies the original with its components, this gives a new GameObject
		/// holding only a Transform and the clone's name.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Debug.Log("spawned " + clone.name + " at " + position);
			return clone;
		}

		/// <summary>
		/// Takes effect at once and marks only this object; Unity waits for the end of the frame,
		/// and destroying a GameObject there also destroys its components.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Debug.Log("destroyed " + obj.name);
		}
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value)
				Time.Stop(this);
			Debug.Log((value ? "shown " : "hidden ") + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Time.Resume(this, routine);

		public void StartCoroutine(string methodName, object value)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			StartCoroutine((IEnumerator)method.Invoke(this, new[] { value }));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		static readonly List<(float due, MonoBehaviour owner, IEnumerator routine)> waiting = new List<(float, MonoBehaviour, IEnumerator)>();

		static float time;

		// Runs a routine to its next yield, and keeps it to be resumed when its wait is over, unless its
		// owner's object was hidden meanwhile.
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext() && owner.gameObject.activeSelf)
				waiting.Add((time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), owner, routine));
		}

		// Hiding an object stops the coroutines of its scripts.
		internal static void Stop(GameObject gameObject) => waiting.RemoveAll(entry => entry.owner.gameObject == gameObject);

		// The stand-in's own call, in place of the engine's frames: moves the clock on by seconds and
		// resumes, in order, every routine that falls due meanwhile.
		public static void Advance(float seconds)
		{
			float end = time + seconds;
			while (waiting.Count > 0)
			{
				int next = 0;
				for (int i = 1; i < waiting.Count; i++)
					if (waiting[i].due < waiting[next].due)
						next = i;
				if (waiting[next].due > end)
					break;
				var (due, owner, routine) = waiting[next];
				waiting.RemoveAt(next);
				time = due;
				Resume(owner, routine);
			}
			time = end;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// Fixed, unlike Unity, where forward follows the rotation.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public class Collider : Component
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
		public bool freezeRotation;
	}

	public class NavMeshAgent : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Debug.Log("sound " + clip.name + " from " + gameObject.name);

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("sound " + clip.name + " at " + position);
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name] => states.GetValueOrDefault(name);

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState();

		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation))
				return false;
			playing = animation;
			Debug.Log("animation " + animation + " on " + gameObject.name + " at speed " + states[animation].speed);
			return true;
		}

		/// <summary>
		/// Stays true until another Play, since no frames run; in Unity it turns false once the
		/// clip stops.
		/// </summary>
		public bool IsPlaying(string name) => playing == name;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, unlike Unity, which saves PlayerPrefs between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}
}
