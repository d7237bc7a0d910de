// Stand-in for the Unity engine: what the scripts call, and one frame of its loop. No physics, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z) {
		public static readonly Vector3 up = new(0, 1, 0), down = new(0, -1, 0);
		public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public record struct Quaternion(Vector3 eulerAngles) {
		public static Quaternion identity => default;
		public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
	}

	public record struct Color(float r, float g, float b, float a);
	public struct RaycastHit { }
	public enum KeyCode { Backspace, E, F, Q, R }
	public class RPC : Attribute { }
	public record WaitForSeconds(float seconds);

	public static class Time { public static float deltaTime = 0.1f, time; }

	public static class Random {
		/// <summary>
		/// Unity's float Range can return max, but NextSingle here always stays below it.
		/// </summary>
		public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> values = new();
		public static string GetString(string key) => values.GetValueOrDefault(key, "");
		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Input {
		public static HashSet<string> held = new(), before = new();
		public static Dictionary<string, float> axes = new();
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
		public static bool GetButtonDown(string button) => held.Contains(button) && !before.Contains(button);
		public static float GetAxis(string axis) => axes.GetValueOrDefault(axis);
	}

	public static class GUILayout { public static void Label(string text) => Console.WriteLine(text); }

	public static class Gizmos {
		public static Color color;
		public static void DrawCube(Vector3 center, Vector3 size) { }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }
	public class Rigidbody : Component { public Vector3 centerOfMass, velocity; }
	public class WheelCollider : Component { public float motorTorque, steerAngle; }
	public class TextMesh : Component { public string text; }

	// No hierarchy.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localPosition => position;
		public void Translate(Vector3 translation) => position += translation;
		/// <summary>
		/// Adds the angles to the stored Euler angles, whereas Unity composes the rotation as
		/// quaternions in local space.
		/// </summary>
		public void Rotate(Vector3 eulerAngles) => rotation.eulerAngles += eulerAngles;
		public void LookAt(Transform target) {
			var d = target.position + position * -1;
			rotation = Quaternion.Euler(Degrees(position.y - target.position.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), Degrees(d.x, d.z), 0);
		}
		static float Degrees(float y, float x) => MathF.Atan2(y, x) * 180 / MathF.PI;
	}

	public class GameObject {
		public static List<GameObject> all = new();
		static HashSet<MonoBehaviour> started = new();
		static List<(IEnumerator routine, float until)> waiting = new();

		public string name, tag;
		public bool activeSelf = true;
		public List<Component> components = new();
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() {
			components.Add(new T { gameObject = this });
			return (T)components.Last();
		}
		/// <summary>
		/// A tag that no object carries gives an empty array here, whereas Unity throws for a tag
		/// that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(o => o.activeSelf && o.tag == tag).ToArray();

		public void SendMessage(string method) {
			if (!Call(components.OfType<MonoBehaviour>(), method)) Console.Error.WriteLine($"SendMessage {method} has no receiver!");
		}

		public static void Broadcast(string method) => Call(Scripts(o => true), method);

		static bool Call(IEnumerable<MonoBehaviour> scripts, string method) => scripts.ToArray().Count(script => {
			var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m?.Invoke(script, null) is IEnumerator routine) Resume(routine);
			return m != null;
		}) > 0;

		static void Resume(IEnumerator routine) {
			if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static IEnumerable<MonoBehaviour> Scripts(Func<GameObject, bool> which) => all.Where(which).SelectMany(o => o.components.OfType<MonoBehaviour>());
		static void Run(string method) => Call(Scripts(o => o.activeSelf).Where(started.Contains), method);

		public static void Frame() {
			Time.time += Time.deltaTime;
			// Awake and Start both run on the first frame after an object appears, whereas Unity
			// calls Awake when the object is created.
			var fresh = Scripts(o => o.activeSelf).Where(started.Add).ToArray();
			Call(fresh, "Awake");
			Call(fresh, "Start");
			// FixedUpdate runs exactly once per frame here, not on a fixed timestep.
			Run("FixedUpdate");
			Run("Update");
			foreach (var wait in waiting.Where(w => w.until <= Time.time).ToArray()) {
				waiting.Remove(wait);
				Resume(wait.routine);
			}
			Run("OnGUI");
			// GetButtonDown compares the next frame's keys with this copy, so a key held over two
			// lines counts as pressed only once.
			Input.before = new(Input.held);
		}
	}
}
