/*
 * Moves a GameObject or Transform to one of nine screen anchors, optionally inset by a pixel
 * offset. Every overload fills in Camera.main and a zero offset where they are not given, then
 * forwards to DoScreenPlacement. That method builds a screen point from Screen.width and
 * Screen.height, converts it with the camera's ScreenToWorldPoint, and writes the result to the
 * target's world position.
 */
using UnityEngine;

public static class ScreenPlacementExtension
{
	#region GameObject
	public static void ScreenPlacement(this GameObject target, ScreenPosition position)
	{
	   target.transform.DoScreenPlacement(position, Vector2.zero, Camera.main);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Camera renderingCamera)
	{
	   target.transform.DoScreenPlacement(position, Vector2.zero, renderingCamera);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge)
	{
	   target.transform.DoScreenPlacement(position, pixelsFromEdge, Camera.main);
	}

	public static void ScreenPlacement(this GameObject target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
	   target.transform.DoScreenPlacement(position, pixelsFromEdge, renderingCamera);
	}
	#endregion

	#region Transform
	public static void ScreenPlacement(this Transform target, ScreenPosition position)
	{
	   target.DoScreenPlacement(position, Vector2.zero, Camera.main);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position, Camera renderingCamera)
	{
	   target.DoScreenPlacement(position, Vector2.zero, renderingCamera);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge)
	{
	   target.DoScreenPlacement(position, pixelsFromEdge, Camera.main);
	}

	public static void ScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
	   target.DoScreenPlacement(position, pixelsFromEdge, renderingCamera);
	}
	#endregion
	
	private static void DoScreenPlacement(this Transform target, ScreenPosition position, Vector2 pixelsFromEdge, Camera renderingCamera)
	{
	   Vector3 result = Vector3.zero;
	   // ScreenToWorldPoint takes distance from the camera as z; this difference keeps the target
	   // at its current z when the camera looks along +z, e.g. a camera at -10 and a target at 0
	   // give depth 10.
	   float depth = -renderingCamera.transform.position.z + target.position.z;
	
	  switch(position)
	  {
	      case ScreenPosition.UpperLeft:
	          // pixelsFromEdge.x counts inward from the left or right edge, or rightward from the
	          // centre; y counts down from the top edge or the centre, or up from the bottom. On a
	          // 1024×768 screen, UpperRight with (20, 30) gives the screen point (1004, 738).
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(pixelsFromEdge.x, Screen.height-pixelsFromEdge.y, depth));
	          break;
	      case ScreenPosition.UpperMiddle:
	          // Screen.width/2 is integer division, so odd widths round down: 1025 gives 512.
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width/2+pixelsFromEdge.x, Screen.height-pixelsFromEdge.y, depth));
	          break;
	      case ScreenPosition.UpperRight:
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width-pixelsFromEdge.x, Screen.height-pixelsFromEdge.y, depth));
	          break;
	          
	     case ScreenPosition.Left:
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(pixelsFromEdge.x, Screen.height/2-pixelsFromEdge.y, depth));
	          break;
	      case ScreenPosition.Middle:
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width/2+pixelsFromEdge.x, Screen.height/2-pixelsFromEdge.y, depth));
	          break;
	      case ScreenPosition.Right:
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width-pixelsFromEdge.x, Screen.height/2-pixelsFromEdge.y, depth));
	          break;
	          
	      case ScreenPosition.LowerLeft:
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(pixelsFromEdge.x, pixelsFromEdge.y, depth));
	          break;
	      case ScreenPosition.LowerMiddle:
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width/2+pixelsFromEdge.x, pixelsFromEdge.y, depth));
	          break;
	      case ScreenPosition.LowerRight:
	          result = renderingCamera.ScreenToWorldPoint( new Vector3(Screen.width-pixelsFromEdge.x, pixelsFromEdge.y, depth));
	          break;
	  }
	  // A position without a case above leaves result at zero, which moves the target to the world
	  // origin.
	  target.transform.position = result;
	}
}
