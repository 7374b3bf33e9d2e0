using UnityEngine;

public class Enemy_Rot_1 : MonoBehaviour {

	public Transform cTransform;

	CircleCollider2D mCollider;
	CircleCollider2D cCollider;

	Transform mTransform;

	tk2dSprite mtks;
	tk2dSprite ctks;

	float originRad;

	float rotSpeed;

	///크기 60~90%
	float scale;

	public void Init (Vector3 _localVec, float _rotSpeed, float startAngle) {
		// Random.Range(1, 5) yields 1..4, so scale is 0.9 down to 0.6.
		scale = 1f-(0.1f*Random.Range(1, 5));
		// Both colliders use the parent's Awake radius, so the child collider matches the parent's
		// size, not its own original.
		mCollider.radius = originRad*scale;
		cCollider.radius = originRad*scale;

		mtks.scale = new Vector3(scale, scale, 1f);
		ctks.scale = new Vector3(scale, scale, 1f);

		mTransform.localPosition = _localVec;
		// This rotation is added to the current one and is not reset, so repeated Init calls stack
		// the start angles.
		mTransform.Rotate(0f, 0f, startAngle);
		rotSpeed = _rotSpeed;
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
		cCollider = cTransform.GetComponent<CircleCollider2D>();
		ctks = cTransform.GetComponent<tk2dSprite>();
		mCollider = GetComponent<CircleCollider2D>();
		mtks = GetComponent<tk2dSprite>();

		mTransform = transform;

		originRad = mCollider.radius;
	}
	
	/// <summary>
	/// function of monoBehaviour
	/// called every frame
	/// </summary>
	void Update () {
		//차원의 틈 자체 회전
		mTransform.Rotate(0, 0, rotSpeed*Time.deltaTime);

		//차원의 틈 달 회전
		cTransform.Rotate(0, 0, 3f*rotSpeed*Time.deltaTime);
	}
}
