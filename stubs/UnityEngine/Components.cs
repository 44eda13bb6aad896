// Stand-in for Unity's built-in components (namespace UnityEngine): no clips, sound, drawing or
// physics here. Animation and AudioSource keep what the scripts asked them to play, so it can be read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animation : Component
	{
		/// <summary>The clips asked for, in order; "" is the default clip.</summary>
		public readonly List<string> played = new List<string>();
		public bool isPlaying;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void Play() { Play(""); }
		public void Play(string animation) { played.Add(animation); isPlaying = true; }
		public void PlayQueued(string animation, QueueMode queue) { played.Add(animation); isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
				return state;
			}
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class AudioSource : Component
	{
		public float pitch = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Renderer : Component
	{
		Material shared;
		public Material material { get { return shared ?? (shared = new Material()); } }
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class Texture2D : Object
	{
	}

	public class Collider : Component
	{
	}

	/// <summary>A box of the given size around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
		public int cullingMask = -1;

		public static Camera main { get { return Player.Live().OfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); } }
		public static Camera current { get { return Player.Live().OfType<Camera>().FirstOrDefault(); } }

		/// <summary>From the camera through the screen point, by the vertical field of view.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float half = Screen.height / 2f, slope = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			var direction = new Vector3((position.x - Screen.width / 2f) / half * slope, (position.y - half) / half * slope, 1);
			return new Ray(transform.position, Transform.Turn(direction, transform.eulerAngles, false));
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active box collider on the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (var box in Player.Live().OfType<BoxCollider>())
			{
				Vector3 low = box.transform.position - box.size / 2, high = box.transform.position + box.size / 2;
				float near = 0, far = float.MaxValue;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = ray.origin[i], d = ray.direction[i];
					if (d == 0)
					{
						if (o < low[i] || o > high[i]) far = -1;
						continue;
					}
					float t1 = (low[i] - o) / d, t2 = (high[i] - o) / d;
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (near <= far && near < best)
				{
					best = near;
					hit.transform = box.transform;
				}
			}
			return hit.transform != null;
		}
	}
}
