using UnityEngine;

public class Enemy_Rot_3 : MonoBehaviour {

	public Transform[] cTransform;
	public Transform sTransform;

	public Enemy_Rot_3_Switch mSwitch;

	Transform mTransform;

	///회전 각도
	float degree;

	bool move;
	
	public void Init () {
		mTransform.localPosition = new Vector3(3, 0, -5);
		// The switch is placed 3.7 left of the body in world space and detached, so it does not
		// spin with the body.
		sTransform.position = new Vector3(mTransform.position.x - 3.7f, 3, -5);

		sTransform.parent = null;

		// Always spins clockwise, at 401 to 500 degrees per second.
		degree = Random.Range(-500, -400);
		move = true;
		
		mSwitch.Init();
	}

	/// <summary>
	/// OFF reattaches the switch to the body, so it follows the body when the two are moved or
	/// reparented together.
	/// </summary>
	public void SetParent (Transform _parent, bool OFF) {
		mTransform.parent = _parent;
		if(OFF)
			sTransform.parent = mTransform;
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
		for(int i = 0 ; i < cTransform.Length ; i++) {
			cTransform[i].Rotate(new Vector3(0f, 0f, 240f*Time.deltaTime));
		}

		if(move)
			mTransform.Rotate(0f, 0f, degree*Time.deltaTime);
	}

	/// <summary>
	/// Toggles whether the body spins; the child gears keep turning either way.
	/// </summary>
	public void ChangeState () {
		if(move) {
			move = false;
		} else {
			move = true;
		}
	}
	
}
