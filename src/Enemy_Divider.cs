/*
 * Runs a bar (cTransform) that grows to full width and shrinks away in turn, waiting delay seconds
 * at each end. In Update, the growing and shrinking states animate the sprite width and the box
 * collider together. State 2 starts one mWait and moves to 3, and mWait picks the next direction
 * from whether the width is zero. The child sits on layer 9 only while fully extended, and isAni
 * makes the extended bar flicker during the wait.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Divider : MonoBehaviour {
	
	
	public Transform cTransform;
	
	private BoxCollider2D cBox;
	private tk2dSprite tks;
	
	private Transform mTransform;
	
	private float delay;
	private bool isAni;
	
	private int state;	// 0 = 등장, 1 = 소멸, 2 = 대기, 3 = 점멸 대기, 4 = 점멸
	
	public void Init(Vector3 _localVec, int _state, float _delay)
	{
		mTransform.localPosition = _localVec;
		state = _state;
		delay = _delay;
		
		if(state == 0)
		{
			cTransform.gameObject.layer = 0;
			// State 0 starts collapsed; any other state starts fully extended.
			tks.scale = new Vector3(0f, tks.scale.y, 1f);
			cBox.size = new Vector2(0f, cBox.size.y);
		}
		else
		{
			cTransform.gameObject.layer = 9;
			tks.scale = new Vector3(1f, tks.scale.y, 1f);
			cBox.size = new Vector2(0.5f, cBox.size.y);
			isAni = true;
		}
	}
	
	public void SetParent(Transform _parent)
	{
		mTransform.parent = _parent;
	}
	
	// Use this for initialization
	void Awake () {
		mTransform = this.transform;
		cBox = cTransform.GetComponent<BoxCollider2D>();
		tks = cTransform.GetComponent<tk2dSprite>();
	}
	
	
	// Update is called once per frame
	void Update () {
		switch(state)
		{
		case 0:
			// The sprite grows 8 per second and the box 4, so both reach full size (1 and 0.5)
			// together after 0.125 s.
			tks.scale += new Vector3(8.0f*Time.deltaTime, 0f, 0f);
			cBox.size += new Vector2(4.0f*Time.deltaTime, 0f);
			if(tks.scale.x > 1f)
			{
				cTransform.gameObject.layer = 9;
				tks.scale = new Vector3(1f, tks.scale.y, 1f);
				cBox.size = new Vector2(0.5f, cBox.size.y);
				state = 2;
			}
			isAni = true;
			break;
		case 1:
			tks.scale -= new Vector3(8.0f*Time.deltaTime, 0f, 0f);
			cBox.size -= new Vector2(4.0f*Time.deltaTime, 0f);
			if(tks.scale.x < 0f)
			{
				cTransform.gameObject.layer = 0;
				tks.scale = new Vector3(0f, tks.scale.y, 1f);
				cBox.size = new Vector2(0f, cBox.size.y);
				state = 2;
			}
			isAni = false;
			break;
		case 2:
			StartCoroutine(mWait());
			state = 3;
			break;
		case 3:
			if(isAni)
			{
				// The flicker picks a width of 0.8, 0.9 or 1.0; since the width never reaches
				// zero, mWait then sends the bar to shrink.
				tks.scale = new Vector3(Random.Range(8, 11)*0.1f, tks.scale.y, tks.scale.z);
			}
			break;
		case 4:
			break;
		}
	}
	
	private IEnumerator mWait()
	{
		yield return new WaitForSeconds(delay);
		// Only a collapsed bar has width exactly 0, as set by the shrink branch or by Init.
		if(tks.scale.x == 0f)
		{
			tks.scale = new Vector3(0f, tks.scale.y, 1f);
			cBox.size = new Vector2(0f, cBox.size.y);
			state = 0;
		}
		else
		{
			tks.scale = new Vector3(1f, tks.scale.y, 1f);
			cBox.size = new Vector2(0.5f, cBox.size.y);
			state = 1;
		}
		
	}
}
