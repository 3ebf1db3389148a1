// Stand-in for the Unity engine: the members the scripts call; the host (example, tests) sends the messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		bool destroyed;

		public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;
		public static void DestroyImmediate(Object obj) => obj.destroyed = true;
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class Component : Object
	{
		internal bool awake;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal void send(string name, object value)
		{
			MethodInfo method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component { }

	/// <summary>
	/// With no parenting, local and world values are one.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		/// <summary>
		/// Angles are kept as summed, so they can be negative or past 360, unlike Unity, which
		/// reads them back within 0 to 360.
		/// </summary>
		public Vector3 eulerAngles { get; set; }
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		/// <summary>
		/// Adds axis times angle to the Euler angles, unlike Unity, which turns the transform about
		/// the axis.
		/// </summary>
		public void Rotate(Vector3 axis, float angle) => eulerAngles += axis * angle;
	}

	/// <summary>
	/// Awake runs once the component is first active; SendMessage reaches active, live objects only.
	/// </summary>
	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject()
		{
			transform = AddComponent<Transform>();
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			wake(component);
			return component;
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (Component component in components.ToArray())
			{
				if (value) wake(component);
				else component.send("OnDisable", null);
			}
		}

		/// <summary>
		/// A message that no component handles is ignored silently here, while Unity's default
		/// option logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeSelf || !this) return;
			foreach (Component component in components.ToArray()) component.send(methodName, value);
		}

		void wake(Component component)
		{
			if (!activeSelf) return;
			if (!component.awake)
			{
				component.awake = true;
				component.send("Awake", null);
			}
			component.send("OnEnable", null);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
		public static float Abs(float f) => Math.Abs(f);
		public static float Sign(float f) => f >= 0 ? 1 : -1;
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	/// <summary>
	/// Button is true once for the host's click in its rect.
	/// </summary>
	public static class GUI
	{
		public static Vector2? click;

		public static bool Button(Rect position, string text)
		{
			// Only tests the host's click against the rect and draws nothing, unlike Unity, which
			// draws the button.
			if (click == null || !position.Contains(click.Value)) return false;
			click = null;
			return true;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string installerName = "";
		public static string loadedLevelName = "";
		public static string openedURL;

		/// <summary>
		/// Only records the name; Unity loads the scene and destroys the old scene's objects.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;

		public static void OpenURL(string url) => openedURL = url;
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
