/*
 * Sets up a rotated strip whose child pieces scroll along its local y axis and wrap within ±5.
 * Init orients the strip by angleZ, flips it half the time, counter-rotates each child by -angleZ
 * and picks a speed. Update then moves every child each frame.
 */
using UnityEngine;

public class Enemy_Board_Ver : MonoBehaviour {
	
	public Transform[] cTransform;
	
	private Transform mTransform;
	private float speed;
	
	public void Init(Vector3 _localVec, float angleZ)
	{
		mTransform.localPosition = _localVec;
		mTransform.rotation = Quaternion.identity;
		mTransform.Rotate(new Vector3(0, 0, angleZ));
		if(Random.Range(0, 2) == 0)	// 랜덤으로 방향
		{
			mTransform.Rotate(new Vector3(0, 0, 180));
		}
		
		for(int i=0; i<cTransform.Length; i++)
		{
			cTransform[i].localRotation = Quaternion.identity;
			// This cancels only angleZ for the children, not the optional 180° flip.
			cTransform[i].Rotate(new Vector3(0, 0, -angleZ));
		}
		
		// Integer Range gives 5–14, so the speed is 1.0 to 2.8 units per second.
		speed = Random.Range(5, 15)*0.2f;
	}
	
	public void SetParent(Transform _parent)
	{
		mTransform.parent = _parent;
	}
	
	// Use this for initialization
	void Awake () {
		mTransform = this.transform;
		// Needs at least two children; the second one starts at a random height from -3.0 to 2.5
		// in steps of 0.5.
		cTransform[1].localPosition = new Vector3(cTransform[1].localPosition.x, Random.Range(-6, 6)*0.5f, cTransform[1].localPosition.z);
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0; i<cTransform.Length; i++)
		{
			cTransform[i].localPosition += new Vector3(0f, speed*Time.deltaTime, 0f);
			
			if(cTransform[i].localPosition.y > 5f)
			{
				// Wrapping keeps the overshoot, so 5.1 becomes -4.9 and the spacing between
				// children is preserved.
				cTransform[i].localPosition = new Vector3(cTransform[i].localPosition.x, -5.0f + (cTransform[i].localPosition.y-5.0f), cTransform[i].localPosition.z);
			}
			if(cTransform[i].localPosition.y < -5f)
			{
				cTransform[i].localPosition = new Vector3(cTransform[i].localPosition.x, 5.0f + (cTransform[i].localPosition.y+5.0f), cTransform[i].localPosition.z);
			}
		}
	}
}
