// A plain stand-in for the Unity engine: only what the scripts in src/ call, and the frame loop
// that sends their messages. It draws nothing and finds no collisions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public class GameObject
	{
		public string name;
		/// <summary>
		/// Any string is taken as a tag here, while Unity throws for a tag that is not defined.
		/// </summary>
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) { activeSelf = value; }
		/// <summary>
		/// A name no script has is skipped silently, unlike Unity, which by default logs an error
		/// when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>()) {
				script.Call(methodName, value);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal void Call(string methodName, object value = null)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, value == null ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		// No parents here: the local position is the position.
		public Vector3 localPosition { get => position; set => position = value; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// Starts false in this stub, while a Unity Rigidbody starts with gravity on.
		/// </summary>
		public bool useGravity;
	}

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
	}

	public class Collision { }

	public class Material
	{
		public Vector2 offset;
		public void SetTextureOffset(string name, Vector2 value) { offset = value; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Component
	{
		public void Play() { Console.WriteLine("sound: " + name); }
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at a sixtieth of a second, where Unity gives each frame's real length.
		/// </summary>
		public static float deltaTime => 1f / 60;
	}

	public enum KeyCode { Mouse0 }

	public static class Input
	{
		// Set by the start for one frame.
		public static bool mouseDown;
		public static bool GetKeyDown(KeyCode key) => key == KeyCode.Mouse0 && mouseDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class GUILayout
	{
		public static void Label(string text) { Console.WriteLine(text); }
	}

	public static class Application
	{
		public static bool quitCalled;
		/// <summary>
		/// Only sets the flag Program.Main checks, where Unity's Quit ends the player.
		/// </summary>
		public static void Quit() { quitCalled = true; }
	}

	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();

		public static void Frame()
		{
			foreach (GameObject go in objects.ToList()) {
				if (!go.activeSelf) {
					continue;
				}
				foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>()) {
					if (!script.started) {
						script.started = true;
						script.Call("Start");
					}
					script.Call("Update");
				}
				Rigidbody rb = go.GetComponent<Rigidbody>();
				float t = Time.deltaTime;
				if (rb != null) {
					if (rb.useGravity) {
						rb.velocity.y -= 9.81f * t;
					}
					Vector3 p = go.transform.position, v = rb.velocity;
					go.transform.position = new Vector3(p.x + v.x * t, p.y + v.y * t, p.z + v.z * t);
				}
			}
			Input.mouseDown = false;
		}

		public static void Draw()
		{
			foreach (GameObject go in objects.Where(o => o.activeSelf)) {
				go.SendMessage("OnGUI");
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Button
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class UnityEvent
	{
		private Action calls;
		public void AddListener(Action call) { calls += call; }
		public void Invoke() { calls?.Invoke(); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The start's builder of the scene of that index.
		public static Action<int> sceneBuilder;

		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.objects.Clear();
			sceneBuilder(sceneBuildIndex);
			foreach (GameObject go in Engine.objects.Where(o => o.activeSelf)) {
				go.SendMessage("Awake");
			}
		}
	}
}
