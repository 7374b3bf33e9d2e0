/*
 * Plays the game's scenes through the Frames helpers: each test loads a scene, feeds touches by
 * setting Input.touches, advances time and then checks positions, sprites, layers and the loaded
 * scene. The intro test checks that touches are ignored until the fade ends. The steering test
 * times tomato motion over half-second holds. The scroll test follows how sections are recycled.
 * The script test runs Player.Run on a command list and reads its text log.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	
	/// <summary>
	/// Touch x positions that the steering test uses as presses on the left half and the right half
	/// of the screen.
	/// </summary>
	const float LEFT_X = 320f;
	const float RIGHT_X = 960f;
	
	/// <summary>
	/// Looks the tomato up by name on every call, so after a scene load it finds the new one
	/// instead of a reference from an earlier scene.
	/// </summary>
	static Controller Tomato(){
		return GameObject.Find("Tomato").GetComponent<Controller>();
	}
	
	/// <summary>
	/// GameScene with its fade ended, so the tomato takes touches.
	/// </summary>
	static Transform PlayableTomato(){
		Frames.Load("GameScene");
		// Fails the test if the tomato is still not touchable after three seconds.
		Assert.True(Frames.Until(() => Tomato().touchable, 3f));
		return Tomato().transform;
	}
	
	[Fact]
	public void IntroFadesThenATouchLoadsTheGameSceneButNotBefore(){
		Frames.Load("IntroScene");
		IntroManager intro = GameObject.Find("IntroManager").GetComponent<IntroManager>();
		
		Frames.Touch(TouchPhase.Began, 640);
		Frames.Step(0.2f);
		Frames.Touch(TouchPhase.Ended, 640);
		Frames.Step(Frames.FRAME);
		// Emptied so that the ignored press is no longer present when the intro becomes touchable.
		Input.touches = new Touch[0];
		Assert.False(intro.touchable);
		Assert.True(Frames.Until(() => intro.touchable, 3f));
		// The early Began and Ended pair came before the fade finished, so it must not have
		// started a scene change.
		Assert.Equal("IntroScene", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Changing_Scene_Effect"));
		
		Frames.Touch(TouchPhase.Began, 640);
		Frames.Step(Frames.FRAME);
		Input.touches = new Touch[0];
		
		// The same press, made once the intro is touchable, must load GameScene within three
		// seconds.
		Assert.True(Frames.Until(() => Application.loadedLevelName == "GameScene", 3f));
		Assert.NotNull(GameObject.Find("Tomato"));
	}
	
	[Fact]
	public void HalvesOfTheScreenSteerTheTomato(){
		Transform tomato = PlayableTomato();
		tk2dSprite tks = tomato.GetComponent<tk2dSprite>();
		
		float x = tomato.position.x;
		Frames.Touch(TouchPhase.Began, RIGHT_X);
		Frames.Step(Frames.FRAME);
		Frames.Touch(TouchPhase.Stationary, RIGHT_X);
		// The Began frame plus Stationary for the rest makes a half-second hold, and 3 units in
		// 0.5 s is 6 units a second forward.
		Frames.Step(0.5f - Frames.FRAME);
		Assert.Equal(x + 3f, tomato.position.x, 2);
		Assert.Equal("Tomato_Forward", tks.shownSprite);
		
		x = tomato.position.x;
		Frames.Touch(TouchPhase.Began, LEFT_X);
		// A Began touch held for every frame still steers, and 2.25 units in 0.5 s is 4.5 units a
		// second backward.
		Frames.Step(0.5f);
		Assert.Equal(x - 2.25f, tomato.position.x, 2);
		Assert.Equal("Tomato_Backward", tks.shownSprite);
		
		// Both held: the right one, handled last, leads; lifting it hands control to the left.
		Frames.Touch(TouchPhase.Began, LEFT_X, RIGHT_X);
		Frames.Step(Frames.FRAME);
		Assert.Equal("Tomato_Forward", tks.shownSprite);
		x = tomato.position.x;
		Input.touches = new[]{
			new Touch{phase = TouchPhase.Stationary, position = new Vector2(LEFT_X, 400)},
			new Touch{phase = TouchPhase.Ended, position = new Vector2(RIGHT_X, 400)}};
		// During the frame in which the right touch ends, the left touch has to take over, so the
		// whole half second counts as backward motion.
		Frames.Step(Frames.FRAME);
		Frames.Touch(TouchPhase.Stationary, LEFT_X);
		Frames.Step(0.5f - Frames.FRAME);
		Assert.Equal(x - 2.25f, tomato.position.x, 2);
		Assert.Equal("Tomato_Backward", tks.shownSprite);
		
		Input.touches = new Touch[0];
		Frames.Step(Frames.FRAME);
		x = tomato.position.x;
		Frames.Step(0.3f);
		// With no touches the tomato keeps its x to four places and shows the forward sprite
		// again.
		Assert.Equal(x, tomato.position.x, 4);
		Assert.Equal("Tomato_Forward", tks.shownSprite);
	}
	
	[Fact]
	public void PlayedScriptWithEscapeEndsInTheEndingScene(){
		StringWriter output = new StringWriter();
		
		// The fixed seed keeps the run repeatable, and the script presses escape after the tomato
		// has moved forward.
		Player.Run(new[]{"--seed", "3", "none:2", "tap", "none:3", "right:1", "esc"}, output);
		
		string text = output.ToString();
		Assert.Contains("loaded IntroScene", text);
		Assert.Contains("loaded GameScene", text);
		Assert.Contains("Tomato_Forward", text);
		// EndingScene must be the last line of the log.
		Assert.EndsWith("loaded EndingScene" + System.Environment.NewLine, text);
	}
	
	[Fact]
	public void FallingBehindSpinsTheTomatoAwayFadesTheBackgroundAndLoadsTheAdScene(){
		Transform tomato = PlayableTomato();
		Transform cTransform = Camera.main.transform;
		tk2dSprite background = GameObject.Find("Background").GetComponent<tk2dSprite>();
		
		// Without steering, the tomato falls behind and is moved to layer 0, which takes no hits.
		// It must end up more than 7.3 units left of the camera and parented to it.
		Assert.True(Frames.Until(() => tomato.gameObject.layer == 0, 5f));
		Assert.True(tomato.position.x < cTransform.position.x - 7.3f);
		Assert.Same(cTransform, tomato.parent);
		float cameraX = cTransform.position.x;
		Quaternion turn = tomato.localRotation;
		Frames.Step(0.5f);
		// Once the tomato is dead the camera stops scrolling, while the tomato keeps spinning,
		// shrinks below scale 2 and the background darkens.
		Assert.Equal(cameraX, cTransform.position.x);
		Assert.NotEqual(turn.z, tomato.localRotation.z);
		Assert.True(tomato.GetComponent<tk2dSprite>().scale.x < 2f);
		Assert.True(background.color.r < 1f);
		
		Assert.True(Frames.Until(() => Application.loadedLevelName == "AD Scene", 5f));
		Assert.Equal(0f, background.color.r);
	}
	
	[Fact]
	public void CameraScrollsAndASectionBehindTheViewComesBackAheadWithANewLayout(){
		Transform tomato = PlayableTomato();
		// The tomato keeps up with the view on layer 0, which takes no hits.
		tomato.gameObject.layer = 0;
		Frames.Touch(TouchPhase.Began, RIGHT_X);
		Frames.Step(Frames.FRAME);
		Frames.Touch(TouchPhase.Stationary, RIGHT_X);
		Transform cTransform = Camera.main.transform;
		PhaseB[] sections = cTransform.GetComponent<GameManager>().sections;
		Transform first = sections[0].transform;
		Assert.Equal(16f, first.position.x);
		Assert.True(cTransform.position.x > 0f);
		
		Assert.True(Frames.Until(() => first.position.x > 16f, 20f));
		
		// At the moment section 0 moves, the camera is at x 32. Section 0 has jumped from 16 to
		// 48, which is two 16-unit widths ahead, and section 1 is at 32.
		Assert.InRange(cTransform.position.x, 32f, 32.1f);
		Assert.Equal(48f, first.position.x);
		Assert.Equal(32f, sections[1].transform.position.x);
		Assert.True(first.childCount > 0);
		for(int i = 0 ; i < first.childCount ; i++)
			Assert.InRange(first.GetChild(i).position.x, 40f, 56f);
	}
}
