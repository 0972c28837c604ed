// Stand-in for the Unity engine, which is not here: only the members that the scripts, the example
// and the tests call. Objects live in one scene list; Engine.PlayFrame plays a frame over it.
using System;
using System.Collections.Generic;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal bool destroyed;
		public string name;

		// As in the engine, a destroyed object counts as false.
		public static implicit operator bool (Object obj)
		{
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		public static void Destroy (Object obj)
		{
			if (obj is GameObject gameObject) {
				foreach (var component in gameObject.components)
					component.destroyed = true;
				scene.Remove (gameObject);
			} else if (obj is Component component) {
				component.gameObject.components.Remove (component);
			}
			obj.destroyed = true;
		}

		// Copies the object and its components, fields as they are, into the scene, active.
		public static GameObject Instantiate (GameObject original)
		{
			var copy = new GameObject (original.name) { tag = original.tag };
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (var component in original.components)
				copy.Attach ((Component) component.MemberwiseClone ());
			return copy;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return scene.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}

		public static void DontDestroyOnLoad (GameObject target)
		{
			target.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (value)
				WakeAll ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T ();
			Attach (component);
			return component;
		}

		internal void Attach (Component component)
		{
			component.gameObject = this;
			component.awoken = component.started = false;
			components.Add (component);
			if (activeSelf)
				WakeAll ();
		}

		// As in the engine, Awake runs once the object is active, so an inactive object's fields
		// can be wired first, as a scene holds them.
		void WakeAll ()
		{
			foreach (var component in components.Where (c => !c.awoken).ToList ()) {
				component.awoken = true;
				Engine.Call (component, "Awake");
			}
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (var component in components.ToList ())
				Engine.Call (component, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			var turn = Numerics.Quaternion.CreateFromAxisAngle (Numerics.Vector3.Normalize (axis.N), angle * MathF.PI / 180);
			position = Vector3.From (Numerics.Vector3.Transform ((position - point).N, turn) + point.N);
			rotation.q = turn * rotation.q;
		}
	}

	public class Camera : Behaviour { }
	public class Light : Behaviour { }
	public class Animator : Behaviour { }
	public class Collider : Component { }
}
