/*
 * Scales an object uniformly so its bounds span XMaxSize percent of the screen width, in Awake
 * and, unless calulateStartOnly is set, in every FixedUpdate.
 */
using UnityEngine;

public class XScaleModifayer : MonoBehaviour {
	
	public bool scaleDownOnly = false;
	public bool calulateStartOnly = false;
	public float XMaxSize = 10;
	
	void Awake () {
		Calculate ();
	}
	
	void FixedUpdate () {
		if (!calulateStartOnly) Calculate ();
	}
	
	public void Calculate () {	
		Rect bounds = PreviewScreenUtil.getObjectBounds(gameObject);
		
		float width = (Screen.width/100.0f)*XMaxSize;
		
		
		// With scaleDownOnly set, objects already narrower than the target are left alone.
		if ( (bounds.width < width) && scaleDownOnly == true ) return;
		
		// The factor multiplies the current scale, so once the bounds match it is 1: XMaxSize 10
		// on a 1080-pixel screen targets 108, and bounds 216 wide halve the scale.
		float Factor = width / bounds.width;
		
		transform.localScale *= Factor;
	}

}
