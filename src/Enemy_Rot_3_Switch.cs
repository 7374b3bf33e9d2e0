/*
 * Toggles between on and off sprites and tells Enemy_Rot_3 to toggle on each change. Init resets
 * the switch to on while Enemy_Rot_3.Init sets move to true, so the two start in step.
 */
using UnityEngine;

public class Enemy_Rot_3_Switch : MonoBehaviour {

	public Enemy_Rot_3 myParent;
	
	int id_OFF;
	int id_ON;
	
	tk2dSprite tks;

	bool isOnState;

	public void Init () {
		isOnState = true;
		tks.SetSprite(id_ON);
	}

	void Awake () {
		tks = GetComponent<tk2dSprite>();
		id_OFF = tks.GetSpriteIdByName("Enemy_Rot_3_OFF");
		id_ON = tks.GetSpriteIdByName("Enemy_Rot_3_ON");
		isOnState = true;
	}

	public void ChangeState () {
		if(isOnState) {
			tks.SetSprite(id_OFF);
			myParent.ChangeState();
			isOnState = false;
		} else {
			tks.SetSprite(id_ON);
			myParent.ChangeState();
			isOnState = true;
		}
	}
	
}
