/*
 * Drives a full-screen tile fade used around scene changes. SetStart shows every tile opaque and
 * fades them out, then returns touch input to the scene's manager object and hides itself. SetEnd
 * clears the tiles and fades them in, then loads the named scene. Both calls activate the object
 * so that Update runs, and isStart picks the direction; all tiles share one accelerating speed
 * that drops to zero each time a tile reaches its limit.
 */
using UnityEngine;

public class Changing_Scene_Effect : MonoBehaviour {
	
	public GameObject[] tiles;
	
	private tk2dSprite[] tks;
	private string sceneName;
	
	bool isEffectTime;
	bool isStart;
	
	private int size;
	
	private float alphaSpeed;
	private float alphaAcc;
	
	void Awake()
	{
		size = tiles.Length;
		
		// Each entry in tiles is expected to carry a tk2dSprite, cached here once so Update can
		// set its color every frame.
		tks = new tk2dSprite[size];
		for(int i=0; i<size; i++)
			tks[i] = tiles[i].GetComponent<tk2dSprite>();
		
		alphaSpeed = 0.0f;
		alphaAcc = 3.0f;
	}
	
	void Update()
	{
		// Speed grows by alphaAcc per second, so alpha moves by roughly 1.5·t² after t seconds: a
		// tile at 1 reaches 0 after about 0.8 s.
		alphaSpeed = alphaSpeed + alphaAcc*Time.deltaTime;
		if(isStart)
		{
			for(int i=0; i<size; i++)
			{	
				// A tile that has already faded is done: clamping it again would reset the speed
				// every frame and hold the tiles after it. Reaching the limit exactly finishes it.
				if(tks[i].color.a <= 0.0f)
					continue;
				tks[i].color = new Color(1.0f, 1.0f, 1.0f, tks[i].color.a-alphaSpeed*Time.deltaTime);
				if(tks[i].color.a <= 0.0f)
				{
					tks[i].color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
					alphaSpeed = 0.0f;
					alphaAcc = 3.0f;
					
					// Only the last tile reaching zero ends the fade-out: it unlocks input for the
					// current scene and deactivates this object, which stops Update.
					if(i==size-1)
					{
						if(Application.loadedLevelName == "IntroScene")
						{
							GameObject.Find("IntroManager").GetComponent<IntroManager>().touchable = true;
						}
						else if(Application.loadedLevelName == "GameScene")
						{
							GameObject.Find("Tomato").GetComponent<Controller>().touchable = true;
						}
						this.gameObject.SetActive(false);
					}
					
				}
			}
		}
		else
		{
			for(int i=0; i<size; i++)
			{
				if(tks[i].color.a >= 1.0f)
					continue;
				tks[i].color = new Color(1.0f, 1.0f, 1.0f, tks[i].color.a+alphaSpeed*Time.deltaTime);
				if(tks[i].color.a >= 1.0f)
				{
					tks[i].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
					alphaSpeed = 0.0f;
					alphaAcc = 3.0f;
					
					if(i==size-1)
					{
						// The fade-in ends when the last tile turns fully opaque, and the covered
						// screen then loads the sceneName stored by SetEnd.
						Application.LoadLevel(sceneName);
					}
				}
			}	
		}
	}
	
	/// <summary>
	/// Call only after Awake has filled tks; opaque tiles with isStart true make Update fade them
	/// out.
	/// </summary>
	public void SetStart()
	{
		this.gameObject.SetActive(true);
		
		isStart = true;
		for(int i=0; i<size; i++)
		{
			tks[i].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		}
	}
	
	/// <summary>
	/// The scene name is stored before activation because the fade-in reads it when the last tile
	/// turns opaque.
	/// </summary>
	public void SetEnd(string _sceneName)
	{
		sceneName = _sceneName;
		this.gameObject.SetActive(true);
		
		isStart = false;
		for(int i=0; i<size; i++)
		{
			tks[i].color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		}
	}
}
