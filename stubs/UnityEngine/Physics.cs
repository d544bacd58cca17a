// Stand-in for Unity's colliders, camera rays and collisions. No physics is simulated: a collider
// is a box of the size the host sets, centred on its transform, and the host delivers collisions
// and mouse hover with SendMessage.
namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds
		{
			get { return new Bounds(transform.position, size); }
		}
	}

	public class Rigidbody : Component
	{
		public Quaternion rotation
		{
			get { return transform.rotation; }
		}
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		// The first active camera on an object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (var go in Host.scene)
					if (go.activeSelf && go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		// The screen point is taken as world x and y; the ray points straight into the screen.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest active collider that a ray from ScreenPointToRay passes through.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (var go in Host.scene)
			{
				var collider = go.activeSelf ? go.collider : null;
				if (collider == null)
					continue;
				var box = collider.bounds;
				float near = box.center.z - box.size.z / 2;
				if (box.Contains(new Vector3(ray.origin.x, ray.origin.y, box.center.z)) && near + box.size.z >= ray.origin.z && near < nearest)
				{
					nearest = near;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}
}
