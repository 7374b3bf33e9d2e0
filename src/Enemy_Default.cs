/*
 * Spins a circular hazard at a random rate; each Init shrinks its sprite and collider by one
 * random factor.
 */
using UnityEngine;

public class Enemy_Default : MonoBehaviour {
	
	private CircleCollider2D mCollider;
	private Transform mTransform;
	private tk2dSprite mtks;
	
	private float degree;
	private float originRad;
	private float scale;
	
	public void Init(Vector3 _localVec)
	{
		// Integer Range gives 1–4, so the scale is 0.9, 0.8, 0.7 or 0.6.
		scale = 1.0f - 0.1f*Random.Range(1, 5);
		
		mCollider.radius = originRad*scale;
		mtks.scale = new Vector3(scale, scale, 1f);
		mTransform.localPosition = _localVec;
	}
	
	public void SetParent(Transform _parent)
	{
		mTransform.parent = _parent;
	}
	
	// Use this for initialization
	void Awake () {
		mCollider = this.GetComponent<CircleCollider2D>();
		mtks = this.GetComponent<tk2dSprite>();
		mTransform = this.transform;
		
		// The spin rate is -100 to 99 degrees per second.
		degree = Random.Range(-100, 100);
		// The radius is captured once, so repeated Init calls scale from the original size instead
		// of compounding.
		originRad = mCollider.radius;
	}
	
	// Update is called once per frame
	void Update () {
		mTransform.Rotate(0, 0, degree*Time.deltaTime);
	}
}
