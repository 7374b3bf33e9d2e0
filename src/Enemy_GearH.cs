/*
 * Swings a gear back and forth horizontally in world space, rolling it as it moves.
 */
using UnityEngine;

public class Enemy_GearH : MonoBehaviour {
	
	private Transform mTransform;
	
	private float cosSpeed;
	private float cosVal;
	private float speedX;
	private float total;
	
	public void Init(Vector3 _localVec, float _speedX)
	{
		mTransform.localPosition = _localVec;
		cosSpeed = 2.0f*(_speedX/10f);
		
		if(mTransform.localPosition.y < 0f)
		{
			speedX = _speedX;
		}
		else
		{
			// Below the centre it starts moving right; above it, it starts moving left.
			speedX = -_speedX;
		}
		
		cosVal = 0.0f;
		total = 0f;
	}
	
	public void SetParent(Transform _parent)
	{
		mTransform.parent = _parent;
	}
	
	// Use this for initialization
	void Awake () {
		mTransform = this.transform;
	}
	
	// Update is called once per frame
	void Update () {
		cosVal += cosSpeed * Time.deltaTime;
		
		// Velocity is speedX·cos(cosVal) with cosVal growing at 0.2·speedX, so x swings about ±5
		// units around its start at any speed; _speedX 10 gives a period of about 3.1 s.
		total = speedX * Mathf.Cos(cosVal) * Time.deltaTime;
		
		mTransform.position += new Vector3(total, 0f, 0f);
		
		// Rotation follows this frame's distance, at 50 degrees per unit.
		mTransform.Rotate(0f, 0f, 50.0f*total);
	}
}
