// Stand-in for the engine's camera: orthographic, looking down +z, its view filling the screen.
namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5f;

		float aspect => Screen.width / (float)Screen.height;

		/// <summary>The first camera on an active object.</summary>
		public static Camera main => (Camera)FindObjectOfType(typeof(Camera));

		/// <summary>Pixels to world; z is the camera's z plus the given depth.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(
				c.x + (p.x / Screen.width * 2f - 1f) * orthographicSize * aspect,
				c.y + (p.y / Screen.height * 2f - 1f) * orthographicSize,
				c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(
				((w.x - c.x) / (orthographicSize * aspect) + 1f) / 2f * Screen.width,
				((w.y - c.y) / orthographicSize + 1f) / 2f * Screen.height,
				w.z - c.z);
		}
	}
}
