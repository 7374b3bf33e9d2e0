/*
 * Tweens a tk2dSprite's RGB toward a target color. SetColorAni records the target and the gap from
 * the current color, then Update moves each channel by a third of that gap per second, clamps
 * overshoot, and stops once all three channels equal the target.
 */
using UnityEngine;

public class ColorAnimation : MonoBehaviour {
	
	private tk2dSprite tks;
	private float delta_R;
	private float delta_G;
	private float delta_B;
	private float dest_R;
	private float dest_G;
	private float dest_B;
	
	bool isAniTime;
	
	void Awake()
	{
		tks = this.GetComponent<tk2dSprite>();
	}
	
	void Update()
	{
		if(isAniTime)
		{
			tks.color += new Color(delta_R*Time.deltaTime/3.0f, delta_G*Time.deltaTime/3.0f, delta_B*Time.deltaTime/3.0f);
			// The sign of the gap chooses the overshoot test; a zero gap falls to the else branch,
			// where the channel already equals its target.
			if(delta_R > 0)
			{
				if(tks.color.r > dest_R)
				{
					tks.color = new Color(dest_R, tks.color.g, tks.color.b);
				}	
			}
			else
			{
				if(tks.color.r < dest_R)
				{
					tks.color = new Color(dest_R, tks.color.g, tks.color.b);
				}
			}
			
			if(delta_G > 0)
			{
				if(tks.color.g > dest_G)
				{
					tks.color = new Color(tks.color.r, dest_G, tks.color.b);
				}
			}
			else
			{
				if(tks.color.g < dest_G)
				{
					tks.color = new Color(tks.color.r, dest_G, tks.color.b);
				}
			}
			
			if(delta_B > 0)
			{
				if(tks.color.b > dest_B)
				{
					tks.color = new Color(tks.color.r, tks.color.g, dest_B);
				}
			}
			else
			{
				if(tks.color.b < dest_B)
				{
					tks.color = new Color(tks.color.r, tks.color.g, dest_B);
				}
			}
			
			if(tks.color.r == dest_R && tks.color.g == dest_G && tks.color.b == dest_B)
			{
				isAniTime = false;
			}
		}
	}
	
	public void SetColorAni(int R, int G, int B)
	{
		isAniTime = true;
		
		// Inputs run 0–255 and map to 0–1; for example, 128 becomes about 0.502.
		dest_R = R/255.0f;
		dest_G = G/255.0f;
		dest_B = B/255.0f;
		
		// The gaps are taken once, so the tween is linear and lasts about three seconds at any
		// size: red from 0 to 255 gives delta 1 and adds 1/3 per second.
		delta_R = dest_R - tks.color.r;
		delta_G = dest_G - tks.color.g;
		delta_B = dest_B - tks.color.b;
	}
}
