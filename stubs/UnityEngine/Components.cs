// Stand-in for the Unity engine's built-in components and assets. Nothing is drawn or heard:
// renderers, lights, texts and sounds keep their state; physics is only what the console reports.
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name) : base(name) { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class AudioClip : Object
	{
		internal float length;

		public AudioClip(string name, float length) : base(name) { this.length = length; }
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public Color startColor, endColor;
		public float startWidth, endWidth;
		public Vector3[] positions = new Vector3[0];

		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }

		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }

		public void SetVertexCount(int count) { positions = new Vector3[count]; }

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Light : Behaviour { }

	public class Halo : Behaviour { }

	public class GUITexture : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public int fontSize;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.level.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		/// <summary>
		/// Unlike Unity, which casts the ray through the given screen point, this stub ignores
		/// position and always gives a ray from the camera along its forward direction.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.forward); }
	}

	public class Animation : Behaviour
	{
		public float length;
		double end;

		public bool isPlaying { get { return Engine.time < end; } }

		public void Play() { end = Engine.time + length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		double end;

		public bool isPlaying { get { return Engine.time < end; } }

		public void Play()
		{
			Debug.Log("sound " + clip);
			end = Engine.time + clip.length;
		}

		public void Stop() { end = 0; }
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1f;
		public RigidbodyConstraints constraints;

		public void AddRelativeForce(Vector3 force)
		{
			velocity += transform.rotation * force * Time.deltaTime / mass;
		}

		void FixedUpdate()
		{
			if (isKinematic || constraints == RigidbodyConstraints.FreezeAll)
				return;
			if (useGravity)
				velocity.y -= 9.81f * Time.deltaTime;
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collider : Behaviour { }

	public class CharacterController : Collider
	{
		public GameObject ground;
		public float slopeLimit = 45f;
		public Vector3 velocity;

		/// <summary>
		/// In Unity isGrounded comes from the last Move touching something below. Here it is true
		/// whenever ground is set, whatever the heights.
		/// </summary>
		public bool isGrounded { get { return ground != null; } }

		internal Vector3 groundNormal { get { return ground.transform.rotation * new Vector3(0f, 1f, 0f); } }

		/// <summary>
		/// Unlike Unity's Move, which collides, slides and returns CollisionFlags, this one moves
		/// the full motion through anything and returns nothing.
		/// </summary>
		public void Move(Vector3 motion)
		{
			if (!enabled)
				return;
			transform.position += motion;
			velocity = motion / Time.deltaTime;
			if (isGrounded)
				Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { gameObject = ground, normal = groundNormal });
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
		public Vector3 normal;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// Each collider is a unit sphere round its object; one that holds the ray's origin is not hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject g in Engine.level) {
				Collider collider = g.GetComponent<Collider>();
				Vector3 to = g.transform.position - ray.origin;
				float along = to.x * ray.direction.x + to.y * ray.direction.y + to.z * ray.direction.z;
				float aside = to.magnitude * to.magnitude - along * along;
				if (collider == null || !collider.enabled || to.magnitude <= 1f || along < 0f || aside > 1f)
					continue;
				float hit = along - Mathf.Sqrt(1f - aside);
				if (hit <= distance) {
					distance = hit;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
