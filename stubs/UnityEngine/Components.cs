// Unity engine stand-in: the built-in components the scripts get. They keep state and draw, sound and simulate nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// art is a blank named sprite
	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
		public Sprite sprite;
		public int sortingOrder;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// its box is its world position plus or minus size / 2
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
	}

	// plays only while enabled
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying |= enabled;

		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	// one world unit is 100 screen points from the camera's position
	public class Camera : Behaviour
	{
		public static Camera main => Player.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c);

		public Vector3 ScreenToWorldPoint(Vector3 point) => transform.position + new Vector3(point.x / 100f, point.y / 100f);

		public Vector3 WorldToScreenPoint(Vector3 point) => new Vector3((point.x - transform.position.x) * 100f, (point.y - transform.position.y) * 100f);
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<Action> calls = new List<Action>();

		public void AddListener(Action call) => calls.Add(call);

		public void Invoke() => calls.ForEach(call => call());
	}
}

namespace UnityEngine.UI
{
	// the host wires its listeners; a click while enabled calls them
	public class Button : Behaviour
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}

namespace UnityEngine.SceneManagement
{
	// Scene1 imports this namespace and uses nothing from it
	public static class SceneManager
	{
	}
}
