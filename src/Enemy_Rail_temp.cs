using UnityEngine;

public class Enemy_Rail_temp : MonoBehaviour {

	Transform mTransform;

	float speed;
	bool down;

	/// <summary>
	/// function of monoBehaviour
	/// if MonoBehavior existes scene is loaded
	/// call once
	/// </summary>
	void Awake () {
		// Speed is random once in Awake, from 1 to 3, with no Init to reset it.
		speed = Random.Range(1f, 3f);
		mTransform = transform;
	}
	
	/// <summary>
	/// function of monoBehaviour
	/// called every frame
	/// </summary>
	void Update () {
		mTransform.Rotate(0, 0, 180.0f*Time.deltaTime);

		mTransform.localPosition += (new Vector3(0, speed*Time.deltaTime, 0));

		// The position is clamped to ±3.5 and the direction flips, so the object moves up and down
		// between them.
		if(mTransform.localPosition.y < -3.5f) {
			mTransform.localPosition = new Vector3(mTransform.localPosition.x, -3.5f, mTransform.localPosition.z);
			speed*=-1f;
		} else if(mTransform.localPosition.y > 3.5) {
			mTransform.localPosition = new Vector3(mTransform.localPosition.x, 3.5f, mTransform.localPosition.z);
			speed*=-1f;
		}
	}
}
