// A plain stand-in for the game engine's scene objects and frame loop, with only the members that
// the scripts and the example call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		public string name;
		public int layer;
		public readonly Transform transform;
		private readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public bool activeSelf => active;

		/// <summary>A component added to an active object wakes at once; on an inactive one it waits for SetActive(true).</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (active)
			{
				component.Wake();
			}
			return component;
		}

		public void SetActive(bool value)
		{
			if (value == active)
			{
				return;
			}
			active = value;
			if (value)
			{
				foreach (Component component in components.ToList())
				{
					component.Wake();
				}
			}
		}

		/// <summary>The components of type T on the scene's active objects.</summary>
		internal static IEnumerable<T> All<T>() => scene.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToList();
	}

	public class Component
	{
		internal bool awake;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		/// <summary>Awake the first time, then OnEnable if enabled, as when the object becomes active.</summary>
		internal void Wake()
		{
			if (!awake)
			{
				awake = true;
				Send("Awake");
			}
			if (this is Behaviour behaviour && behaviour.enabled)
			{
				Send("OnEnable");
			}
		}

		/// <summary>Calls the script's own method of that name, if it has one, as the engine does.</summary>
		internal void Send(string message) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public class Behaviour : Component
	{
		private bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				bool was = on;
				on = value;
				if (value && !was && awake && gameObject.activeSelf)
				{
					Send("OnEnable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 TransformPoint(Vector3 point) => position + rotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

		public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);
	}

	/// <summary>Stand-in only: how the example plays the engine's part.</summary>
	public static class PlayerLoop
	{
		/// <summary>Starts an empty scene with no touch.</summary>
		public static void NewScene()
		{
			GameObject.scene.Clear();
			Input.Feed(new Touch[0]);
		}

		/// <summary>One frame: Start once before a component's first Update, then Update of every enabled component on an active object.</summary>
		public static void Frame(Touch[] touches)
		{
			Input.Feed(touches);
			foreach (MonoBehaviour behaviour in GameObject.All<MonoBehaviour>())
			{
				if (behaviour.enabled && behaviour.gameObject.activeSelf)
				{
					if (!behaviour.started)
					{
						behaviour.started = true;
						behaviour.Send("Start");
					}
					behaviour.Send("Update");
				}
			}
		}
	}
}
