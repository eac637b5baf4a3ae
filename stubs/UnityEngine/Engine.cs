// A stand-in for the Unity engine's core types: objects, components, sound, sprites, time, screen
// and random numbers. What a device would do is said in one line on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		// Set on the GameObject that is kept across scene loads; player/ reads it.
		internal bool keptOnLoad;

		public static void DontDestroyOnLoad(Object target) {
			(target is Component c ? c.gameObject : target).keptOnLoad = true;
		}
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T) AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			var component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			foreach (var component in components) {
				if (component is T found) return found;
			}
			return default;
		}

		public T[] GetComponents<T>() {
			var found = new List<T>();
			foreach (var component in components) {
				if (component is T one) found.Add(one);
			}
			return found.ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c) {
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;

		public void Play() {
			Console.WriteLine("plays " + (clip == null ? "nothing" : clip.name));
		}
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// max is exclusive; when max is not above min, min comes back.
		public static int Range(int min, int max) {
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Time {
		// One frame of player/ is one fixed step of Unity's.
		public static float deltaTime => 0.02f;
	}

	public struct Resolution {
		public int width;
		public int height;
	}

	public static class Screen {
		// The device's resolution: SCREEN_RESOLUTION as WIDTHxHEIGHT, else 1080x1920.
		public static Resolution currentResolution {
			get {
				var size = (Environment.GetEnvironmentVariable("SCREEN_RESOLUTION") ?? "1080x1920").Split('x');
				return new Resolution { width = int.Parse(size[0]), height = int.Parse(size[1]) };
			}
		}
	}

	public static class Application {
		public static void OpenURL(string url) {
			Console.WriteLine("opens " + url);
		}
	}
}
