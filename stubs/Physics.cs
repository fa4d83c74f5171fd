// A plain stand-in for the game engine's camera, layers and physics queries, with only the members
// that the scripts and the example call. Colliders are boxes of their size around their object's
// position, along the world axes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;

		public static Camera main => GameObject.All<Camera>().FirstOrDefault();

		private static float aspect => (float)Screen.width / Screen.height;

		/// <summary>The screen point in the camera's own axes, on the plane at depth z whose half height is halfHeight.</summary>
		private static Vector3 OnPlane(Vector3 position, float halfHeight, float z) => new Vector3(
			(position.x / Screen.width * 2 - 1) * halfHeight * aspect,
			(position.y / Screen.height * 2 - 1) * halfHeight,
			z);

		/// <summary>As an orthographic camera: z is the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.TransformPoint(OnPlane(position, orthographicSize, position.z));

		/// <summary>As a perspective camera: from its position through the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 direction = transform.rotation * OnPlane(position, (float)Math.Tan(fieldOfView * Math.PI / 360), 1);
			return new Ray(transform.position, direction * (1 / direction.magnitude));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
	}

	public struct LayerMask
	{
		/// <summary>The layers that the project's settings name.</summary>
		private static readonly Dictionary<string, int> layers = new Dictionary<string, int> { { "Default", 0 }, { "ly_gui", 8 }, { "Interactable", 9 } };

		private int value;

		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };

		public static int NameToLayer(string layerName) => layers.TryGetValue(layerName, out int layer) ? layer : -1;
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public static class Physics
	{
		/// <summary>Whether the ray meets a BoxCollider on the mask's layers within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			return GameObject.All<BoxCollider>().Any(box => (layerMask & 1 << box.gameObject.layer) != 0 && Meets(ray, box, maxDistance));
		}

		private static bool Meets(Ray ray, BoxCollider box, float maxDistance)
		{
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] centre = { box.transform.position.x, box.transform.position.y, box.transform.position.z };
			float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
			float near = 0, far = maxDistance;
			for (int i = 0; i < 3; i++)
			{
				float low = (centre[i] - half[i] - origin[i]) / direction[i];
				float high = (centre[i] + half[i] - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(low, high));
				far = Math.Min(far, Math.Max(low, high));
			}
			return near <= far;
		}
	}

	public static class Physics2D
	{
		/// <summary>A BoxCollider2D on the mask's layers that holds the point, or null.</summary>
		public static Collider2D OverlapPoint(Vector2 point, int layerMask) =>
			GameObject.All<BoxCollider2D>().FirstOrDefault(box => (layerMask & 1 << box.gameObject.layer) != 0
				&& Math.Abs(point.x - box.transform.position.x) <= box.size.x / 2
				&& Math.Abs(point.y - box.transform.position.y) <= box.size.y / 2);
	}
}
