// Stand-in for the part of the Unity engine that runs scripts: not Unity. It keeps the objects of
// the loaded level, made by the scene code handed to it by level name, and runs frames of a
// fixed time step with no real waiting: Start once on each behaviour before its first Update,
// then Update on all, then a level change asked for by Application.LoadLevel.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float STEP = 0.02f;

		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static string level;
		public static string nextLevel;
		public static bool quit;
		// The names of the clips played, for there is no audio device.
		public static List<string> sounds = new List<string>();

		private static HashSet<Component> started = new HashSet<Component>();

		public static void loadLevel(string name) {
			objects.Clear();
			started.Clear();
			level = name;
			nextLevel = null;
			levels[name]();
		}

		public static void frame() {
			Time.time += STEP;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
				foreach (Component component in gameObject.components)
					if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
			foreach (MonoBehaviour behaviour in behaviours)
				if (started.Add(behaviour)) send(behaviour, "Start");
			foreach (MonoBehaviour behaviour in behaviours)
				send(behaviour, "Update");
			Input.buttonDown = false;
			if (nextLevel != null) loadLevel(nextLevel);
		}

		public static void run(float seconds) {
			for (float end = Time.time + seconds; Time.time < end && !quit; ) frame();
		}

		/// <summary>
		/// A mouse press at the point, reported by Input during the next frame.
		/// </summary>
		public static void pressAt(Vector3 point) {
			Input.mousePosition = point;
			Input.buttonDown = true;
		}

		/// <summary>
		/// A click on a 3D object, sent as OnMouseDown to its behaviours.
		/// </summary>
		public static void click(GameObject gameObject) {
			foreach (Component component in gameObject.components)
				if (component is MonoBehaviour) send(component, "OnMouseDown");
		}

		public static GameObject find(string name) {
			return objects.Find(o => o.name == name);
		}

		private static void send(Component component, string message) {
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(component, null);
		}
	}
}
