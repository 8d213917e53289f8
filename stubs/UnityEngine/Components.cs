// Stand-in of the Unity 4 engine (not Unity itself): the components that the scripts use, box
// colliders and raycasts, and the immediate-mode GUI. Nothing is rendered, simulated or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	/// <summary>A screen image: its transform's x and y are viewport values, the inset is in pixels.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x,
			transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>A perspective camera looking along its forward; fieldOfView is vertical, in degrees.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select(o => o.camera).FirstOrDefault(c => c && c.enabled);

		float TanX => TanY * Screen.width / Screen.height;
		float TanY => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.rotation *
			new Vector3((2 * position.x / Screen.width - 1) * TanX, (2 * position.y / Screen.height - 1) * TanY, 1));

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((p.x / p.z / TanX + 1) / 2 * Screen.width, (p.y / p.z / TanY + 1) / 2 * Screen.height, p.z);
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1, drag;
		public Vector3 centerOfMass, velocity;
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime / mass;
	}

	/// <summary>A box that stays aligned with the world axes around its object's position.</summary>
	public class BoxCollider : Component
	{
		public Vector3 center, size = new Vector3(1, 1, 1);
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
		public override string ToString() => "stiffness " + stiffness.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>No wheel physics: the host sets rpm.</summary>
	public class WheelCollider : Component
	{
		public float motorTorque, steerAngle, radius = 0.5f, suspensionDistance = 0.1f, rpm;
		public Vector3 center;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) =>
			Raycast(new Ray(origin, direction), out hitInfo, distance);

		/// <summary>The nearest active box in front of the origin; a box the ray starts in is not hit.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (var box in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()))
			{
				Vector3 min = box.transform.position + box.center - box.size / 2, max = min + box.size;
				float near = float.MinValue, far = float.MaxValue;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = Pick(ray.origin, axis), d = Pick(ray.direction, axis), lo = Pick(min, axis), hi = Pick(max, axis);
					if (Math.Abs(d) < 1e-6f)
					{
						if (o < lo || o > hi)
							far = float.MinValue;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near >= 0 && near <= distance && near < hitInfo.distance)
					hitInfo = new RaycastHit { transform = box.transform, distance = near, point = ray.origin + ray.direction * near };
			}
			return hitInfo.transform != null;
		}

		static float Pick(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
		public Material material => materials[0];
	}

	/// <summary>No sound: Play only marks the source as playing.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class GUIStyle
	{
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
	}

	/// <summary>Immediate mode with the origin at the top left; each call is kept for the host's listing.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static readonly List<string> drawn = new List<string>();

		static void Draw(string what, Rect position)
		{
			float angle = (float)Math.Atan2(matrix.m10, matrix.m00) * Mathf.Rad2Deg;
			drawn.Add(what + " " + position + (Math.Abs(angle) > 0.01f ? string.Format(CultureInfo.InvariantCulture, " rotated {0:0.#} degrees", angle) : ""));
		}

		/// <summary>True in the frame a touch began inside the button.</summary>
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Draw("button " + image?.name, position);
			return Input.touches.Any(t => t.phase == TouchPhase.Began && position.Contains(new Vector2(t.position.x, Screen.height - t.position.y)));
		}

		public static void Label(Rect position, string text) => Draw("label \"" + text + "\"", position);
		public static void DrawTexture(Rect position, Texture image) => Draw("texture " + image?.name, position);
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			float c = (float)Math.Cos(angle * Mathf.Deg2Rad), s = (float)Math.Sin(angle * Mathf.Deg2Rad);
			var rotate = new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c,
				m03 = pivot.x - c * pivot.x + s * pivot.y, m13 = pivot.y - s * pivot.x - c * pivot.y };
			GUI.matrix = rotate * GUI.matrix;
		}
	}
}
