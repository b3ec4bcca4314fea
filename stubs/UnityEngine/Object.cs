// A stand-in for the Unity engine, written from the game's calls: objects, their parts and the
// behaviours that the engine sends its messages to.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object converts to false, as a missing one does.
		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		// Copies the whole object with its parts (their field values copied) into the scene, and
		// returns the copy of what was passed.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject (from.name + "(Clone)");
			copy.components.Clear ();
			foreach (Component part in from.components) {
				Component clone = (Component)part.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.stage = 0;
				copy.components.Add (clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy : copy.GetComponent (original.GetType ().Name);
		}

		// Takes effect at the end of the frame, or after that many seconds.
		public static void Destroy (Object obj, float seconds = 0)
		{
			Engine.destroy ((GameObject)obj, Time.time + seconds);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent ("Transform");
			Engine.scene.Add (this);
		}

		public Transform transform { get { return (Transform)GetComponent ("Transform"); } }

		public GUITexture guiTexture { get { return (GUITexture)GetComponent ("GUITexture"); } }

		public GUIText guiText { get { return (GUIText)GetComponent ("GUIText"); } }

		// The part's type is found by its name, among the engine's and the game's classes.
		public Component AddComponent (string type)
		{
			foreach (System.Reflection.Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies ()) {
				System.Type found = assembly.GetType (type) ?? assembly.GetType ("UnityEngine." + type);
				if (found != null && found.IsSubclassOf (typeof(Component))) {
					Component part = (Component)System.Activator.CreateInstance (found);
					part.gameObject = this;
					components.Add (part);
					return part;
				}
			}
			throw new System.ArgumentException ("no component type " + type);
		}

		public Component GetComponent (string type)
		{
			return components.Find (part => part.GetType ().Name == type);
		}

		// Sees live scene objects only.
		public static GameObject Find (string name)
		{
			return Engine.scene.Find (obj => obj.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public GUIText guiText { get { return gameObject.guiText; } }

		public Light light { get { return (Light)GetComponent ("Light"); } }

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}
	}

	public class MonoBehaviour : Component
	{
		// 0 new, 1 awoken, 2 started.
		internal int stage;

		public void StartCoroutine (string method)
		{
			StartCoroutine ((IEnumerator)GetType ().GetMethod (method).Invoke (this, null));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.start_coroutine (this, routine);
		}

		public static void print (object message)
		{
			Engine.write ("" + message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		// The angles turned so far, in degrees, kept so the host can show them.
		public Vector3 eulerAngles;

		public void Rotate (Vector3 angles, Space relativeTo)
		{
			eulerAngles = new Vector3 (eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		// The point is in pixels from the bottom left; the inset is moved by the position times
		// the screen size.
		public bool HitTest (Vector3 screenPosition)
		{
			Vector3 at = transform.position;
			return pixelInset.contains (screenPosition.x - at.x * Screen.width, screenPosition.y - at.y * Screen.height);
		}
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
		public Vector2 pixelOffset;
		public Material material = new Material ();
	}

	public class Material
	{
		public Color color;
	}

	public class Light : Component
	{
		public float intensity = 1;
		public LightType type;
	}

	public enum LightType
	{
		Directional
	}

	public class Texture : Object
	{
	}

	// Placeholder art: a named blank, or the bytes that a download brought.
	public class Texture2D : Texture
	{
		public byte[] bytes;
	}

	public class AudioClip : Object
	{
	}
}
