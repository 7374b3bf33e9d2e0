using UnityEngine;
using System.Collections;

public class Enemy_Launcher : MonoBehaviour {

	public Enemy_Missile[] SCT_En_Missile;

	Transform mTransform;

	float degree;
	float destX;
	float speed;
	
	bool ON;

	public void Init () {
		ON = true;

		// One side is picked at random; the launcher spins one turn per second and its missile
		// speed points back toward the middle.
		if(Random.Range(0, 2) == 0) {
			mTransform.localPosition = new Vector3(7f, -3.5f, -5f);
			degree = 360f;
			speed = -2.7f;
		} else {
			mTransform.localPosition = new Vector3(-7f, -3.5f, -5f);
			degree = -360f;
			speed = 2.7f;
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
	}
	
	/// <summary>
	/// function of monoBehaviour
	/// called every frame
	/// </summary>
	void Update () {
		mTransform.Rotate(new Vector3(0f, 0f, degree*Time.deltaTime));

		// ON stays true only until the first Update, so the launch loop starts once per Init.
		if(ON) {
			StartCoroutine(Launching());
			ON = false;
		}
	}
	
	IEnumerator Launching () {
		while(true) {
			// Only the first inactive missile in the pool is launched each time; when every
			// missile is active, that tick fires nothing.
			for(int i = 0 ; i < SCT_En_Missile.Length ; i++) {
				if(!SCT_En_Missile[i].gameObject.activeInHierarchy) {
					//미사일 초기 속도, 목표 x, 목표 y, 회전 속도
					SCT_En_Missile[i].Launching(new Vector3(mTransform.position.x, mTransform.position.y, -4), speed, 5.0f, 2.0f);
					break;
				}
			}

			// Fires every 0.8 s while the object stays active.
			yield return new WaitForSeconds(0.8f);
		}
	}
}
