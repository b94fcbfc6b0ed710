// Stands in for the Unity engine, with what the scripts and the host call: no drawing, physics or scene files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Removes the object at once and only when it is a whole GameObject. Unity delays
		/// destruction to the end of the frame and also destroys a component passed on its own.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// The scripts destroy whole objects; nothing runs that has left the scene.
			Engine.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		/// <summary>
		/// Unlike Unity, this stub does not send Awake or OnEnable when a component is added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// UnityScript's top-level code runs when the script is loaded.
			Engine.Send(component, "Main");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Renderer renderer => gameObject.GetComponent<Renderer>();

		public Light light => gameObject.GetComponent<Light>();

		public GUIText guiText => gameObject.GetComponent<GUIText>();

		public Animation animation => gameObject.GetComponent<Animation>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 eulerAngles;

		public Vector3 TransformDirection(Vector3 d)
		{
			// The engine turns by z, then x, then y.
			Turn(ref d.x, ref d.y, eulerAngles.z);
			Turn(ref d.y, ref d.z, eulerAngles.x);
			Turn(ref d.z, ref d.x, eulerAngles.y);
			return d;
		}

		static void Turn(ref float a, ref float b, float degrees)
		{
			double r = degrees * Math.PI / 180.0;
			float t = (float)(a * Math.Cos(r) - b * Math.Sin(r));
			b = (float)(a * Math.Sin(r) + b * Math.Cos(r));
			a = t;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public Color color;

		public float intensity;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIText : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = Color.white;

		// What was set, by texture name, for the host to read.
		public Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset)
		{
			offsets[name] = offset;
		}

		public void SetTextureScale(string name, Vector2 scale)
		{
			scales[name] = scale;
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, whereas Unity adds the required component when the script is added.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static Color white => new Color(1f, 1f, 1f);

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t) { a = a.a + (b.a - a.a) * t };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Sin(float f) => (float)Math.Sin(f);

		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

		public static float PingPong(float t, float length)
		{
			t -= (float)Math.Floor(t / (2f * length)) * 2f * length;
			return length - Math.Abs(t - length);
		}

		// 2-D gradient noise: a pseudo-random unit gradient at each lattice corner, blended smoothly.
		public static float PerlinNoise(float x, float y)
		{
			int xi = (int)Math.Floor(x);
			int yi = (int)Math.Floor(y);
			float fx = x - xi;
			float fy = y - yi;
			float u = Smooth(fx);
			float bottom = Lerp(Corner(xi, yi, fx, fy), Corner(xi + 1, yi, fx - 1f, fy), u);
			float top = Lerp(Corner(xi, yi + 1, fx, fy - 1f), Corner(xi + 1, yi + 1, fx - 1f, fy - 1f), u);
			// The blend stays within about ±0.7, so this maps it to about 0..1.
			return 0.5f + 0.7f * Lerp(bottom, top, Smooth(fy));
		}

		static float Smooth(float t) => t * t * t * (t * (t * 6f - 15f) + 10f);

		static float Corner(int x, int y, float dx, float dy)
		{
			int h = x * 374761393 + y * 668265263;
			h = (h ^ (h >> 13)) * 1274126177;
			double angle = (h >> 8 & 255) * Math.PI / 128.0;
			return (float)(dx * Math.Cos(angle) + dy * Math.Sin(angle));
		}
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);

		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime;
	}

	public static class Input
	{
		internal static string button;

		/// <summary>
		/// True only for the one name the host passed to this frame, whereas Unity maps button
		/// names through its Input Manager.
		/// </summary>
		public static bool GetButtonDown(string buttonName) => buttonName == button;
	}

	public static class GUI
	{
		internal static Vector2? click;

		public static Color color = Color.white;

		public static int depth;

		/// <summary>
		/// Draws nothing and ignores the text. It returns true whenever this frame's click lies
		/// inside the rectangle, with the right and bottom edges excluded, whereas Unity reports a
		/// click released over a button it has drawn.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			return click is Vector2 c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height;
		}

		/// <summary>
		/// The body is empty, whereas Unity draws the texture.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed, whereas Unity reports the window's actual size.
		/// </summary>
		public const int width = 640;

		public const int height = 480;
	}

	public static class Application
	{
		// The level last asked for, by index or name; no scene is swapped in.
		public static string levelAsked;

		public static bool quit;

		public static void LoadLevel(int index)
		{
			LoadLevel(index.ToString());
		}

		public static void LoadLevel(string name)
		{
			levelAsked = name;
			Console.WriteLine("LoadLevel " + name);
		}

		public static void Quit()
		{
			quit = true;
			Console.WriteLine("Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// The host plays the scene through these.
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			// Not resumed in the frame it yielded in, nor before this time.
			public int frame;

			public float due;
		}

		internal static List<GameObject> objects = new List<GameObject>();

		static List<Routine> routines = new List<Routine>();

		static int frame;

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			Time.time = 0f;
			Application.levelAsked = null;
			Application.quit = false;
		}

		// Start where due, Update, due coroutines, then OnGUI; the input holds for this frame.
		public static void Frame(float seconds, string button = null, Vector2? click = null)
		{
			// OnGUI is sent once per frame, whereas Unity may send it once per GUI event.
			// FixedUpdate and LateUpdate are never sent.
			frame++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			Input.button = button;
			GUI.click = click;
			List<MonoBehaviour> all = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in all)
			{
				if (Runs(b) && !b.started)
				{
					b.started = true;
					if (Send(b, "Start") is IEnumerator routine)
					{
						b.StartCoroutine(routine);
					}
				}
			}
			foreach (MonoBehaviour b in all.Where(Runs))
			{
				Send(b, "Update");
			}
			foreach (Routine r in routines.ToList())
			{
				if (objects.Contains(r.owner.gameObject) && frame > r.frame && Time.time >= r.due)
				{
					Step(r);
				}
			}
			foreach (MonoBehaviour b in all.Where(Runs))
			{
				Send(b, "OnGUI");
			}
		}

		// Both objects' behaviours hear of it, each told of the other object.
		public static void Collide(GameObject a, GameObject b)
		{
			Tell(a, b);
			Tell(b, a);
		}

		static void Tell(GameObject to, GameObject other)
		{
			foreach (MonoBehaviour m in to.components.OfType<MonoBehaviour>())
			{
				Send(m, "OnCollisionEnter", new Collision { gameObject = other });
			}
		}

		static bool Runs(MonoBehaviour b) => b.enabled && objects.Contains(b.gameObject);

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much time.
		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			r.due = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
		}

		// Messages are found by name, as the engine finds them.
		internal static object Send(object target, string message, params object[] args)
		{
			// GetMethod finds only public methods, whereas Unity also calls private ones, such as
			// a private Update.
			return target.GetType().GetMethod(message)?.Invoke(target, args);
		}
	}
}
