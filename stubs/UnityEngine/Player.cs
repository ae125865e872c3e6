// Plain stand-in for the Unity engine: the player that loads the host's levels and plays them one
// frame at a time, with coroutines, deferred destruction and the physics step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<(Object target, float time)> destroying = new List<(Object, float)>();
		internal static int requested = -1;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static (string name, Action build)[] levels;

		// The host's levels, in order; the first is loaded at once.
		public static void Start(params (string name, Action build)[] levels)
		{
			Player.levels = levels;
			Time.time = 0f;
			Application.isPlaying = true;
			Load(0);
		}

		// Takes a prefab out of the scene; with a name, Resources.Load finds it.
		public static void Asset(GameObject prefab, string resource = null)
		{
			scene.RemoveAll(prefab.Hierarchy().Contains);
			if (resource != null)
			{
				Resources.assets[resource] = prefab;
			}
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Input.NextFrame();
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.awake))
			{
				behaviour.awake = true;
				behaviour.Call("Awake", null);
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.started))
			{
				behaviour.started = true;
				behaviour.Call("Start", null);
			}
			// FixedUpdate and the physics step run once per frame here; Unity runs them as many
			// times as its fixed timestep fits into the elapsed time.
			Send(behaviours, "FixedUpdate");
			Physics();
			Send(behaviours, "Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.owner.gameObject.destroyed)
				{
					coroutines.Remove(coroutine);
				}
				else if (coroutine.resume <= Time.time + 0.001f)
				{
					coroutine.Next();
				}
			}
			foreach (var destroy in destroying.ToArray().Where(destroy => destroy.time <= Time.time + 0.001f))
			{
				destroying.Remove(destroy);
				Remove(destroy.target);
			}
			if (requested >= 0)
			{
				Load(requested);
			}
		}

		internal static int IndexOf(string name)
		{
			return Array.FindIndex(levels, level => level.name == name);
		}

		static void Load(int index)
		{
			foreach (GameObject gameObject in scene)
			{
				gameObject.destroyed = true;
			}
			scene.Clear();
			coroutines.Clear();
			destroying.Clear();
			touching.Clear();
			requested = -1;
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].name;
			levels[index].build();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToList();
		}

		static void Send(List<MonoBehaviour> behaviours, string methodName)
		{
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour.gameObject.activeInHierarchy))
			{
				behaviour.Call(methodName, null);
			}
		}

		/// <summary>
		/// Neither a level load nor Remove calls OnDestroy here; Unity sends OnDestroy to the
		/// scripts of each destroyed object.
		/// </summary>
		static void Remove(Object target)
		{
			if (target is Component component)
			{
				component.gameObject.components.Remove(component);
			}
			else if (target is GameObject gameObject && !gameObject.destroyed)
			{
				foreach (GameObject part in gameObject.Hierarchy())
				{
					part.destroyed = true;
					scene.Remove(part);
				}
				gameObject.transform.parentTransform?.children.Remove(gameObject.transform);
			}
		}

		// Moves the rigidbodies, then tells both sides of each new overlap of two boxes where one is
		// a trigger and one of the two objects has a Rigidbody.
		static void Physics()
		{
			foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody)))
			{
				body.Step();
			}
			List<Collider> colliders = Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!a.Touches(b))
					{
						continue;
					}
					now.Add((a, b));
					if (!touching.Contains((a, b)) && (a.isTrigger || b.isTrigger) && (a.rigidbody != null || b.rigidbody != null))
					{
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
					}
				}
			}
			touching = now;
		}
	}

	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal float resume;
		readonly IEnumerator routine;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void Next()
		{
			if (routine.MoveNext())
			{
				resume = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? Time.deltaTime);
			}
			else
			{
				Player.coroutines.Remove(this);
			}
		}
	}
}
