using System;
using System.Linq;
using UnityEngine;

// The engine's state is static: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads Play's scenes and steps frames at 60 a second, as the start does.
/// </summary>
static class Frames {
	
	public const float FRAME = 1f/60f;
	
	public static void Load(string sceneName, int seed = 1){
		UnityEngine.Random.seed = seed;
		Input.touches = new Touch[0];
		Input.keysHeld.Clear();
		Engine.sceneBuilder = Scenes.Build;
		Engine.Load(sceneName);
	}
	
	public static void Step(float seconds){
		for(int i = 0 ; i < Math.Round(seconds/FRAME) ; i++)
			Engine.Step(FRAME);
	}
	
	/// <summary>
	/// Steps until done() holds, at most the given time; tells whether it came.
	/// </summary>
	public static bool Until(Func<bool> done, float seconds){
		for(int i = 0 ; i < seconds/FRAME ; i++){
			if(done())
				return true;
			Engine.Step(FRAME);
		}
		return done();
	}
	
	/// <summary>
	/// Fingers at the given screen x (the window is 1280 wide: right half from 640).
	/// </summary>
	public static void Touch(TouchPhase phase, params float[] xs){
		Input.touches = xs.Select(x => new Touch{phase = phase, position = new Vector2(x, 400)}).ToArray();
	}
}
