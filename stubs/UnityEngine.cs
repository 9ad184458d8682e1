// Plain stand-in for the Unity engine; Engine runs the scripts frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2(float x, float y) {
		public float x = x, y = y;
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public override string ToString() => $"({x + 0f:0.##}, {y + 0f:0.##})";
	}

	public struct Vector3(float x, float y, float z) {
		public float x = x, y = y, z = z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public class Transform { public Vector3 position; }

	public class GameObject {
		public bool activeSelf = true;
		public Transform transform = new();
		public MonoBehaviour[] scripts;
		public GameObject(params MonoBehaviour[] scripts) {
			this.scripts = scripts;
			foreach (var s in scripts) s.gameObject = this;
			Engine.scene.Add(this);
		}
		/// <summary>
		/// Only sets the flag in this stub, unlike Unity, which also sends OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public static void DestroyImmediate(GameObject o) { Engine.scene.Remove(o); }
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		internal bool awake, started;
		bool _enabled = true;
		public bool enabled {
			get => _enabled;
			// Sends even when the value is unchanged, unlike Unity.
			set { _enabled = value; if (awake) Send(value ? "OnEnable" : "OnDisable"); }
		}
		/// <summary>
		/// Public methods are not found here, unlike Unity, which calls them too.
		/// </summary>
		internal void Send(string name) { GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null); }
		public void Invoke(string name, float time) { Engine.Later(time, () => Send(name)); }
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.Later(((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
		}
	}

	public static class Engine {
		public static List<GameObject> scene = new();
		public static decimal time;
		static List<(decimal, Action)> pending = new();

		public static void Later(float delay, Action action) { pending.Add((time + (decimal)delay, action)); }

		public static void Load() { scene.Clear(); pending.Clear(); }

		public static void Frame(decimal length) {
			time += length;
			var scripts = scene.SelectMany(o => o.scripts).ToList();
			// Awake waits for the next Frame here, unlike Unity, which runs it at creation.
			foreach (var s in scripts.Where(s => !s.awake)) {
				s.awake = true;
				s.Send("Awake");
				if (s.enabled) s.Send("OnEnable");
			}
			foreach (var s in scripts.Where(s => !s.started && s.enabled)) { s.started = true; s.Send("Start"); }
			foreach (var s in scripts.Where(s => s.enabled)) s.Send("Update");
			foreach (var p in pending.Where(p => p.Item1 <= time).ToList()) {
				pending.Remove(p);
				p.Item2();
			}
		}
	}

	public class Camera : MonoBehaviour {
		public static Camera main;
		/// <summary>
		/// Uses a fixed 100 pixels per unit, unlike Unity, where this follows the camera's
		/// projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(p.x / 100, p.y / 100, 0) + transform.position;
	}

	public struct Touch { public Vector2 position; }

	public static class Input {
		public static Touch[] touches = { };
		public static int touchCount => touches.Length;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public record WaitForSeconds(float seconds);
}

namespace UnityEngine.UI {
	public class Button { public bool interactable = true; }
}

namespace UnityEngine.Video {
	public class VideoPlayer {
		public int played;
		public void Play() { played++; }
	}
}
