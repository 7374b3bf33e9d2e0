// Stand-in for the preview screen utility: an object's on-screen rectangle.
using UnityEngine;

public static class PreviewScreenUtil
{
	/// <summary>The rectangle, in pixels, of the object's unit quad scaled by its lossy scale, through the main camera.</summary>
	public static Rect getObjectBounds(GameObject go)
	{
		Vector3 p = go.transform.position;
		Vector3 half = go.transform.lossyScale * 0.5f;
		Vector3 a = Camera.main.WorldToScreenPoint(p - half);
		Vector3 b = Camera.main.WorldToScreenPoint(p + half);
		return new Rect(System.Math.Min(a.x, b.x), System.Math.Min(a.y, b.y), System.Math.Abs(b.x - a.x), System.Math.Abs(b.y - a.y));
	}
}
