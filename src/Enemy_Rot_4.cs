using UnityEngine;

public class Enemy_Rot_4 : MonoBehaviour {

	public Transform lTransform;
	public Transform rTransform;

	public Transform cTransform;

	Transform mTransform;

	float degree;
	float rotSpeed;
	float cosSpeed;
	float cosVal;

	public void Init (Vector3 _localVec) {
		mTransform.localPosition = _localVec;
		cosSpeed = 1.2f;
		cosVal = 0;
		// degree is 2.0 to 4.0 with a random sign.
		degree = 2+(Random.Range(0, 11)*0.2f);
		if(Random.Range(0, 2) == 0)
			degree*=-1f;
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
		//■ cos함수를 사용하여 우리눈에는 가속도를 가진 것처럼 보이게 하는 코드이다
		//■ 원으로 그려진 위치에서 +부분만을 계속 지나가게 되므로 계속 가속도를 가지게 된다
		cosVal += cosSpeed*Time.deltaTime;
		// rotSpeed is applied per frame, not per second, so the turn rate depends on frame rate;
		// it swings between ±degree with cos.
		rotSpeed = degree*Mathf.Cos(cosVal);

		//로봇 본체 회전
		mTransform.Rotate(0f, 0f, rotSpeed);
		//로봇 Core 회전
		cTransform.Rotate(0f, 0f, -3f*rotSpeed);
		//로봇 좌우 팔 회전
		lTransform.Rotate(0f, 0f, 2f*rotSpeed);
		rTransform.Rotate(0f, 0f, 2f*rotSpeed);
	}
}
