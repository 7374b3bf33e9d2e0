using UnityEngine;

/// <summary>
/// Sits on the main camera. Starts the scene's fade, scrolls the camera through the sections and
/// lays out again, ahead of the others, each section that falls wholly behind the view.
/// </summary>
public class GameManager : MonoBehaviour {
	
	public Changing_Scene_Effect effect;
	public ColorAnimation background;
	public PhaseB[] sections;
	
	/// <summary>
	/// One view width: orthographic size 5 on a 16:10 screen. Sections lie this far apart.
	/// </summary>
	const float VIEW_WIDTH = 16f;
	
	Transform mTransform;
	
	// Slower than the tomato's forward speed of 6, so holding the right half gains on the view.
	float speed = 2f;
	bool move;
	
	void Awake(){
		mTransform = transform;
		move = true;
	}
	
	// Use this for initialization
	void Start () {
		effect.SetStart();
		
		// The first section starts one view ahead of the camera.
		for(int i = 0 ; i < sections.Length ; i++){
			sections[i].transform.position = new Vector3(mTransform.position.x+VIEW_WIDTH*(i+1),0,0);
			sections[i].Init(Random.Range(0,21));
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!move)
			return;
		
		mTransform.position += new Vector3(speed*Time.deltaTime,0,0);
		
		for(int i = 0 ; i < sections.Length ; i++){
			Transform sTransform = sections[i].transform;
			// A section spans half a view each side of its centre.
			if(sTransform.position.x+VIEW_WIDTH/2 < mTransform.position.x-VIEW_WIDTH/2){
				sections[i].EmptyOut();
				sTransform.position += new Vector3(VIEW_WIDTH*sections.Length,0,0);
				sections[i].Init(Random.Range(0,21));
			}
		}
	}
	
	public void PhaseStop(){
		move = false;
	}
	
	public void SetEnd(string _sceneName){
		effect.SetEnd(_sceneName);
	}
	
	public void SetFadeOut(){
		background.SetColorAni(0, 0, 0);
	}
}
