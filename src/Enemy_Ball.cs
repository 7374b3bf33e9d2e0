/*
 * Shoots a spinning child (bTranform) out from the ceiling or floor and lets it fall back under
 * constant acceleration. Init places the object, picks the side from the sign of its y, and sets
 * launch speed and acceleration from _bound. While move is set, Update moves and checks the child;
 * each return to the rest point pins it there and pauses it for delay seconds through WaitMove.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Ball : MonoBehaviour {
	
	public Transform bTranform;
	
	private Transform mTransform;
	private tk2dSprite tks;
	
	private float delay;
	private float bound;
	private float speed;
	private float limit;
	private float acc;
	
	private bool move;
	private bool top;
	
	public void Init(Vector3 _localVec, float _bound)
	{
		// acc scales with the square of _bound/10.5 while the launch speed is _bound, so the
		// greatest reach, bound²/(2·acc), is about 6.9 units past the rest point for any bound and
		// only timing changes: bound 10.5 gives acc 8 and a trip of about 2.6 s.
		float adjust = _bound/10.5f;
		
		mTransform.localPosition = _localVec;
		// Integer Random.Range excludes its top value, so the pause is 0.52 to 0.58 s.
		delay = 0.5f + 0.02f*Random.Range(1, 5);
		acc = 8.0f * adjust * adjust;
		bound = _bound;
		limit = 0.6f;
		
		move = true;
		
		if(mTransform.localPosition.y > 0.0f) // 천장에서 공이 출발할 경우
		{
			bTranform.localPosition = new Vector3(0f, -limit, 1f);
			tks.scale = new Vector3(1f, 1f, 1f);
			speed = -bound;
			top = true;
		}
		else
		{
			bTranform.localPosition = new Vector3(0f, limit, 1f);
			// The floor variant flips the sprite vertically and launches upward.
			tks.scale = new Vector3(1f, -1f, 1f);
			speed = bound;
			top = false;
		}
	}
	
	public void SetParent(Transform _parent)
	{
		mTransform.parent = _parent;
	}
	
	// Use this for initialization
	void Awake() {
		tks = this.GetComponent<tk2dSprite>();
		
		mTransform = this.transform;
	}
	
	// Update is called once per frame
	void Update() {
		if(move)
		{
			bTranform.Rotate(new Vector3(0, 0, 360.0f*Time.deltaTime));
			MoveMethod();
			CheckArea();
		}
		else
		{
			// While paused the child keeps turning slowly; CheckArea is not called, so only one
			// WaitMove starts per return.
			bTranform.Rotate(new Vector3(0, 0, 60.0f*Time.deltaTime));
		}
	}
	
	private void MoveMethod()
	{
		if(top)
		{
			speed += acc * Time.deltaTime;
			bTranform.localPosition += new Vector3(0.0f, speed * Time.deltaTime, 0.0f);
		}
		else
		{
			speed -= acc * Time.deltaTime;
			bTranform.localPosition += new Vector3(0.0f, speed * Time.deltaTime, 0.0f);
		}
	}
	
	private void CheckArea()
	{
		if(top)
		{
			if(bTranform.localPosition.y > -limit)
			{
				bTranform.localPosition = new Vector3(bTranform.localPosition.x, -limit, bTranform.localPosition.z);
				speed = -bound;
				StartCoroutine(WaitMove(delay));
			}
		}
		else
		{
			if(bTranform.localPosition.y < limit)
			{
				bTranform.localPosition = new Vector3(bTranform.localPosition.x, limit, bTranform.localPosition.z);
				speed = bound;
				StartCoroutine(WaitMove(delay));
			}
		}
	}
	
	private IEnumerator WaitMove(float _delay)
	{
		move = false;
		yield return new WaitForSeconds(_delay);
		move = true;
	}
}
