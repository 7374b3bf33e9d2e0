/*
 * Drives the player sprite. While in play, each frame it reads touches on the left or right half
 * of the screen to set horizontal speed, bobs vertically on a cosine wave, and checks its position
 * against the camera. Leaving the left edge or entering a layer-9 collider starts a
 * spin-and-shrink animation. After that, a coroutine asks GameManager to end the scene.
 */
using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour {
	
	/// <summary>
	/// Computed once when the class is initialized; touches whose x is above this count as the
	/// right half of the screen.
	/// </summary>
	static float CENTER = Screen.width/2f;
	
	Transform cTransform;
	
	public bool touchable;
	
	float startSpeed = 8;
	float cosSpeed = 2.5f;
	
	int id_Backward;
	int id_Foward;
	bool lDown;
	bool rDown;
	
	GameManager GM;
	Transform mTransform;
	tk2dSprite tks;
	
	float cosVal;
	float yValue;
	float speedY;
	float speedX;
	
	/// <summary>
	/// 0 is play and 1 is the destroy animation. 100 matches no case in Update, so the object then
	/// does nothing each frame.
	/// </summary>
	int phase;
	
	void Awake(){
		touchable = false;
		GM = Camera.main.GetComponent<GameManager>();
		cTransform = Camera.main.GetComponent<Transform>();
		
		tks = GetComponent<tk2dSprite>();
		id_Backward = tks.GetSpriteIdByName("Tomato_Backward");
		id_Foward = tks.GetSpriteIdByName("Tomato_Forward");
		
		mTransform = transform;
	}
	// Use this for initialization
	void Start () {
		yValue = startSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		
		switch(phase){
		case 0:
			CheckInput_Touch();
			CheckVector();
			CheckArea();
			break;
		case 1:
			Destroying_Animation();
			break;
		}
	}
	
	void CheckVector(){
		// cosVal grows by 2.5 per second, so one full cycle of 2π takes about 2.5 seconds.
		// Integrating 8·cos gives a height swing of about ±3.2 (8 / 2.5) around the starting y.
		cosVal += cosSpeed * Time.deltaTime;
		
		//사인 코사인 방식으로 이동한다.
		speedY = yValue * Mathf.Cos(cosVal);
		
		// At the end of each cycle y is snapped back to 0 and the angle reset, so per-frame
		// rounding cannot make the bob drift.
		if(cosVal >= 6.283f){
			mTransform.position = new Vector3(mTransform.position.x,0,mTransform.position.z);
			cosVal = 0;
		}

		mTransform.position += new Vector3(speedX*Time.deltaTime, speedY*Time.deltaTime, 0);
	}
	
	void CheckArea(){
		if(mTransform.position.x < cTransform.position.x-7.3f){
			Start_Destroy();
		}else if (mTransform.position.x > cTransform.position.x+7.7f){
			// The right edge clamps the position instead of destroying the sprite.
			mTransform.position = new Vector3 (cTransform.position.x+7.7f,mTransform.position.y,mTransform.position.z);
		}
	}
	
	void CheckInput_Touch(){
		if(!touchable)
			return;
		
		if(Input.GetKey(KeyCode.Escape)){
			GM.SetEnd("EndingScene");
			GM.SetFadeOut();
			touchable = false;
			return;
		}
		
		if(Input.touchCount == 0){
			speedX = 0;
			lDown = false;
			rDown = false;
		}else{
			Touch[] myTouches = Input.touches;
			for(int i = 0 ; i < Input.touchCount ; i++){
				//터치 처리
				//실제 접근하는 정보는 myTouches이다. 
				//myTouches[i].   이 형식으로 접근하며, phase,	position, deltaPosition, deltaTime등이 값이 있고
				//Input.touches[i]와 같은 형식으로 접근해도 무방하나, 정보의 일관성을 위해 myTouches[i]로 진행함.
				
				if(myTouches[i].phase == TouchPhase.Began){
					//시작시
					if(myTouches[i].position.x > CENTER){
						speedX = 6f;
						rDown = true;
					}else{
						speedX = -4.5f;
						lDown = true;
					}
				}else if(myTouches[i].phase == TouchPhase.Ended ||
						myTouches[i].phase == TouchPhase.Canceled){
					//끝날시
					if(myTouches[i].position.x > CENTER){
						// Releasing one side while both are held hands speed to the other side. If
						// only one side was held, speedX keeps its value until a frame reports no
						// touches.
						if(lDown && rDown){
							rDown = false;
							speedX = -4.5f;
						}
					}else{
						if(lDown && rDown){
							lDown = false;
							speedX = 6f;
						}
					}
				}
			}
		}
			
		CheckSprite();
		
	}
	void CheckSprite(){
		// Zero speed counts as facing forward.
		if(speedX < 0 ){
			tks.SetSprite(id_Backward);
		}else
		{
			tks.SetSprite(id_Foward);
		}

	}
	
	void Start_Destroy(){
		// Parenting to the camera keeps the sprite in view while it animates. Scale 2 is the size
		// the animation shrinks from.
		mTransform.parent = Camera.main.transform;
		tks.scale = new Vector3(2,2,1);
		gameObject.layer = 0;
		GM.SetFadeOut();
		GM.PhaseStop();
		phase = 1;
	}
	
	void Destroying_Animation(){
		mTransform.Rotate(0,0,2500*Time.deltaTime);
		
		if(tks.scale.x > 0){
			// Scale and colour both fall by 2 per second, so starting from scale 2 the animation
			// lasts about one second.
			tks.scale -= new Vector3(2f * Time.deltaTime, 2f * Time.deltaTime, 0);
			tks.color = new Color(tks.color.r - 2 * Time.deltaTime, tks.color.g - 2*Time.deltaTime, tks.color.b - 2 * Time.deltaTime);
			
			if(tks.scale.x < 0){
				tks.scale = new Vector3(0,0,0);
				
				tks.color = new Color(1,1,1);
			
				StartCoroutine("EndGame");
				// Phase 100 stops both Update branches, so EndGame is started only once.
				phase = 100;
			}
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
		switch(other.gameObject.layer){
		case 9:Start_Destroy();
			break;
		case 10:
			other.GetComponent<Enemy_Rot_3_Switch>().ChangeState();
			break;
		case 11:
			other.GetComponent<Enemy_Laser_Switch>().ChangeState();
			break;
		}
	}
	
	/// <summary>
	/// Waits one second after the animation finishes before asking for the next scene.
	/// </summary>
	IEnumerator EndGame(){
		yield return new WaitForSeconds(1);
		GM.SetEnd("AD Scene");
	}
}
