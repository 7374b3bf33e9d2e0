using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads "IntroScene", plays the scenes the game loads at 60 frames a second from a
/// touch script, and prints what happens. It ends when a scene without scripts loads, or 60 s
/// after the script.
/// </summary>
public static class Player {
	
	const float FRAME = 1f/60f;
	const float LEFT_X = 320f;
	const float MIDDLE_X = 640f;
	const float RIGHT_X = 960f;
	
	/// <summary>
	/// Words: --seed N, tap, right:S, left:S, both:S, none:S (hold for S seconds), esc.
	/// </summary>
	public static void Run(string[] args, TextWriter output){
		Queue<(Touch[] touches, bool esc)> script = new Queue<(Touch[] touches, bool esc)>();
		for(int i = 0 ; i < args.Length ; i++){
			string[] word = args[i].Split(':');
			if(word[0] == "--seed"){
				UnityEngine.Random.seed = int.Parse(args[++i], CultureInfo.InvariantCulture);
			}else if(word[0] == "tap"){
				Hold(script, 0.1f, MIDDLE_X);
			}else if(word[0] == "esc"){
				script.Enqueue((new Touch[0], true));
			}else if(word.Length == 2 && new[]{"right", "left", "both", "none"}.Contains(word[0])){
				float seconds = float.Parse(word[1], CultureInfo.InvariantCulture);
				float[] xs = word[0] == "right" ? new[]{RIGHT_X} : word[0] == "left" ? new[]{LEFT_X} : word[0] == "both" ? new[]{LEFT_X, RIGHT_X} : new float[0];
				Hold(script, seconds, xs);
			}else{
				throw new ArgumentException("unknown script word: " + args[i]);
			}
		}
		
		Engine.sceneBuilder = Scenes.Build;
		Engine.Load("IntroScene");
		string sceneName = null;
		for(int frame = 1, idle = 0 ; idle <= 60*60 ; frame++){
			if(Application.loadedLevelName != sceneName){
				sceneName = Application.loadedLevelName;
				output.WriteLine("{0,6:F2}s  loaded {1}", Time.time, sceneName);
				if(!Scenes.HasScripts(sceneName))
					return;
			}
			bool scripted = script.Count > 0;
			(Touch[] touches, bool esc) input = scripted ? script.Dequeue() : (new Touch[0], false);
			Input.touches = input.touches;
			Input.keysHeld.Clear();
			if(input.esc)
				Input.keysHeld.Add(KeyCode.Escape);
			if(!scripted)
				idle++;
			
			Engine.Step(FRAME);
			if(frame % 30 == 0 && Application.loadedLevelName == sceneName)
				output.WriteLine(Status());
		}
		output.WriteLine("{0,6:F2}s  60 s after the script: stopped", Time.time);
	}
	
	/// <summary>
	/// Fingers down at the given x for the given time: they begin, hold, and end on the last frame.
	/// No x at all holds no touch.
	/// </summary>
	static void Hold(Queue<(Touch[] touches, bool esc)> script, float seconds, params float[] xs){
		int frames = Math.Max(xs.Length == 0 ? 1 : 2, (int)Math.Round(seconds/FRAME));
		for(int f = 0 ; f < frames ; f++){
			TouchPhase phase = f == 0 ? TouchPhase.Began : f == frames-1 ? TouchPhase.Ended : TouchPhase.Stationary;
			script.Enqueue((xs.Select(x => new Touch{phase = phase, position = new Vector2(x, 400)}).ToArray(), false));
		}
	}
	
	/// <summary>
	/// Time, scene, camera x, the tomato's position and shown sprite, and each section's hazards.
	/// </summary>
	static string Status(){
		Transform cTransform = Camera.main.transform;
		string line = string.Format(CultureInfo.InvariantCulture, "{0,6:F2}s  {1}  camera x {2:F2}", Time.time, Application.loadedLevelName, cTransform.position.x);
		GameObject tomato = GameObject.Find("Tomato");
		if(tomato != null)
			line += string.Format(CultureInfo.InvariantCulture, "  tomato ({0:F2}, {1:F2}) {2}", tomato.transform.position.x, tomato.transform.position.y, tomato.GetComponent<tk2dSprite>().shownSprite ?? "-");
		GameManager GM = cTransform.GetComponent<GameManager>();
		if(GM != null){
			foreach(PhaseB section in GM.sections){
				Transform sTransform = section.transform;
				IEnumerable<string> names = Enumerable.Range(0, sTransform.childCount).Select(i => sTransform.GetChild(i).gameObject.name);
				line += string.Format(CultureInfo.InvariantCulture, "\n         section at x {0:F0}: {1}", sTransform.position.x,
					string.Join(", ", names.GroupBy(n => n).Select(g => g.Count() == 1 ? g.Key : g.Key + " x" + g.Count())));
			}
		}
		return line;
	}
}
