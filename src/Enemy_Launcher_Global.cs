using UnityEngine;
using System.Collections;

public class Enemy_Launcher_Global : MonoBehaviour {

	public Enemy_Missile[] SCT_En_Missile;

	Transform mTransform;

	Vector3[] posT;
	Vector3[] posB;

	float coolTime;
	float speedY;

	///런쳐 발사 위치
	///1 : 위->아래
	///2 : 아래->위
	///3 : 위/아래 교차
	///4 : 아래/위 교차
	int state;

	bool ON;

	public void Init (Vector3 _localVec, int _state) {
		ON = true;

		mTransform.localPosition = _localVec;
		state = _state;

		// speedY is 2.0 to 3.0; coolTime = 3/speedY, so a faster speed means a shorter gap, e.g.
		// speedY 2 gives 1.5 s.
		speedY = 2f+(Random.Range(0, 11)*0.1f);
		//미사일 사이즈 0.3인 arridRect때문에 3을 곱해준다
		coolTime = 3f/speedY;

		// Five lanes 3.5 apart, from x-7 to x+7 around the launcher's world x, at y 4.5 (top) and
		// -4.5 (bottom).
		for(int i = 0 ; i < posT.Length ; i++) {
			posT[i] = new Vector3(mTransform.position.x - 7f + i*3.5f, 4.5f, mTransform.position.z);
		}
		for(int i = 0 ; i < posB.Length ; i++) {
			posB[i] = new Vector3(mTransform.position.x - 7f + i*3.5f, -4.5f, mTransform.position.z);
		}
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
		// Sized at 5 because the launch loops use a fixed count of five lanes.
		posT = new Vector3[5];
		posB = new Vector3[5];
	}

	void Update () {
		if(ON) {
			StartCoroutine(Launching());
			ON = false;
		}
	}
	
	IEnumerator Launching () {
		while(true) {
			switch(state) {
				case 1:
					// Each lane takes the first inactive missile from the pool; when the pool runs
					// dry, later lanes are skipped that volley.
					for(int i = 0 ; i < 5 ; i++) {
						for(int j = 0 ; j < SCT_En_Missile.Length ; j++) {
							if(!SCT_En_Missile[j].gameObject.activeInHierarchy) {
								//미사일 초기 속도, 목표 x, 목표 y, 회전 속도
								SCT_En_Missile[j].Launching(posT[i], 0f, -speedY, 0f);
								break;
							}
						}
					}
					break;
				case 2:
					for(int i = 0 ; i < 5 ; i++) {
						for(int j = 0 ; j < SCT_En_Missile.Length ; j++) {
							if(!SCT_En_Missile[j].gameObject.activeInHierarchy) {
								//미사일 초기 속도, 목표 x, 목표 y, 회전 속도
								SCT_En_Missile[j].Launching(posB[i], 0f, speedY, 0f);
								break;
							}
						}
					}
					break;
				case 3:
					// Lanes 0, 2 and 4 fire from one side and lanes 1 and 3 from the other, so the
					// two sets never share a column.
					for(int i = 0 ; i < 5 ; i+=2) {
						for(int j = 0 ; j < SCT_En_Missile.Length ; j++) {
							if(!SCT_En_Missile[j].gameObject.activeInHierarchy) {
								//미사일 초기 속도, 목표 x, 목표 y, 회전 속도
								SCT_En_Missile[j].Launching(posT[i], 0f, -speedY, 0f);
								break;
							}
						}
					}
					for(int i = 1 ; i < 4 ; i+=2) {
						for(int j = 0 ; j < SCT_En_Missile.Length ; j++) {
							if(!SCT_En_Missile[j].gameObject.activeInHierarchy) {
								//미사일 초기 속도, 목표 x, 목표 y, 회전 속도
								SCT_En_Missile[j].Launching(posB[i], 0f, speedY, 0f);
								break;
							}
						}
					}
					break;
				case 4:
					for(int i = 0 ; i < 5 ; i+=2) {
						for(int j = 0 ; j < SCT_En_Missile.Length ; j++) {
							if(!SCT_En_Missile[j].gameObject.activeInHierarchy) {
								//미사일 초기 속도, 목표 x, 목표 y, 회전 속도
								SCT_En_Missile[j].Launching(posB[i], 0f, speedY, 0f);
								break;
							}
						}
					}
					for(int i = 1 ; i < 4 ; i+=2) {
						for(int j = 0 ; j < SCT_En_Missile.Length ; j++) {
							if(!SCT_En_Missile[j].gameObject.activeInHierarchy) {
								//미사일 초기 속도, 목표 x, 목표 y, 회전 속도
								SCT_En_Missile[j].Launching(posT[i], 0f, -speedY, 0f);
								break;
							}
						}
					}
					break;
			}
			

			
			// state values outside 1 to 4 fire nothing, but the loop keeps waiting.
			yield return new WaitForSeconds(coolTime);
		}
	}
}
