// Plain stand-in for the Unity engine: objects, components and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			Transform source = ((GameObject)original).transform;
			return Instantiate(original, source.position, source.rotation);
		}

		/// <summary>
		/// Awake and Start of the copies wait for the next Player.Frame in this stub; Unity calls
		/// Awake on an active instantiated object's scripts before Instantiate returns.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Every object and component of the hierarchy is copied; fields that point inside it are
			// pointed at the copies.
			var copies = new Dictionary<Object, Object>();
			foreach (GameObject gameObject in ((GameObject)original).Hierarchy())
			{
				copies[gameObject] = (Object)gameObject.MemberwiseClone();
				foreach (Component component in gameObject.components)
				{
					copies[component] = (Object)component.MemberwiseClone();
				}
			}
			foreach (Object copy in copies.Values)
			{
				for (Type type = copy.GetType(); type != typeof(object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(copy) is Object value && copies.TryGetValue(value, out Object inside))
						{
							field.SetValue(copy, inside);
						}
					}
				}
				if (copy is GameObject gameObject)
				{
					gameObject.components = gameObject.components.ConvertAll(component => (Component)copies[component]);
					Player.scene.Add(gameObject);
				}
				if (copy is Transform transform)
				{
					transform.children = transform.children.ConvertAll(child => (Transform)copies[child]);
				}
				if (copy is MonoBehaviour behaviour)
				{
					behaviour.awake = behaviour.started = false;
				}
			}
			GameObject clone = (GameObject)copies[original];
			clone.transform.parentTransform = null;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Player.destroying.Add((obj, Time.time + t));
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject gameObject in Player.scene.Where(gameObject => gameObject.activeInHierarchy))
			{
				found.AddRange(gameObject.components.Prepend<Object>(gameObject).Where(type.IsInstanceOfType));
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool destroyed;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Rigidbody rigidbody
		{
			get { return (Rigidbody)GetComponent(typeof(Rigidbody)); }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().FirstOrDefault(gameObject => gameObject.name == name);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// Awake waits for the next frame in this stub, whereas Unity calls it within AddComponent
		/// when the object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A message that no script handles is ignored silently here; Unity's SendMessage logs an
		/// error by default when it finds no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				behaviour.Call(methodName, value);
			}
		}

		internal IEnumerable<GameObject> Hierarchy()
		{
			return transform.children.SelectMany(child => child.gameObject.Hierarchy()).Prepend(this).ToList();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public GUIText guiText
		{
			get { return (GUIText)GetComponent(typeof(GUIText)); }
		}

		public GUITexture guiTexture
		{
			get { return (GUITexture)GetComponent(typeof(GUITexture)); }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	/// <summary>
	/// Has no enabled flag in this stub, unlike Unity's Behaviour, so a script can't be switched
	/// off apart from its GameObject.
	/// </summary>
	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			Player.coroutines.Add(coroutine);
			coroutine.Next();
			return coroutine;
		}

		// The engine calls the script's methods by name, as Unity does; a handler that returns
		// IEnumerator runs as a coroutine.
		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object result = method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine)
			{
				StartCoroutine(routine);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 keptPosition = position;
				Quaternion keptRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = keptPosition;
				rotation = keptRotation;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Translate(float x, float y, float z)
		{
			position = position + TransformDirection(new Vector3(x, y, z));
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
