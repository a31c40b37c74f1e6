// Stand-in for the Unity 4 engine (UnityEngine): plain values, settings and the components the
// game's scripts set. Sprites and audio clips are named blank placeholders.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// The angles are stored as given. Unity keeps a unit quaternion and reads its eulerAngles
		/// back in the range 0 to 360, so Euler(0, -90, 0) comes back as (0, 270, 0) there but as
		/// (0, -90, 0) here.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color red = new Color { r = 1f, a = 1f };
		public static readonly Color green = new Color { g = 1f, a = 1f };

		public override string ToString()
		{
			// Prints the floats unformatted, while Unity's Color prints three decimals, for
			// example RGBA(1.000, 0.000, 0.000, 1.000).
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum AudioRolloffMode { Logarithmic, Linear }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, steerAngle;
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	// Prints what plays.
	public class AudioSource : Behaviour
	{
		public AudioRolloffMode rolloffMode;

		public AudioClip clip;

		public void Play()
		{
			Debug.Log(name + " plays " + (clip ? clip.name : "nothing"));
		}

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log(name + " plays " + clip.name);
		}
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class RenderSettings
	{
		public static bool fog;
	}
}
