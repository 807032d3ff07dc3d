// Stand-in for the game engine's object tree: objects, components, scripts and transforms, with only what the
// game's scripts call. The engine itself cannot be had here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = string.Empty;

		internal bool destroyed;

		public virtual string name
		{
			get { return this.objectName; }
			set { this.objectName = value; }
		}

		public static implicit operator bool(Object obj)
		{
			return obj is not null && !obj.destroyed;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform();
			this.transform.gameObject = this;
			this.components.Add(this.transform);
			Engine.roots.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation
		{
			get { return this.GetComponent<Animation>(); }
		}

		public Renderer renderer
		{
			get { return this.GetComponent<Renderer>(); }
		}

		/// <summary>
		/// Turning an object on wakes and enables its scripts and those of its active children; turning it off
		/// disables them and stops their coroutines. While a scene is being built, the build does that after.
		/// </summary>
		public void SetActive(bool value)
		{
			if (this.activeSelf == value)
			{
				return;
			}
			bool was = this.activeInHierarchy;
			this.activeSelf = value;
			if (Engine.building)
			{
				return;
			}
			if (!was && this.activeInHierarchy)
			{
				Engine.Enable(this);
			}
			else if (was && !this.activeInHierarchy)
			{
				Engine.Disable(this);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// This only adds the component. The engine runs a new script's Awake, and OnEnable
			// when the script is enabled and the object active, inside AddComponent.
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in this.components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component component in this.components)
			{
				if (component is T match)
				{
					found.Add(match);
				}
			}
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> found = new List<T>();
			this.Collect(found);
			return found.ToArray();
		}

		private void Collect<T>(List<T> found) where T : class
		{
			if (!this.activeSelf)
			{
				return;
			}
			found.AddRange(this.GetComponents<T>());
			foreach (Transform child in this.transform.children)
			{
				child.gameObject.Collect(found);
			}
		}

		/// <summary>
		/// Calls the method of that name on every script of the object; with no receiver it logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component component in this.components.ToArray())
			{
				if (component is MonoBehaviour script && Engine.Call(script, methodName, value))
				{
					received = true;
				}
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>
		/// Finds an active object by name, or by a path from a root object when the name holds '/'.
		/// </summary>
		public static GameObject Find(string name)
		{
			if (name.Contains('/'))
			{
				return Walk(Engine.roots, name.Trim('/').Split('/'), 0);
			}
			return Search(Engine.roots, name);
		}

		private static GameObject Walk(IEnumerable<GameObject> level, string[] parts, int index)
		{
			foreach (GameObject gameObject in level)
			{
				if (gameObject.activeSelf && gameObject.name == parts[index])
				{
					if (index == parts.Length - 1)
					{
						return gameObject;
					}
					GameObject found = Walk(gameObject.transform.Children(), parts, index + 1);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		private static GameObject Search(IEnumerable<GameObject> level, string name)
		{
			foreach (GameObject gameObject in level)
			{
				if (!gameObject.activeSelf)
				{
					continue;
				}
				if (gameObject.name == name)
				{
					return gameObject;
				}
				GameObject found = Search(gameObject.transform.Children(), name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public override string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public Animation animation
		{
			get { return this.gameObject.animation; }
		}

		public Renderer renderer
		{
			get { return this.gameObject.renderer; }
		}

		public T GetComponent<T>() where T : class
		{
			return this.gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value)
		{
			this.gameObject.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain property: setting it runs no OnEnable or OnDisable, unlike the engine.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool live;

		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			// This returns nothing, where the engine returns a Coroutine that StopCoroutine can
			// take.
			Engine.StartCoroutine(this, routine, null);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, (IEnumerator)Engine.Method(this.GetType(), methodName, 0).Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutines(this, methodName);
		}
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = Vector3.one;

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		/// <summary>
		/// Moving an object under another keeps its local position, scale and rotation.
		/// </summary>
		public Transform parent
		{
			get { return this.parentTransform; }
			set
			{
				if (this.parentTransform != null)
				{
					this.parentTransform.children.Remove(this);
				}
				else
				{
					Engine.roots.Remove(this.gameObject);
				}
				// The engine's parent setter keeps the world position, rotation and scale instead,
				// changing the local values to match.
				this.parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				else
				{
					Engine.roots.Add(this.gameObject);
				}
			}
		}

		public int childCount
		{
			get { return this.children.Count; }
		}

		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		internal IEnumerable<GameObject> Children()
		{
			foreach (Transform child in this.children.ToArray())
			{
				yield return child.gameObject;
			}
		}

		public Vector3 lossyScale
		{
			get { return this.parent == null ? this.localScale : Vector3.Scale(this.parent.lossyScale, this.localScale); }
		}

		public Vector3 position
		{
			get { return this.parent == null ? this.localPosition : this.parent.position + this.parent.rotation * Vector3.Scale(this.parent.lossyScale, this.localPosition); }
			set
			{
				if (this.parent == null)
				{
					this.localPosition = value;
					return;
				}
				Vector3 scale = this.parent.lossyScale;
				Vector3 local = Quaternion.Inverse(this.parent.rotation) * (value - this.parent.position);
				this.localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation
		{
			get { return this.parent == null ? this.localRotation : this.parent.rotation * this.localRotation; }
			set { this.localRotation = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * value; }
		}
	}
}
