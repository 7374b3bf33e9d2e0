/*
 * Runs a gear through a repeating pulse: it waits, spins in place, then its child sprite and
 * circle collider grow to full size and shrink back to zero before the cycle starts again. Update
 * drives an integer state, and two coroutines move the state on after timed waits.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Gear_Scale : MonoBehaviour {

	public Transform cTransform;

	Transform mTransform;

	CircleCollider2D cCol;

	tk2dSprite cTks;

	/// <summary>
	/// Collider radius captured in Awake, so that the radius always equals sprite scale times this
	/// value while growing or shrinking.
	/// </summary>
	float radiusOrigin;

	float startDelay;
	float delay;

	int state;

	public void Init (Vector3 _localVec, float _delay, int _type) {
		mTransform.localPosition = _localVec;
		delay = _delay;

		// Type 0 adds a wait to the first cycle only, because StartRotate clears startDelay; with
		// delay 2 the first wait is 2.5 + 2 = 4.5 seconds and later ones are 2 seconds.
		if(_type == 0)
			startDelay = 1.25f*delay;
		else
			startDelay = 0f;

		// Sprite and collider start at zero size, so the gear cannot touch anything until state 4
		// grows it.
		cTks.scale = new Vector3(0f, 0f, 1f);
		cCol.radius = 0;

		state = 0;
	}

	public void SetParent (Transform _parent) {
		mTransform.parent = _parent;
	}
	
	/// <summary>
	/// function of monoBehaviour
	/// if MonoBehavior existes scene is loaded
	/// call once
	/// </summary>
	void Awake () {
		mTransform = transform;
		cTks = cTransform.GetComponent<tk2dSprite>();
		cCol = cTransform.GetComponent<CircleCollider2D>();
		radiusOrigin = cCol.radius;
	}
	
	/// <summary>
	/// function of monoBehaviour
	/// called every frame
	/// </summary>
	void Update () {
		switch(state) {
			case 0:
				StartCoroutine(StartRotate(delay));
				// Moving straight to state 1 makes sure only one coroutine starts; state 1 idles
				// until StartRotate sets state 2.
				state = 1;
				break;
			case 1:
				break;
			case 2:
				StartCoroutine(StartScale(delay/2));
				state = 3;
				break;
			case 3:
				mTransform.Rotate(new Vector3(0, 0, 360f*Time.deltaTime));
				break;
			case 4:
				mTransform.Rotate(new Vector3(0, 0, 360f*Time.deltaTime));
				cTransform.Rotate(new Vector3(0, 0, 360f*Time.deltaTime));
				// Growing at 3 per second reaches full size in about a third of a second, and the
				// radius grows by the same fraction of radiusOrigin.
				cTks.scale += new Vector3(3.0f*Time.deltaTime, 3.0f*Time.deltaTime, 0);
				cCol.radius += 3.0f*radiusOrigin*Time.deltaTime;
				if(cTks.scale.x > 1f) {
					cTks.scale = new Vector3(1f, 1f, 1f);
					cCol.radius = radiusOrigin;
					state = 5;
				}
				break;
			case 5:
				mTransform.Rotate(new Vector3(0, 0, 360f*Time.deltaTime));
				cTransform.Rotate(new Vector3(0, 0, 360f*Time.deltaTime));
				// Shrinking at 1.5 per second takes about two thirds of a second.
				cTks.scale -= new Vector3(1.5f*Time.deltaTime, 1.5f*Time.deltaTime, 0);
				// The radius shrinks with the sprite; the reset below snaps both to zero.
				cCol.radius -= 1.5f*radiusOrigin*Time.deltaTime;
				if(cTks.scale.x < 0f) {
					cTks.scale = new Vector3(0f, 0f, 1f);
					cCol.radius = 0f;
					state = 0;
				}
				break;
		}
	}
	
	IEnumerator StartRotate (float _delay) {
		yield return new WaitForSeconds(startDelay);

		yield return new WaitForSeconds(_delay);
		startDelay = 0;
		state = 2;
	}

	IEnumerator StartScale (float _delay) {
		yield return new WaitForSeconds(_delay);
		state = 4;
	}
}
