using UnityEngine;

public class Enemy_Rot_6 : MonoBehaviour {
	
	public Transform[] cTransform;

	Transform mTransform;

	float degree;
	
	public void Init (Vector3 _localVec, float _degree) {
		mTransform.localPosition = _localVec;
		degree = _degree;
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
		// The children spin five times as fast as the body, in the same direction.
		mTransform.Rotate(new Vector3(0f, 0f, degree*Time.deltaTime));

		for(int i = 0 ; i < cTransform.Length ; i++) {
			cTransform[i].Rotate(new Vector3(0f, 0f, 5f*degree*Time.deltaTime));
		}
	}
}
