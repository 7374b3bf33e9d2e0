/*
 * Moves a reusable projectile along an arc. Launching shows it and sets its position, speed and
 * gravity, and each Update spins it, pulls it down and hides it once it leaves the vertical band.
 */
using UnityEngine;

public class Enemy_Missile : MonoBehaviour
{
	Transform mTransform;
	tk2dSprite tks;
	
	float speedX;
	float speedY;
	
	float limit;
	
	float grav;

	void Awake ()
	{
		mTransform = transform;
		tks = GetComponent<tk2dSprite> ();
	}
	void Start ()
	{
		gameObject.SetActive (false);
	}
	 
	public void Launching (Vector3 _pos,float _speedX,float _speedY,float _grav)
	{
		gameObject.SetActive (true);
		tks.scale = new Vector3 (0.5f, 0.5f, 1f);
		mTransform.position = _pos;
		limit = 4.5f;
		
		
		speedX = _speedX;
		speedY = _speedY;
		grav = _grav;
	}

	void Update ()
	{
		//軸回転
		mTransform.Rotate(0, 0, 360 * Time.deltaTime);
		// Subtracting gravity each frame makes a positive speedY rise, then fall.
		speedY -= grav * Time.deltaTime;
		mTransform.position += new Vector3 (speedX * Time.deltaTime,speedY * Time.deltaTime,0);
		
		if (mTransform.position.y < -limit || mTransform.position.y > limit) {
			gameObject.SetActive (false);
		}

	}
	
	public void SetEnd ()
	{
		gameObject.SetActive (false);
	}
	
	
	
	
}
