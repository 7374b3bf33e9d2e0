using UnityEngine;

public class Enemy_Cross_Gear : MonoBehaviour {
	
	public Transform[] cTransform;
	
	private Transform mTransform;
	
	public void Init(Vector3 _localVec)
	{
		mTransform.localPosition = _localVec;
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
		for(int i=0; i<cTransform.Length; i++)
		{
			// One full turn per second whatever the frame rate; Init only sets position.
			cTransform[i].Rotate(0f, 0f, 360.0f*Time.deltaTime);
		}
	}
}
