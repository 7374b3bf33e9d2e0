using UnityEngine;

public class Enemy_Rot_2 : MonoBehaviour {

	public Transform cTransform;

	Transform mTransform;

	float rotSpeed;

	float cDegree;

	public void Init (Vector3 _localVec, float _rotSpeed) {
		mTransform.localPosition = _localVec;
		rotSpeed = _rotSpeed;
		// The integer overload gives 180..359 degrees per second, independent of rotSpeed.
		cDegree = Random.Range(180, 360);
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
		//행성 자체 회전
		mTransform.Rotate(0, 0, rotSpeed*Time.deltaTime);

		//달 회전
		cTransform.Rotate(0, 0, cDegree*Time.deltaTime);
	}
}
