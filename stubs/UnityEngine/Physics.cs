// Stand-in for the game engine's camera, screen and physics, which cannot be had here: an orthographic camera
// and rays along +z against box colliders, rotation left out.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Resolution
	{
		public int width { get; internal set; }

		public int height { get; internal set; }
	}

	public static class Screen
	{
		public static int width
		{
			get { return 720; }
		}

		public static int height
		{
			get { return 1280; }
		}

		public static float dpi
		{
			get { return 320f; }
		}

		public static Resolution currentResolution
		{
			get { return new Resolution { width = width, height = height }; }
		}
	}

	public sealed class Camera : Behaviour
	{
		public bool orthographic { get; set; } = true;

		public float orthographicSize { get; set; } = 5f;

		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		/// <summary>
		/// The scene's camera: the first one on an active object.
		/// </summary>
		public static Camera main
		{
			get
			{
				return Engine.roots.SelectMany(root => root.GetComponentsInChildren<Camera>()).FirstOrDefault();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 camera = this.transform.position;
			return new Vector3(
				camera.x + (position.x / Screen.width - 0.5f) * 2f * this.orthographicSize * this.aspect,
				camera.y + (position.y / Screen.height - 0.5f) * 2f * this.orthographicSize,
				camera.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 camera = this.transform.position;
			return new Vector3(
				((position.x - camera.x) / (2f * this.orthographicSize * this.aspect) + 0.5f) * Screen.width,
				((position.y - camera.y) / (2f * this.orthographicSize) + 0.5f) * Screen.height,
				position.z - camera.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(this.ScreenToWorldPoint(position), Vector3.forward);
		}
	}

	public sealed class BoxCollider : Behaviour
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;

		/// <summary>
		/// The box's middle in the world: the object's position plus the center, scaled as the object is.
		/// </summary>
		public Vector3 worldCenter
		{
			get { return this.transform.position + Vector3.Scale(this.center, this.transform.lossyScale); }
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			RaycastHit[] hits = Hits(ray, maxDistance);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		public static RaycastHit[] RaycastAll(Ray ray)
		{
			return Hits(ray, float.PositiveInfinity);
		}

		/// <summary>
		/// The enabled boxes of active objects that hold the ray's x and y and lie ahead of its start within
		/// the distance, nearest first.
		/// </summary>
		private static RaycastHit[] Hits(Ray ray, float maxDistance)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject root in Engine.roots.ToArray())
			{
				foreach (BoxCollider box in root.GetComponentsInChildren<BoxCollider>())
				{
					if (!box.enabled)
					{
						continue;
					}
					Vector3 scale = box.transform.lossyScale;
					Vector3 center = box.worldCenter;
					Vector3 half = Vector3.Scale(box.size, scale) * 0.5f;
					half = new Vector3(Mathf.Abs(half.x), Mathf.Abs(half.y), Mathf.Abs(half.z));
					float near = center.z - half.z - ray.origin.z;
					if (Mathf.Abs(ray.origin.x - center.x) <= half.x && Mathf.Abs(ray.origin.y - center.y) <= half.y
						&& center.z + half.z >= ray.origin.z && near <= maxDistance)
					{
						hits.Add(new RaycastHit { collider = box, distance = near < 0f ? 0f : near });
					}
				}
			}
			return hits.OrderBy(hit => hit.distance).ToArray();
		}
	}
}
