// A stand-in for the Unity engine: the scene's objects and their components.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// Only the name, tag, layer and position are copied, with no components; Unity's
			// Instantiate also clones the components and adds "(Clone)" to the name.
			var copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// This takes the object out of the scene at once, and a component passed in is
			// ignored; Unity destroys objects at the end of the frame.
			SceneManager.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach(var component in components.ToArray())
			{
				// GetMethod finds only public methods, so a script's Update must be public here,
				// and a missing receiver is ignored silently; Unity also calls private methods.
				var method = component.GetType().GetMethod(methodName);
				if(method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		public static GameObject Find(string name)
		{
			return SceneManager.objects.Find(o => o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return SceneManager.objects.Find(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return SceneManager.objects.FindAll(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Rigidbody2D : Component
	{
		public float mass = 1;
		public float gravityScale = 1;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public Bounds bounds => new Bounds { center = transform.position };
	}
}
