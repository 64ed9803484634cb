// Stands in for the Unity engine: cameras, rays and box colliders.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public class BoxCollider : Component
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		// the active camera tagged MainCamera
		public static Camera main
		{
			get {
				// A disabled Camera component is still returned here if its object is active,
				// unlike Unity, which only takes an enabled camera.
				foreach (GameObject g in Host.objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * tan * aspect, (position.y / Screen.height * 2f - 1f) * tan, 1f);
			return new Ray(transform.position, transform.rotation * (local * (1f / local.magnitude)));
		}
	}

	public static class Physics
	{
		// the nearest active object with a BoxCollider: a box at its position, sized by its scale
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float best = float.MaxValue;
			foreach (GameObject g in Host.objects) {
				if (!g.activeInHierarchy || g.GetComponent<BoxCollider>() == null) continue;
				Vector3 c = g.transform.position, s = g.transform.localScale;
				float near = float.MinValue, far = float.MaxValue;
				float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
				float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] h = { Math.Abs(s.x) / 2f, Math.Abs(s.y) / 2f, Math.Abs(s.z) / 2f };
				// The box is tested along the world axes, so the object's rotation is ignored,
				// unlike Unity, whose box collider turns with its transform.
				for (int i = 0; i < 3; i++) {
					if (d[i] == 0f) {
						if (Math.Abs(o[i]) > h[i]) far = float.MinValue;
						continue;
					}
					float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near >= 0f && near < best) {
					best = near;
					hitInfo = new RaycastHit { transform = g.transform };
				}
			}
			return hitInfo.transform != null;
		}
	}
}
