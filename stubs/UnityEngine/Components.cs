// Stand-in for the Unity engine's built-in components and assets (UnityEngine): physics bodies and
// box colliders, sound sources, GUI textures, sprite renderers and the Animator. Sounds, textures
// and sprites are blank placeholders, an object with a name; what would be heard or seen is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		internal Vector2 force;

		public Vector2 velocity { get; set; }
		public float gravityScale { get; set; } = 1;

		// A force is the acceleration of a unit mass over the next physics step.
		public void AddForce(Vector2 force)
		{
			this.force = this.force + force;
		}
	}

	/// <summary>A box of size times the world scale, centred on the transform's position.</summary>
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
	}

	/// <summary>A 3D box of size times the world scale, centred on the transform's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public Rigidbody2D rigidbody;
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);

		/// <summary>
		/// The nearest box that the segment meets; a box that holds the origin is met at the origin.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
			Vector2 unit = direction * (1 / length);
			RaycastHit2D hit = new RaycastHit2D();
			float nearest = float.MaxValue;
			foreach (Collider2D box in Engine.Live<Collider2D>())
			{
				Vector3 centre = box.transform.position;
				Vector3 half = Engine.HalfSize(box);
				float enter = 0, leave = distance;
				if (!Slab(origin.x, unit.x, centre.x, half.x, ref enter, ref leave) || !Slab(origin.y, unit.y, centre.y, half.y, ref enter, ref leave) || enter >= nearest)
					continue;
				nearest = enter;
				hit.collider = box;
				hit.point = origin + unit * enter;
				hit.rigidbody = box.GetComponent<Rigidbody2D>();
				if (hit.rigidbody == null && box.transform.parent != null)
					hit.rigidbody = box.transform.parent.GetComponent<Rigidbody2D>();
			}
			return hit;
		}

		static bool Slab(float origin, float direction, float centre, float half, ref float enter, ref float leave)
		{
			float low = centre - half, high = centre + half;
			if (Math.Abs(direction) < 1e-9f)
				return origin >= low && origin <= high;
			float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
			enter = Math.Max(enter, Math.Min(t1, t2));
			leave = Math.Min(leave, Math.Max(t1, t2));
			return enter <= leave;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool ignoreListenerVolume;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("[sound] " + name + " plays " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class GUITexture : Component
	{
		Texture2D shown;

		public Texture2D texture
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Console.WriteLine("[texture] " + name + " shows " + (value == null ? "nothing" : value.name));
				shown = value;
			}
		}
	}

	public class SpriteRenderer : Component
	{
		Sprite shown;
		bool visible = true;

		public Sprite sprite
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Console.WriteLine("[sprite] " + name + " shows " + (value == null ? "nothing" : value.name));
				shown = value;
			}
		}

		public bool enabled
		{
			get { return visible; }
			set
			{
				if (value != visible)
					Console.WriteLine("[sprite] " + name + (value ? " shown" : " hidden"));
				visible = value;
			}
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}
}
