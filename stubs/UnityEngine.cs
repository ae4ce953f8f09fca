// A plain stand-in for the Unity engine: only what src/ and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
	}
}

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero = new Vector3(), forward = new Vector3(0, 0, 1);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + b * -1; }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return a * (1 / d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Matrix4x4
	{
		public Vector3 translation, scale;
		public static Matrix4x4 TRS(Vector3 translation, Quaternion rotation, Vector3 scale) { return new Matrix4x4 { translation = translation, scale = scale }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum Color { green, yellow }

	public enum KeyCode { None, Escape }

	public class Object
	{
		static List<Object> live = new List<Object>();
		/// <summary>
		/// Every object stays in this list for good, so FindObjectsOfType returns all objects ever
		/// made. Unity returns only loaded, active ones.
		/// </summary>
		public Object() { live.Add(this); }
		public static Object[] FindObjectsOfType(Type type) { return (Object[])new ArrayList(live.FindAll(type.IsInstanceOfType)).ToArray(type); }
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public GameObject() { transform = AddComponent<Transform>(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponentInChildren(Type type) { return Tree().Find(type.IsInstanceOfType); }

		internal List<Component> Tree()
		{
			List<Component> tree = new List<Component>(components);
			foreach (Transform child in transform)
				tree.AddRange(child.gameObject.Tree());
			return tree;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.Tree().OfType<T>().ToArray(); }
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component, IEnumerable
	{
		List<Transform> children = new List<Transform>();
		public Vector3 position, forward = Vector3.forward;
		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
		/// <summary>
		/// Only adds this transform to the new parent's children. Unlike Unity, it does not take it
		/// out of an earlier parent's children.
		/// </summary>
		public void SetParent(Transform parent) { parent.children.Add(this); }

		public void LookAt(Vector3 target)
		{
			float distance = Vector3.Distance(target, position);
			if (distance > 0)
				forward = (target - position) / distance;
		}

		// Along its own right, up and forward axes.
		public void Translate(Vector3 step)
		{
			float flat = (float)Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
			Vector3 right = new Vector3(forward.z, 0, -forward.x) / flat, up = new Vector3(-forward.x * forward.y, flat * flat, -forward.y * forward.z) / flat;
			position = position + right * step.x + up * step.y + forward * step.z;
		}
	}

	public class AudioSource : Component
	{
		public bool loop, isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { Console.WriteLine(color + " sphere " + center + " " + radius); }
		public static void DrawLine(Vector3 from, Vector3 to) { Console.WriteLine(color + " line " + from + " " + to); }
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			if (Input.click == null)
				return false;
			Vector3 click = Input.click.Value - matrix.translation;
			float x = click.x / matrix.scale.x, y = click.y / matrix.scale.y;
			return x >= rect.x && x < rect.x + rect.width && y >= rect.y && y < rect.y + rect.height;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields that the host and tests may set, whereas Unity's screen size is
		/// read-only.
		/// </summary>
		public static int width = 480, height = 320;
	}

	public static class Input
	{
		public static KeyCode key;
		public static Vector3? click;
		public static bool GetKey(KeyCode code) { return key == code; }
	}

	public static class Application
	{
		public static string loadedLevelName = "main";
		/// <summary>
		/// Only prints the level name; unlike Unity, it loads nothing.
		/// </summary>
		public static void LoadLevel(string name) { Console.WriteLine("LoadLevel " + name); }
		public static void Quit() { Console.WriteLine("Quit"); }
	}
}
