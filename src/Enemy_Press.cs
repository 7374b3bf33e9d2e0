using UnityEngine;

public class Enemy_Press : MonoBehaviour {

	Transform mTransform;

	///순수 상승 속력
	float uSpeed;
	///plus 누적 하강 속력
	float dSpeed;
	
	///up이 거짓 아래로
	bool down;

	/// <summary>
	/// Init sets down, so the press first falls.
	/// </summary>
	public void Init (Vector3 _localVec, float _uSpeed) {
		mTransform.localPosition = _localVec;
		uSpeed = _uSpeed;
		down = true;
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
		if(down) {
			// The fall speeds up by 50 units/s² every frame, so it falls faster and faster; uSpeed
			// is a constant climb rate.
			dSpeed-=50f*Time.deltaTime;
			mTransform.position += new Vector3(0f, dSpeed*Time.deltaTime, 0f);

			// This uses world y: the press stops at 0 and rises back to 7, whatever its parent is.
			if(mTransform.position.y < 0f) {
				mTransform.position = new Vector3(mTransform.position.x, 0, mTransform.position.z);
				down = false;
				// dSpeed is reset to zero here so each fall starts from rest.
				dSpeed = 0f;
			}

		} else {
			mTransform.position += new Vector3(0f, uSpeed*Time.deltaTime, 0f);
			
			if(mTransform.position.y > 7f) {
				mTransform.position = new Vector3(mTransform.position.x, 7f, mTransform.position.z);
				down = true;
			}
		}
	}
}
