// Stands in for Unity 4's built-in components and assets; there is no screen or sound device, so each records what it shows or plays.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Camera : Behaviour
	{
		public float depth;
		public Rect rect = new Rect (0, 0, 1, 1);
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		/// <summary>
		/// materials is a plain field here, so edits to its array stick; Unity's getter returns a
		/// copy.
		/// </summary>
		public Material[] materials;
		public Material sharedMaterial { get { return materials [0]; } set { materials [0] = value; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, even with no clip; Unity clears it when a non-looping
		/// clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public class BoxCollider2D : Component
	{
		public Vector2 size = new Vector2 (1, 1);

		internal bool Overlaps (BoxCollider2D other)
		{
			Vector3 d = transform.position - other.transform.position;
			return System.Math.Abs (d.x) < (size.x + other.size.x) / 2 && System.Math.Abs (d.y) < (size.y + other.size.y) / 2;
		}
	}

	/// <summary>
	/// Overlapping bodies here only get messages and keep moving through each other; Unity's
	/// physics also pushes them apart.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		private static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();

		// Bodies fall under gravity; a box that first overlaps another sends OnCollisionEnter2D to both.
		internal static void Step (float deltaTime)
		{
			touching.RemoveWhere (p => p.Item1.destroyed || p.Item2.destroyed);
			BoxCollider2D[] boxes = Object.FindObjectsOfType<BoxCollider2D> ();
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D> ()) {
				body.velocity.y -= 9.81f * body.gravityScale * deltaTime;
				body.transform.position += (Vector3)body.velocity * deltaTime;
				BoxCollider2D box = body.GetComponent<BoxCollider2D> ();
				foreach (BoxCollider2D other in boxes.Where (b => b.gameObject != box.gameObject)) {
					if (!box.Overlaps (other)) {
						touching.Remove ((box, other));
						touching.Remove ((other, box));
					} else if (touching.Add ((box, other)) && touching.Add ((other, box))) {
						Engine.SendMessage (box.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
						Engine.SendMessage (other.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = box.gameObject });
					}
				}
			}
		}
	}
}
