// Stand-in for the Unity engine's objects and components: only what the scripts call. A GameObject
// made with `new` lives in the scene; a prefab (Player.Prefab) is a template that only Instantiate
// copies. Physics, rendering and sound devices are not rebuilt: these classes keep their state.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Deferred to the end of the frame; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				Player.destroyed.Add(go);
		}

		/// <summary>A live copy of the prefab with copies of its components; their Awake runs at once.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject(prefab.name + "(Clone)");
			copy.tag = prefab.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in prefab.components)
				copy.Attach(c.Copy(), false);
			foreach (Component c in copy.components)
				Player.Send(c, "Awake");
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool live;

		/// <summary>A new object in the current scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool live)
		{
			this.name = name;
			this.live = live;
			transform = new Transform { gameObject = this };
			if (live)
				Player.scene.Add(this);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			// Unity's serializer gives every public GUIStyle field a style of its own.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle { name = f.Name });
			return Attach(c, live);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal Component Attach(Component c, bool awake)
		{
			c.gameObject = this;
			components.Add(c);
			if (awake)
				Player.Send(c, "Awake");
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Translate(Vector3 v) { position = position + rotation * v; }

		/// <summary>Turns about the object's own axes, in degrees.</summary>
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }

		public void LookAt(Vector3 target)
		{
			Vector3 forward = target - position;
			if (forward.magnitude > 0)
				rotation = Quaternion.LookRotation(forward, Vector3.up);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
	}

	public class Collider : Component { }

	public class Camera : Behaviour { }

	public class Texture : Object { }

	public class Material
	{
		public readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string property, Texture texture) { textures[property] = texture; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material();
			foreach (KeyValuePair<string, Texture> t in material.textures)
				copy.material.SetTexture(t.Key, t.Value);
			return copy;
		}
	}

	public class AudioClip : Object { }

	/// <summary>The sound device is not rebuilt: it keeps which clip plays.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}
}
