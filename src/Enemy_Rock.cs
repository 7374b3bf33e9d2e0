using UnityEngine;

public class Enemy_Rock : MonoBehaviour {

	public Transform cTransform;

	Transform mTransform;

	float mDegree;
	float cDegree;

	public void Init (Vector3 _localVec) {
		mTransform.localPosition = _localVec;
		// The integer overload gives 60..89 degrees per second with a random sign; the child spins
		// eight times as fast in the same direction.
		mDegree = Random.Range(60, 90);
		if(Random.Range(0, 2) == 1)
			mDegree*=-1f;
		cDegree = mDegree*8f;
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
		mTransform.Rotate(new Vector3(0, 0, mDegree*Time.deltaTime));

		//달 회전
		cTransform.Rotate(new Vector3(0, 0, cDegree*Time.deltaTime));
	}
}
