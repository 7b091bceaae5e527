// Stand-in for the Unity 4 engine (UnityEngine), not the engine itself: only what the game's scripts call,
// and the engine's part of a frame (Engine) for a host to call. There is no renderer, physics or sound
// device: sounds and logs print a line each.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// A copy of a GameObject with its children and components; their references into the original point at the copies.
		public static Object Instantiate(Object original) {
			var map = new Dictionary<Object, Object>();
			var copy = ((GameObject)original).copy(null, map);
			copy.name += "(Clone)";
			foreach (var c in map.Values.OfType<Component>()) c.remap(map);
			return copy;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		// Carried out at the end of the frame in which t seconds of game time have passed.
		public static void Destroy(Object obj, float t = 0) {
			// Unity also destroys components and assets; here a due entry is cast to GameObject
			// when the frame removes it, so only a GameObject can be destroyed.
			float due = Time.time + t;
			if (!Engine.doomed.TryGetValue(obj, out var was) || due < was) Engine.doomed[obj] = due;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public bool prefab; // set by the host on a prefab: not in the scene until instantiated
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool activeInHierarchy => activeSelf && (transform.parent == null ? !prefab : transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Unity sends OnEnable or OnDisable to the scripts when this changes; this stub only sets
		/// the flag.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Unity runs Awake and OnEnable on a new script at once; this stub calls neither, and
		/// Start waits for the next frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		// Calls method on every script of this object that has it.
		public void SendMessage(string method, object value = null) {
			bool found = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) found |= b.call(method, value == null ? null : new[] { value });
			if (!found) Debug.Log("SendMessage " + method + " has no receiver");
		}
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(o => o.tag == tag).ToArray();

		internal IEnumerable<GameObject> tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.tree()));
		internal GameObject copy(Transform parent, Dictionary<Object, Object> map) {
			var g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			g.transform.position = transform.position;
			g.transform.rotation = transform.rotation;
			g.transform.SetParent(parent);
			map[this] = g;
			map[transform] = g.transform;
			foreach (var c in components.Skip(1)) {
				var k = c.copy(g);
				g.components.Add(k);
				map[c] = k;
			}
			foreach (var t in transform.children.ToList()) t.gameObject.copy(g.transform, map);
			return g;
		}
		internal void destroy() {
			transform.SetParent(null);
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal Component copy(GameObject to) {
			var c = (Component)MemberwiseClone();
			c.gameObject = to;
			return c;
		}
		internal void remap(Dictionary<Object, Object> map) {
			foreach (var f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.GetValue(this) is Object o && map.TryGetValue(o, out var n)) f.SetValue(this, n);
		}
	}
	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour {
		internal bool started;
		// Unity calls Start, Update and the messages whether they are public or private.
		internal bool call(string method, object[] args = null) {
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			try { m.Invoke(this, args); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
			return true;
		}
	}
	public class Collider : Component { }
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { Debug.Log("sound: " + clip.name); }
	}
	public class AudioClip : Object { }
	public class Sprite : Object { }

	public class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// Unity keeps a position local to the parent and carries children along; here position is
		/// a world position of its own, untouched by parenting, and worldPositionStays is ignored.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays = true) {
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}
		public void Rotate(Vector3 e) {
			const float d = System.MathF.PI / 180;
			rotation = new Quaternion(rotation.n * N.Quaternion.CreateFromYawPitchRoll(e.y * d, e.x * d, e.z * d));
		}
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 one => new Vector2(1, 1);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float f) => new Vector2(a.x * f, a.y * f);
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 n => new N.Vector3(x, y, z);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.n * f);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(N.Vector3.Lerp(a.n, b.n, Mathf.Clamp01(t)));
	}
	public struct Quaternion {
		public float x, y, z, w;
		internal Quaternion(N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		internal N.Quaternion n => new N.Quaternion(x, y, z, w);
		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.n, b.n, Mathf.Clamp01(t)));
	}
	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1);
		/// <summary>
		/// Unity prints three decimals, as RGBA(1.000, 1.000, 1.000, 1.000); this stub prints plain
		/// floats, RGBA(1, 1, 1, 1).
		/// </summary>
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}
	public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

	public static class Random {
		static System.Random r = new System.Random();
		/// <summary>
		/// Unity's value can be 1.0; NextDouble stays below 1.
		/// </summary>
		public static float value => (float)r.NextDouble();
		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do v = new Vector3(value * 2 - 1, value * 2 - 1, value * 2 - 1); while (v.n.LengthSquared() > 1);
				return v;
			}
		}
	}
	// Game time goes on a fixed step a frame.
	public static class Time {
		/// <summary>
		/// Unity measures this each frame; here it stays at 1/32 s.
		/// </summary>
		public static float deltaTime = 1f / 32;
		public static float time, timeSinceLevelLoad;
	}
	public static class Mathf {
		public static float Clamp01(float v) => v < 0 ? 0 : v > 1 ? 1 : v;
		// Gradient noise in 0..1 over a lattice whose corners take one of four diagonal gradients.
		static readonly int[] p = shuffled();
		static int[] shuffled() {
			var r = new System.Random(1);
			var a = Enumerable.Range(0, 256).OrderBy(i => r.Next()).ToArray();
			return a.Concat(a).ToArray();
		}
		static float fade(float t) => t * t * t * (t * (t * 6 - 15) + 10);
		static float grad(int h, float x, float y) => ((h & 1) == 0 ? x : -x) + ((h & 2) == 0 ? y : -y);
		static float lerp(float a, float b, float t) => a + (b - a) * t;
		public static float PerlinNoise(float x, float y) {
			float fx = System.MathF.Floor(x), fy = System.MathF.Floor(y);
			int xi = (int)fx & 255, yi = (int)fy & 255;
			x -= fx;
			y -= fy;
			int a = p[xi] + yi, b = p[xi + 1] + yi;
			float low = lerp(grad(p[a], x, y), grad(p[b], x - 1, y), fade(x));
			float high = lerp(grad(p[a + 1], x, y - 1), grad(p[b + 1], x - 1, y - 1), fade(x));
			return Clamp01((lerp(low, high, fade(y)) + 1) / 2);
		}
	}
	// Kept in a file, so that a saved game survives a restart.
	public static class PlayerPrefs {
		public static string file = "playerprefs.txt";
		static Dictionary<string, int> read() => File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		public static bool HasKey(string key) => read().ContainsKey(key);
		public static int GetInt(string key) => read().TryGetValue(key, out var v) ? v : 0;
		/// <summary>
		/// Every SetInt rewrites the file at once; Unity writes its preferences to disk on quit or
		/// on PlayerPrefs.Save.
		/// </summary>
		public static void SetInt(string key, int value) {
			var d = read();
			d[key] = value;
			File.WriteAllLines(file, d.Select(p => p.Key + "=" + p.Value));
		}
	}
	public static class Debug {
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
	public static class Application {
		public static void LoadLevel(int index) { Engine.load(index); }
	}
	public static class Social {
		public static SocialPlatforms.ISocialPlatform Active;
		/// <summary>
		/// Unity's localUser is an ILocalUser of its own; this stub returns the platform, so
		/// Authenticate goes straight to it.
		/// </summary>
		public static SocialPlatforms.ISocialPlatform localUser => Active;
		public static void ReportScore(long score, string board, System.Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}

	// The engine's part that a host calls: Unity does this itself from its scenes and its player loop.
	public static class Engine {
		public static System.Action<int> levels; // builds a level's objects, as Unity does from its scenes
		internal static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<Object, float> doomed = new Dictionary<Object, float>();
		// The active objects, in scene order.
		public static IEnumerable<GameObject> scene => objects.Where(o => o.transform.parent == null && !o.prefab).ToList().SelectMany(o => o.tree()).Where(o => o.activeInHierarchy);
		public static void load(int level) {
			objects.Clear();
			doomed.Clear();
			Time.timeSinceLevelLoad = 0;
			levels(level);
		}
		// Start once before an object's first Update, Update on active objects, then the due destroys.
		public static void frame() {
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			var all = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in all.Where(b => !b.started)) {
				b.started = true;
				b.call("Start");
			}
			foreach (var b in all.Where(b => b.gameObject.activeInHierarchy)) b.call("Update");
			foreach (var d in doomed.Where(d => d.Value <= Time.time).ToList()) {
				doomed.Remove(d.Key);
				((GameObject)d.Key).destroy();
			}
		}
	}
}
namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
		void Authenticate(System.Action<bool> callback);
		void ReportScore(long score, string board, System.Action<bool> callback);
		void ShowLeaderboardUI();
	}
}
