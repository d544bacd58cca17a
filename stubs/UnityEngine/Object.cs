// Stand-in for Unity's object model (Object, Component, Behaviour, MonoBehaviour, GameObject,
// Transform): Unity can't run here, so these hold only what the game's scripts call, plus the
// few members the host (example and tests) uses to build scenes.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Clones a GameObject with copies of all its components, places it and adds it, active, to the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.components.Clear();
			foreach (var component in source.components)
			{
				var copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			// As in Unity, references to the original or its components now point at the clone's.
			foreach (var copy in clone.components)
				for (var type = copy.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var value = field.GetValue(copy);
						int index = value is Component ? source.components.IndexOf((Component)value) : -1;
						if (value == (object)source)
							field.SetValue(copy, clone);
						else if (index >= 0)
							field.SetValue(copy, clone.components[index]);
					}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		// Removes the GameObject at the end of the frame in which t seconds of game time have passed;
		// repeated calls keep the earliest time.
		public static void Destroy(Object obj, float t)
		{
			var target = (GameObject)obj;
			float due;
			if (!Host.destroyAt.TryGetValue(target, out due) || Time.time + t < due)
				Host.destroyAt[target] = Time.time + t;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Host.Schedule(this, methodName, null, time);
		}
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		// A new GameObject belongs to the current scene.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the named method, private or public, on every script of this object.
		public void SendMessage(string methodName, object value)
		{
			foreach (var component in components.ToArray())
				if (component is MonoBehaviour)
					Host.Send((MonoBehaviour)component, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Host.scene.Find(go => go.activeSelf && go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.scene.FindAll(go => go.activeSelf && go.tag == tag).ToArray();
		}
	}
}
