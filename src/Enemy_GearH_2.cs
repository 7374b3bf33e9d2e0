using UnityEngine;

public class Enemy_GearH_2 : MonoBehaviour {

	public Transform[] cTransform;

	Transform mTransform;

	Vector3[] startLocalPos;

	float cosSpeed;
	float cosVal;
	float speedX;
	float total;

	public void Init (Vector3 _localVec) {
		mTransform.localPosition = _localVec;

		// Children go back to the positions captured in Awake, so a reused gear does not keep the
		// drift of its last run.
		for(int i = 0; i < cTransform.Length; i++) {
			cTransform[i].localPosition = startLocalPos[i];
		}

		// Random.Range(0, 11) on ints gives 0..10, so speedX runs 3.0 to 6.0 in 0.3 steps;
		// cosSpeed scales with it, e.g. speedX 6 gives cosSpeed 4.
		speedX = 3f+(Random.Range(0, 11)*0.3f);
		cosSpeed = 4f*(speedX/6f);
		cosVal = 0;

		total = 0;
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
		// Awake must run before Init, which reads startLocalPos to reset the children.
		startLocalPos = new Vector3[cTransform.Length];
		for(int i = 0; i < cTransform.Length; i++) {
			startLocalPos[i] = cTransform[i].localPosition;
		}
	}
	
	/// <summary>
	/// function of monoBehaviour
	/// called every frame
	/// </summary>
	void Update () {
		//■ sin함수를 사용하여 톱니가 좌우로 왕복하게 하는 코드이다
		cosVal += cosSpeed*Time.deltaTime;
		// The per-frame step is speedX*sin(cosVal)*dt, so the children swing side to side around
		// their start position instead of drifting one way.
		total = speedX*Mathf.Sin(cosVal)*Time.deltaTime;
		
		for(int i = 0; i < cTransform.Length; i++) {
			cTransform[i].localPosition += (new Vector3(total, 0f, 0f));
			cTransform[i].Rotate(new Vector3(0f, 0f, 360f*Time.deltaTime));
		}
	}
}
