// Unity engine stand-in: objects, components and the hierarchy, as the scripts use them.
// Player.cs runs them; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool gone;

		public virtual string name { get => objectName; set => objectName = value; }

		// a missing or destroyed object tests false
		public static implicit operator bool(Object o) => o is not null && !o.gone;

		// takes effect at the end of the frame
		public static void Destroy(Object o)
		{
			if (o) Player.destroying.Add(o);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		// as in Unity, typeof(RectTransform) among the types makes a UI object
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = (Transform)AddComponent(Array.IndexOf(types, typeof(RectTransform)) < 0 ? typeof(Transform) : typeof(RectTransform));
			foreach (var type in types)
				if (!typeof(Transform).IsAssignableFrom(type)) AddComponent(type);
			Player.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable runs.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		// only objects active in the hierarchy; the first in creation order
		public static GameObject Find(string name) => Player.objects.Find(o => o.name == name && o.activeInHierarchy);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

		Component GetComponent(Type type) => components.Find(c => c && type.IsInstanceOfType(c));

		public void SendMessage(string methodName, object value = null) => Player.Send(this, methodName, value);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// on scaled time; ends with the behaviour
		public void Invoke(string methodName, float time) => Player.timers.Add(new Player.Timer { owner = this, method = methodName, left = time });

		public void StartCoroutine(IEnumerator routine) => Player.Step(new Player.Timer { owner = this, routine = routine });
	}

	// position = parent's position + localPosition: translation only
	public class Transform : Component
	{
		public Vector3 localPosition, eulerAngles, localScale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// Adds only the parent's position, unlike Unity, where the parent's rotation and scale
			// also shape the world position.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		// keeps the world position
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var keep = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = keep;
			}
		}

		public Transform GetChild(int index) => children[index];

		/// <summary>
		/// Adds the angles unwrapped, unlike Unity, which rotates by quaternion and reports
		/// eulerAngles between 0 and 360.
		/// </summary>
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			// Same as localPosition here; in Unity it is measured from the anchors, so the two
			// match only in some layouts.
			get => localPosition;
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type) => this.type = type;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
