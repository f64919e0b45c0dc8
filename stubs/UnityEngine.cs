// A plain stand-in for the Unity engine, which can't run here: only the members that src/, the
// example and the tests call. It draws nothing and simulates no physics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// None first: the value of a key field that is not set.
	public enum KeyCode
	{
		None, A, D, S, W, UpArrow, DownArrow, RightArrow, LeftArrow
	}

	public class Sprite
	{
	}

	public struct Vector2
	{
		public float x;
		public float y;
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	// What sits on a GameObject: the scripts, an Animator, a Rigidbody2D.
	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Rigidbody2D rigidbody2D => (Rigidbody2D)GetComponent(typeof(Rigidbody2D));

		public Component GetComponent (Type type) => gameObject.components.Find(type.IsInstanceOfType);
	}

	public class MonoBehaviour : Component
	{
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Animator : Component
	{
		// Each flag as it was last set.
		public readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) => flags[name] = value;

		public bool GetBool (string name) => flags.TryGetValue(name, out bool value) && value;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

		// The engine's part: the keys held in the next frame.
		public static void NextFrame (IEnumerable<KeyCode> keys)
		{
			heldBefore = held;
			held = new HashSet<KeyCode>(keys);
		}

		public static bool GetKey (KeyCode key) => held.Contains(key);

		public static bool GetKeyUp (KeyCode key) => heldBefore.Contains(key) && !held.Contains(key);
	}

	public static class Time
	{
		// Frames here are not timed: each is one fixed step.
		public static float deltaTime => 0.02f;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine(message);
	}
}
