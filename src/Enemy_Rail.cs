/*
 * Slides a set of spinning transforms along local x at a random speed and wraps any that pass x
 * 6.5 back to the left end, while a second set only spins. Init can turn the whole object 180
 * degrees, which reverses the travel direction in the world.
 */
using UnityEngine;

public class Enemy_Rail : MonoBehaviour {

	public Transform[] cTransform;
	public Transform[] jTransform;

	Transform mTransform;

	float speed;

	public void Init (Vector3 _localVec, bool _reverse) {
		mTransform.localPosition = _localVec;
		if(_reverse) {
			mTransform.rotation = Quaternion.identity;
			mTransform.Rotate(new Vector3(0, 0, 180f));
		}
		// Speed is 1.0 to 2.0 units per second in steps of 0.1.
		speed = 1f+(Random.Range(0, 11)*0.1f);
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
	}
	
	/// <summary>
	/// function of monoBehaviour
	/// called every frame
	/// </summary>
	void Update () {

		for(int i = 0 ; i < cTransform.Length ; i++) {
			cTransform[i].Rotate(new Vector3(0f, 0f, -360f*Time.deltaTime));
			cTransform[i].localPosition += (new Vector3(speed*Time.deltaTime, 0f, 0f));

			if(cTransform[i].localPosition.x > 6.5f) {
				// The wrap keeps the overshoot: x 6.6 becomes -6.4.
				cTransform[i].localPosition = new Vector3(-6.5f + (cTransform[i].localPosition.x - 6.5f), cTransform[i].localPosition.y, cTransform[i].localPosition.z);
			}
		}

		for(int i = 0 ; i < jTransform.Length ; i++) {
			jTransform[i].Rotate(new Vector3(0f, 0f, -180f*Time.deltaTime));
		}
	}
}
