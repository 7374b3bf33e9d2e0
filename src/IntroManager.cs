using UnityEngine;

/// <summary>
/// Runs the intro: fades it in, and once the fade has ended (touchable, set by the effect) the
/// first touch starts the game scene.
/// </summary>
public class IntroManager : MonoBehaviour {
	
	public bool touchable;
	
	public Changing_Scene_Effect effect;
	
	// Use this for initialization
	void Start () {
		effect.SetStart();
	}
	
	// Update is called once per frame
	void Update () {
		if(touchable && Input.touchCount > 0){
			touchable = false;
			effect.SetEnd("GameScene");
		}
	}
}
