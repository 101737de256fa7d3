// Stands in for Unity 4's object model: Object, Component, Behaviour, MonoBehaviour, GameObject and Transform.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null and tests false, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object o) { Engine.Destroy (o); }
		public static Object Instantiate (Object original) { return Engine.Instantiate (original); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// The rotation argument is ignored here; Unity also applies it to the copy.
			Object copy = Engine.Instantiate (original);
			((copy as GameObject) ?? ((Component)copy).gameObject).transform.position = position;
			return copy;
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return Engine.Live ().SelectMany (g => g.components.OfType<T> ()).ToArray ();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		// Instantiate's copy: every field value is kept, on the new object.
		internal virtual Component CopyTo (GameObject g)
		{
			// The shallow copy keeps references to the source's objects and shares its arrays,
			// while Unity's Instantiate points references inside the copied hierarchy at the
			// copies.
			Component c = (Component)MemberwiseClone ();
			c.owner = g;
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// enabled is a plain field here, so changing it sends no OnEnable or OnDisable, as Unity's
		/// property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) { Engine.Invoke (this, methodName, time); }
		public static void print (object message) { Engine.Out.WriteLine (message); }

		internal override Component CopyTo (GameObject g)
		{
			MonoBehaviour m = (MonoBehaviour)base.CopyTo (g);
			m.awoken = m.started = false;
			return m;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true;
		private Transform ownTransform;

		public GameObject (string name)
		{
			this.name = name;
			ownTransform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public Transform transform { get { return ownTransform; } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (ownTransform.parent is null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		// Activation wakes the scripts that now run: Awake the first time, OnEnable each time.
		public void SetActive (bool value)
		{
			// Deactivating sends no OnDisable here, unlike Unity.
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) {
				Engine.Wake (Engine.Tree (this));
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.owner = this;
			components.Add (c);
			if (c is MonoBehaviour && !Engine.loading && activeInHierarchy && Engine.scene.Contains (this)) {
				Engine.Wake ((MonoBehaviour)(Component)c);
			}
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		// Poses are not modelled, so sampling a clip changes nothing.
		public void SampleAnimation (AnimationClip clip, float time) { }

		public static GameObject Find (string name) { return Engine.Live ().FirstOrDefault (g => g.name == name); }
	}

	// Positions add up through the parents; rotation and scale stay local.
	public class Transform : Component
	{
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		// The world position stays when the parent changes.
		public Transform parent
		{
			get { return parentTransform; }
			set {
				Vector3 p = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		/// <summary>
		/// Adds straight to localPosition; by default, Unity's Translate moves along the object's
		/// own rotated axes.
		/// </summary>
		public void Translate (Vector3 translation) { localPosition += translation; }
	}
}
