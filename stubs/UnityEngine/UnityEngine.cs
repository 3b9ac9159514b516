// Stand-in for the Unity engine's UnityEngine library: not Unity, only the members that the
// project's scripts call, so that they build and run without the engine. Nothing is drawn and
// no sound is heard; Engine.cs beside this file runs the scripts.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class Object {
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			foreach (Component component in components)
				if (type.IsInstanceOfType(component)) return component;
			return null;
		}

		public T GetComponent<T>() where T : class {
			return GetComponent(typeof(T)) as T;
		}

		public T GetComponentInChildren<T>() where T : class {
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.children.Count; i++)
				found = transform.children[i].gameObject.GetComponentInChildren<T>();
			return found;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			// Setting a parent also adds the child to the parent's children list, which shows and
			// GetComponentInChildren walk. The old parent keeps the child, and null throws here,
			// unlike Unity, where null unparents.
			set { parentTransform = value; value.children.Add(this); }
		}
	}

	/// <summary>
	/// The screen rectangle (in pixels, from the bottom left) is given by the scene.
	/// </summary>
	public class GUIElement : Behaviour {
		public float x, y, width, height;

		public bool HitTest(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class GUIText : GUIElement {
		public string text = string.Empty;
	}

	public class GUITexture : GUIElement {
	}

	public class TextMesh : Component {
		public string text = string.Empty;
		public Color color = new Color(1f, 1f, 1f);
	}

	public class Light : Behaviour {
		public float intensity = 1f;
	}

	public class Material : Object {
		public Color color = new Color(1f, 1f, 1f);
	}

	public class MeshRenderer : Component {
		public Material material = new Material();
	}

	public class Mesh : Object {
		public Vector2[] uv;
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class AudioClip : Object {
		public string name;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play() {
			Engine.sounds.Add(clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Engine.sounds.Add(clip.name);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f) {
		}

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Time {
		public static float time;
	}

	public static class Random {
		private static System.Random random = new System.Random();

		/// <summary>
		/// The upper bound is excluded, as Unity's int Range does.
		/// </summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		internal static bool buttonDown;

		/// <summary>
		/// The button number is ignored and any press reports true, unlike Unity, where only the
		/// given button counts.
		/// </summary>
		public static bool GetMouseButtonDown(int button) {
			return buttonDown;
		}
	}

	public static class Application {
		private static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "vlt3d");

		/// <summary>
		/// Unity's persistentDataPath is read-only; here it has a setter, and the getter creates
		/// the folder.
		/// </summary>
		public static string persistentDataPath {
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}

		public static void Quit() {
			Engine.quit = true;
		}

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.nextLevel = name;
		}
	}
}
