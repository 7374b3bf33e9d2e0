using UnityEngine;

public class Enemy_Wall : MonoBehaviour {
	
	Transform mTransform;

	public void Init (Vector3 _localVec, float _angle) {
		mTransform.localPosition = _localVec;
		// The rotation is reset before each angle is applied, so reuse does not stack.
		mTransform.rotation = Quaternion.identity;
		mTransform.Rotate(0f, 0f, _angle);
		// Walls above y 0 are turned a further 180° to face down.
		if(_localVec.y > 0f)
			mTransform.Rotate(new Vector3(0f, 0f, 180f));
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
}
