/*
 * Switches a laser on and off with a short animation and can slide lTransform up and down. Init
 * sets the starting on or off state, and ChangeState, reached through Enemy_Laser_Switch, starts a
 * transition. Update then widens or narrows the sprite and box collider, setting the layer to 9
 * once fully on and to 0 once fully off.
 */
using UnityEngine;

public class Enemy_Laser : MonoBehaviour {

	public Enemy_Laser_Switch[] laser_switch;

	public BoxCollider2D box;

	public tk2dSprite tks;

	public Transform lTransform;

	Transform mTransform;

	float OriginBoxWidth;
	float speed;

	/// <summary>
	/// Switch positions from Awake; Init jitters from these, so offsets do not build up when the
	/// object is reused.
	/// </summary>
	Vector3[] OriginLocalPos;

	///0 : Off->On
	///1 : On->Off
	///2 : ON state
	///3 : OFF state
	int state;

	bool move;
	bool ON;

	int id_OFF;
	int id_ON;

	public void Init (Vector3 _localVec, bool _ON, bool _move) {
		mTransform.localPosition = _localVec;
		move = _move;
		ON = _ON;

		if(!move) {
			for(int i = 0 ; i < laser_switch.Length ; i++) {
				// The integer Range excludes its upper bound, so each axis moves by -1.0 to 1.0 in
				// steps of 0.1.
				laser_switch[i].transform.localPosition = OriginLocalPos[i] + new Vector3(Random.Range(-10, 11)*0.1f, Random.Range(-10, 11)*0.1f, 0);
			}
		}


		if(ON) {
			gameObject.layer = 9;
			tks.scale = new Vector3(1f, tks.scale.y, tks.scale.x);
			box.size = new Vector2(OriginBoxWidth, box.size.y);
			for(int i = 0 ; i < laser_switch.Length ; i++) {
				laser_switch[i].mSetSprite(id_ON);
			}
			state = 2;
		} else {
			gameObject.layer = 0;
			tks.scale = new Vector3(0f, tks.scale.y, tks.scale.x);
			box.size = new Vector2(0f, box.size.y);
			for(int i = 0 ; i < laser_switch.Length ; i++) {
				laser_switch[i].mSetSprite(id_OFF);
			}
			state = 3;
		}
		
		// Speed is 1.0 to 2.0 in steps of 0.1, with a random sign.
		speed = 1f+(Random.Range(0, 11)*0.1f);
		if(Random.Range(0, 2) == 0)
			speed*=-1f;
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
		mTransform = transform;

		OriginBoxWidth = box.size.x;
		
		id_OFF = tks.GetSpriteIdByName("Enemy_Rot_3_OFF");
		id_ON = tks.GetSpriteIdByName("Enemy_Rot_3_ON");

		OriginLocalPos = new Vector3[laser_switch.Length];
		for(int i = 0 ; i < laser_switch.Length ; i++) {
			OriginLocalPos[i] = laser_switch[i].transform.localPosition;
		}
	}

	void Update () {
		if(move) {
			lTransform.localPosition += (new Vector3(0f, speed*Time.deltaTime, 0f));

			if(lTransform.localPosition.y > 2.5f) {
				// Reflects the overshoot and reverses direction: y 2.6 becomes 2.4.
				lTransform.localPosition = new Vector3(lTransform.localPosition.x, 2.5f - (lTransform.localPosition.y - 2.5f), lTransform.localPosition.z);
				speed*=-1f;
			}

			if(lTransform.localPosition.y < -2.5f) {
				lTransform.localPosition = new Vector3(lTransform.localPosition.x, -2.5f - (lTransform.localPosition.y + 2.5f), lTransform.localPosition.z);
				speed*=-1f;
			}
		}

		switch(state) {
			case 0:
				// The sprite reaches full width in about an eighth of a second while the box grows
				// at 4 units per second; both snap to full width when the sprite finishes.
				tks.scale += new Vector3(8f*Time.deltaTime, 0f, 0f);
				box.size += new Vector2(4f*Time.deltaTime, 0f);
				if(tks.scale.x > 1f) {
					gameObject.layer = 9;
					tks.scale = new Vector3(1f, tks.scale.y, 1f);
					box.size = new Vector2(OriginBoxWidth, box.size.y);
					state = 2;
				}
				break;
			case 1:
				tks.scale -= new Vector3(8f*Time.deltaTime, 0f, 0f);
				box.size -= new Vector2(4f*Time.deltaTime, 0f);
				if(tks.scale.x < 0f) {
					gameObject.layer = 0;
					tks.scale = new Vector3(0f, tks.scale.y, 1f);
					box.size = new Vector2(0f, box.size.y);
					state = 3;
				}
				break;
			case 2:
				// While on, the width flickers at random each frame among 0.8, 0.9 and 1.0.
				tks.scale = new Vector3(Random.Range(8, 11)*0.1f, tks.scale.y, tks.scale.z);
				break;
			case 3:
				break;
		}
	}

	public void ChangeState () {
		// Only the fully off state leaves scale.x at exactly zero. Any other width, including one
		// partly grown or partly shrunk, counts as on, snaps to full width and starts shrinking.
		if(tks.scale.x == 0f) {
			tks.scale = new Vector3(0f, tks.scale.y, 1f);
			box.size = new Vector2(0f, box.size.y);
			for(int i = 0 ; i < laser_switch.Length ; i++) {
				// The switch sprites change at once, before the laser animation finishes.
				laser_switch[i].mSetSprite(id_ON);
			}
			state = 0;
		} else {
			tks.scale = new Vector3(1f, tks.scale.y, 1f);
			box.size = new Vector2(OriginBoxWidth, box.size.y);
			for(int i = 0 ; i < laser_switch.Length ; i++) {
				laser_switch[i].mSetSprite(id_OFF);
			}
			state = 1;
		}
	}
}
