/*
 * Builds the objects of each scene, standing in for its scene file: Engine.Load clears the old
 * objects and then calls Build with the scene name. Make creates every object. The helpers below
 * it wire each hazard's fields right after AddComponent, before the next Engine.Step sends Awake
 * and Start, so those messages already see the wired references. The game scene gets a camera
 * carrying GameManager, a tomato, and two sections. Each section has its own pool of hazards,
 * parked in one shared SleepingRoom at y -50.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the engine's part of loading a scene: creates the objects its scene file would hold and
/// wires their fields. EndingScene and "AD Scene" hold no scripts of the project.
/// </summary>
public static class Scenes {
	
	/// <summary>
	/// Player.Run stops as soon as a scene loads for which this is false; any other name counts as
	/// a scene without scripts.
	/// </summary>
	public static bool HasScripts(string sceneName){
		return sceneName == "IntroScene" || sceneName == "GameScene";
	}
	
	public static void Build(string sceneName){
		// The window: 1280x800, so the camera's view is 16 by 10 units.
		Screen.width = 1280;
		Screen.height = 800;
		
		// Any other name builds nothing beyond the screen size, leaving an empty scene.
		if(sceneName == "IntroScene"){
			MakeCamera();
			Make("IntroManager", null, 0, 0, 0, typeof(IntroManager)).GetComponent<IntroManager>().effect = MakeEffect(null);
		}else if(sceneName == "GameScene"){
			BuildGame();
		}
	}
	
	/// <summary>
	/// The parent is set before localPosition, so x and y are relative to the parent, or world
	/// coordinates when it is null; components are added in the order given.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, int layer, params Type[] components){
		GameObject go = new GameObject(name);
		go.layer = layer;
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		foreach(Type t in components)
			go.AddComponent(t);
		return go;
	}
	
	static Transform MakeCamera(){
		Transform cTransform = Make("Main Camera", null, 0, 0, 0, typeof(Camera)).transform;
		cTransform.position = new Vector3(0, 0, -10);
		return cTransform;
	}
	
	static Changing_Scene_Effect MakeEffect(Transform parent){
		Changing_Scene_Effect effect = Make("Changing_Scene_Effect", parent, 0, 0, 0, typeof(Changing_Scene_Effect)).GetComponent<Changing_Scene_Effect>();
		effect.tiles = new GameObject[4];
		for(int i = 0 ; i < effect.tiles.Length ; i++)
			effect.tiles[i] = Make("Tile", effect.transform, -6+4*i, 0, 0, typeof(tk2dSprite));
		return effect;
	}
	
	static void BuildGame(){
		// Layer 0 takes no hits: dead tomatoes, lasers that are off and hidden dividers.
		for(int i = 0 ; i < 32 ; i++)
			Physics2D.IgnoreLayerCollision(0, i);
		
		Transform cTransform = MakeCamera();
		GameManager GM = cTransform.gameObject.AddComponent<GameManager>();
		GM.background = Make("Background", cTransform, 0, 0, 0, typeof(tk2dSprite), typeof(ColorAnimation)).GetComponent<ColorAnimation>();
		GM.effect = MakeEffect(cTransform);
		
		// The tomato starts at the camera's x on layer 8, with a circle of radius 0.4.
		Make("Tomato", null, cTransform.position.x, 0, 8, typeof(tk2dSprite), typeof(CircleCollider2D), typeof(Controller)).GetComponent<CircleCollider2D>().radius = 0.4f;
		
		Transform room = Make("SleepingRoom", null, 0, -50, 0, typeof(SleepingRoom)).transform;
		// GameManager places these one and two view widths ahead and shifts a section that falls
		// behind by 16 times this count, so the length sets where it reappears.
		GM.sections = new PhaseB[2];
		for(int s = 0 ; s < GM.sections.Length ; s++){
			PhaseB section = Make("Section"+s, null, 0, 0, 0, typeof(PhaseB)).GetComponent<PhaseB>();
			section.SleepingRoom = room;
			FillPool(section, room);
			GM.sections[s] = section;
		}
	}
	
	/// <summary>
	/// Each section's own pool, sized to what its layouts index.
	/// </summary>
	static void FillPool(PhaseB section, Transform room){
		section.SCT_En_Default = Pool<Enemy_Default>(room, 10, null);
		section.SCT_En_Rot_1 = Pool<Enemy_Rot_1>(room, 3, h => h.cTransform = Part(h.transform, 1.5f, 0));
		section.SCT_En_Rot_2 = Pool<Enemy_Rot_2>(room, 2, h => h.cTransform = Part(h.transform, 1.5f, 0));
		section.SCT_En_Wall = Pool<Enemy_Wall>(room, 5, null);
		section.SCT_En_GearH = Pool<Enemy_GearH>(room, 1, null);
		section.SCT_En_Press = Pool<Enemy_Press>(room, 3, null);
		section.SCT_En_Ball = Pool<Enemy_Ball>(room, 5, h => h.bTranform = Part(h.transform, 0, 0));
		section.SCT_En_Rock = Pool<Enemy_Rock>(room, 3, h => h.cTransform = Part(h.transform, 1.5f, 0));
		section.SCT_En_Rot_4 = Pool<Enemy_Rot_4>(room, 2, h => {
			h.lTransform = Part(h.transform, -1.5f, 0);
			h.rTransform = Part(h.transform, 1.5f, 0);
			h.cTransform = Part(h.transform, 0, 0);
		});
		section.SCT_En_Divider = Pool<Enemy_Divider>(room, 7, h => {
			h.cTransform = Make("Bar", h.transform, 0, 0, 0, typeof(tk2dSprite), typeof(BoxCollider2D)).transform;
			h.cTransform.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 3f);
		});
		section.SCT_En_Board_Ver = Pool<Enemy_Board_Ver>(room, 4, h => h.cTransform = Parts(h.transform, 4, false));
		// Fields that hold a single hazard take element 0 of a pool of one.
		section.SCT_En_Cross_Gear = Pool<Enemy_Cross_Gear>(room, 1, h => h.cTransform = Parts(h.transform, 4, true))[0];
		section.SCT_En_Rot_6 = Pool<Enemy_Rot_6>(room, 2, h => h.cTransform = Parts(h.transform, 2, true));
		section.SCT_En_GearH_2 = Pool<Enemy_GearH_2>(room, 1, h => h.cTransform = Parts(h.transform, 2, true))[0];
		section.SCT_En_Rail = Pool<Enemy_Rail>(room, 2, h => {
			h.cTransform = Parts(h.transform, 9, true);
			h.jTransform = Parts(h.transform, 2, true);
		});
		section.SCT_En_Gear_Scale = Pool<Enemy_Gear_Scale>(room, 6, h => {
			h.cTransform = Make("Gear", h.transform, 0, 0, 9, typeof(tk2dSprite), typeof(CircleCollider2D)).transform;
		});
		section.SCT_En_Laser = Pool<Enemy_Laser>(room, 4, WireLaser);
		section.SCT_En_Laser2 = Pool<Enemy_Laser>(room, 1, WireLaser)[0];
		section.SCT_En_Launcher_G = Pool<Enemy_Launcher_Global>(room, 1, h => h.SCT_En_Missile = Missiles(10))[0];
		section.SCT_En_Launcher = Pool<Enemy_Launcher>(room, 1, h => h.SCT_En_Missile = Missiles(4))[0];
		section.SCT_En_Rot_3 = Pool<Enemy_Rot_3>(room, 1, h => {
			h.cTransform = Parts(h.transform, 2, true);
			// The switch sits at (-3.7, 3) from its hazard on layer 10; it holds the hazard in
			// myParent while the hazard holds it in mSwitch.
			GameObject sObject = Make("Enemy_Rot_3_Switch", h.transform, -3.7f, 3, 10, typeof(tk2dSprite), typeof(CircleCollider2D), typeof(Enemy_Rot_3_Switch));
			h.sTransform = sObject.transform;
			h.mSwitch = sObject.GetComponent<Enemy_Rot_3_Switch>();
			h.mSwitch.myParent = h;
		})[0];
	}
	
	/// <summary>
	/// A hazard carries a sprite and, unless the code sizes a collider on a part of its own, a
	/// circle on layer 9.
	/// </summary>
	static T[] Pool<T>(Transform room, int count, Action<T> wire) where T : Component {
		// False only for the three types whose wiring adds their own collider: the divider's Bar
		// box, the scaling gear's Gear circle and the laser's box.
		bool ownCollider = typeof(T) != typeof(Enemy_Divider) && typeof(T) != typeof(Enemy_Gear_Scale) && typeof(T) != typeof(Enemy_Laser);
		T[] pool = new T[count];
		for(int i = 0 ; i < count ; i++){
			// Each pooled hazard is named after its type, parked under the room on layer 9, and
			// gets its sprite before its collider and script.
			GameObject go = Make(typeof(T).Name, room, 0, 0, 9, typeof(tk2dSprite));
			if(ownCollider)
				go.AddComponent<CircleCollider2D>();
			pool[i] = (T)go.AddComponent(typeof(T));
			// Wiring runs right after the script is added, so every part exists before the
			// hazard's Awake is sent on the next frame.
			wire?.Invoke(pool[i]);
		}
		return pool;
	}
	
	static Transform Part(Transform parent, float x, float y){
		return Make("Part", parent, x, y, 9, typeof(tk2dSprite), typeof(CircleCollider2D)).transform;
	}
	
	/// <summary>
	/// Parts laid 1.5 units apart around the parent, along x or along y.
	/// </summary>
	static Transform[] Parts(Transform parent, int count, bool alongX){
		Transform[] parts = new Transform[count];
		for(int i = 0 ; i < count ; i++){
			// Offsets are centred on the parent: 4 parts give -2.25, -0.75, 0.75 and 2.25; 2 give
			// -0.75 and 0.75; 9 span -6 to 6.
			float offset = (i-(count-1)/2f)*1.5f;
			parts[i] = alongX ? Part(parent, offset, 0) : Part(parent, 0, offset);
		}
		return parts;
	}
	
	/// <summary>
	/// The laser's own object is the beam, with its box; its switches move on lTransform, layer 11.
	/// </summary>
	static void WireLaser(Enemy_Laser laser){
		laser.box = laser.gameObject.AddComponent<BoxCollider2D>();
		laser.box.size = new Vector2(0.4f, 10f);
		laser.tks = laser.GetComponent<tk2dSprite>();
		// The holder has no components and stays on layer 0; only the two switches under it, at
		// -0.75 and 0.75, sit on layer 11 with circles, each linked back through myParent.
		laser.lTransform = Make("Switches", laser.transform, 0, 0, 0).transform;
		laser.laser_switch = new Enemy_Laser_Switch[2];
		for(int i = 0 ; i < laser.laser_switch.Length ; i++){
			laser.laser_switch[i] = Make("Enemy_Laser_Switch", laser.lTransform, -0.75f+1.5f*i, 0, 11, typeof(tk2dSprite), typeof(CircleCollider2D), typeof(Enemy_Laser_Switch)).GetComponent<Enemy_Laser_Switch>();
			laser.laser_switch[i].myParent = laser;
		}
	}
	
	/// <summary>
	/// A launcher's missiles wait at the scene root; each hides itself on its first frame.
	/// </summary>
	static Enemy_Missile[] Missiles(int count){
		Enemy_Missile[] missiles = new Enemy_Missile[count];
		for(int i = 0 ; i < count ; i++){
			// Missiles sit at the scene root rather than under the room, with a smaller circle of
			// radius 0.25; the global launcher owns 10 and the other launcher 4.
			GameObject go = Make("Enemy_Missile", null, 0, -50, 9, typeof(tk2dSprite), typeof(CircleCollider2D), typeof(Enemy_Missile));
			go.GetComponent<CircleCollider2D>().radius = 0.25f;
			missiles[i] = go.GetComponent<Enemy_Missile>();
		}
		return missiles;
	}
}
