// Stand-in for the Unity engine's object model and player loop, which cannot be had here: game
// objects, components, the messages Unity sends them by name, coroutines and invokes. Only the
// members that the program, its start and its tests call. Nothing is drawn; no scene is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name;

		/// <summary>
		/// Destroys at once; a game object goes with its children and all their components.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				obj.Release();
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}

		internal virtual void Release()
		{
			this.destroyed = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return (aNull || bNull) ? (aNull && bNull) : (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();

		private bool active = true;

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
		}

		public bool activeSelf
		{
			get
			{
				return this.active;
			}
		}

		internal bool activeInHierarchy
		{
			get
			{
				return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);
			}
		}

		public Animation animation
		{
			get
			{
				return this.GetComponent<Animation>();
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)this.AddComponent(typeof(T));
		}

		/// <summary>
		/// Awake and OnEnable run at once on an active object, else when it is first activated.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.name = this.name;
			component.gameObject = this;
			this.components.Add(component);
			if (component is MonoBehaviour)
			{
				PlayerLoop.behaviours.Add((MonoBehaviour)component);
			}
			if (component is Behaviour && this.activeInHierarchy)
			{
				((Behaviour)component).Activated();
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			T[] found = this.GetComponents<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component component in this.components)
			{
				if (component is T)
				{
					found.Add((T)component);
				}
			}
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			if (includeInactive || this.activeInHierarchy)
			{
				found.AddRange(this.GetComponents<T>());
				foreach (Transform child in this.transform.children)
				{
					found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// OnEnable and OnDisable go to the behaviours below whose active state flips.
		/// </summary>
		public void SetActive(bool value)
		{
			List<Behaviour> before = new List<Behaviour>(this.GetComponentsInChildren<Behaviour>(false));
			this.active = value;
			List<Behaviour> after = new List<Behaviour>(this.GetComponentsInChildren<Behaviour>(false));
			foreach (Behaviour behaviour in before)
			{
				if (!after.Contains(behaviour))
				{
					behaviour.Deactivated();
				}
			}
			foreach (Behaviour behaviour in after)
			{
				if (!before.Contains(behaviour))
				{
					behaviour.Activated();
				}
			}
		}

		internal override void Release()
		{
			foreach (Transform child in this.transform.children.ToArray())
			{
				child.gameObject.Release();
			}
			foreach (Component component in this.components.ToArray())
			{
				component.Release();
			}
			this.transform.parent = null;
			base.Release();
		}

		internal void Remove(Component component)
		{
			this.components.Remove(component);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}

		public T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return this.gameObject.GetComponents<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return this.gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		internal override void Release()
		{
			this.gameObject.Remove(this);
			base.Release();
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get
			{
				return this.parentTransform;
			}
			set
			{
				if ((object)this.parentTransform != null)
				{
					this.parentTransform.children.Remove(this);
				}
				this.parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		/// <summary>
		/// A direct child by name.
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform child in this.children)
			{
				if (child.gameObject.name == name)
				{
					return child;
				}
			}
			return null;
		}

		public Transform FindChild(string name)
		{
			return this.Find(name);
		}
	}

	/// <summary>
	/// Unity's messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) are sent by name, at
	/// any access level, declared on the class or a base class.
	/// </summary>
	public class Behaviour : Component
	{
		private bool isEnabled = true;

		private bool awake;

		public bool enabled
		{
			get
			{
				return this.isEnabled;
			}
			set
			{
				if (this.isEnabled != value && this.awake && this.gameObject.activeInHierarchy)
				{
					this.Send(value ? "OnEnable" : "OnDisable");
				}
				this.isEnabled = value;
			}
		}

		internal bool Live
		{
			get
			{
				return !this.destroyed && this.isEnabled && this.gameObject.activeInHierarchy;
			}
		}

		internal void Send(string message)
		{
			for (Type type = this.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}

		internal void Activated()
		{
			if (!this.awake)
			{
				this.awake = true;
				this.Send("Awake");
			}
			if (this.Live)
			{
				this.Send("OnEnable");
			}
		}

		internal void Deactivated()
		{
			if (this.isEnabled)
			{
				this.Send("OnDisable");
			}
		}

		internal override void Release()
		{
			if (this.awake)
			{
				if (this.Live)
				{
					this.Send("OnDisable");
				}
				this.Send("OnDestroy");
			}
			PlayerLoop.Forget(this);
			base.Release();
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; the player loop resumes it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(new PlayerLoop.Routine { owner = this, body = routine });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Repeat { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			PlayerLoop.invokes.RemoveAll(repeat => repeat.owner == this);
		}
	}

	/// <summary>
	/// The host's part of the player loop: Run plays frames of a fixed 1/60 s, so every run is
	/// repeatable; PressKey presses a key, which Input reports during the next frame.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float time;
		}

		internal class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public float next;
			public float rate;
		}

		internal static int frame;

		private static bool running;

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		private static readonly List<Routine> routines = new List<Routine>();

		internal static readonly List<Repeat> invokes = new List<Repeat>();

		private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				running = true;
				keysUp.Clear();
				keysUp.UnionWith(pressed);
				pressed.Clear();
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
				{
					if (behaviour.Live && !behaviour.started)
					{
						behaviour.started = true;
						behaviour.Send("Start");
					}
				}
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
				{
					if (behaviour.Live)
					{
						behaviour.Send("Update");
					}
				}
				foreach (Repeat repeat in invokes.ToArray())
				{
					if (invokes.Contains(repeat) && Time.time >= repeat.next)
					{
						repeat.next += repeat.rate;
						repeat.owner.Send(repeat.method);
					}
				}
				foreach (Routine routine in routines.ToArray())
				{
					if (routines.Contains(routine) && frame >= routine.frame && Time.time >= routine.time)
					{
						Step(routine);
					}
				}
				running = false;
				frame++;
			}
		}

		/// <summary>
		/// `yield return null` waits for the next frame, WaitForSeconds for game time.
		/// </summary>
		internal static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (routine.body.MoveNext())
			{
				WaitForSeconds wait = routine.body.Current as WaitForSeconds;
				routine.frame = running ? frame + 1 : frame;
				routine.time = wait == null ? 0f : Time.time + wait.seconds;
				routines.Add(routine);
			}
		}

		internal static void Forget(Behaviour behaviour)
		{
			behaviours.Remove(behaviour as MonoBehaviour);
			routines.RemoveAll(routine => routine.owner == behaviour);
			invokes.RemoveAll(repeat => repeat.owner == behaviour);
		}
	}
}
