// Stands in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform. The scene they live in and the frame that drives them are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (var component in source.components)
			{
				var counterpart = component.Copy();
				counterpart.gameObject = copy;
				copy.components.Add(counterpart);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Say("spawn " + source.name);
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
				foreach (var component in gameObject.components)
					component.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool isActive = true;

		/// <summary>A prefab stays out of the scene: Find never sees it, Instantiate copies it in.</summary>
		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			AddComponent<Transform>();
			if (!prefab)
				Engine.scene.Add(this);
		}

		public bool active
		{
			get { return isActive; }
			set
			{
				if (value != isActive)
					Engine.Say("active " + name + " " + Engine.Word(value));
				isActive = value;
			}
		}

		public Transform transform => (Transform)components[0];

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.active && g.name == name);

		/// <summary>
		/// Any tag string works here and an undefined one just finds nothing, whereas Unity throws
		/// for a tag that is not defined in its tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.active && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public Collider collider => GetComponent<Collider>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value != isEnabled)
					Engine.Say("enabled " + gameObject.name + " " + GetType().Name + " " + Engine.Word(value));
				isEnabled = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Repeat(this, methodName, time, repeatRate);

		public void StartCoroutine(IEnumerator routine) => Engine.Advance(this, routine);

		public void StartCoroutine_Auto(IEnumerator routine) => Engine.Advance(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public void Translate(Vector3 translation) => position = position + translation;
	}
}
