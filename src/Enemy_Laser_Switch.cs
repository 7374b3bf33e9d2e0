/*
 * Shows the sprite id its laser passes in and forwards ChangeState to that laser.
 */
using UnityEngine;

public class Enemy_Laser_Switch : MonoBehaviour {

	public Enemy_Laser myParent;
	
	tk2dSprite tks;

	void Awake () {
		tks = GetComponent<tk2dSprite>();
	}

	public void mSetSprite (int _id) {
		tks.SetSprite(_id);
	}

	public void ChangeState () {
		myParent.ChangeState();
	}
}
