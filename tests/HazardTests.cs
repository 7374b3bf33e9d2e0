/*
 * Tests hazard sections (PhaseB). Layout loads GameScene, stops the phase, clears section 0, moves
 * it and lays it out as one type. The tests then step time and check motion, colliders and layers.
 * Placed lists a section's direct children, and Parts flattens a hazard together with all of its
 * descendants. Layer 9 marks a part that kills and layer 0 marks one that takes no hits.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HazardTests {
	
	/// <summary>
	/// GameScene with the camera held still; section 0 emptied, moved to x and laid out as the type.
	/// </summary>
	static PhaseB Layout(int type, float x){
		Frames.Load("GameScene");
		Engine.Step(Frames.FRAME);
		GameManager GM = Camera.main.GetComponent<GameManager>();
		GM.PhaseStop();
		PhaseB section = GM.sections[0];
		// The section is emptied first, so that only the hazards of the requested type are present
		// after Init.
		section.EmptyOut();
		section.transform.position = new Vector3(x, 0, 0);
		section.Init(type);
		return section;
	}
	
	static List<Transform> Placed(PhaseB section){
		// Copied into a list, so EmptyOut reparenting the children later does not change what the
		// caller is holding.
		return Enumerable.Range(0, section.transform.childCount).Select(i => section.transform.GetChild(i)).ToList();
	}
	
	static IEnumerable<Transform> Parts(Transform t){
		// Depth-first, parent before children. A hazard with one child that itself has one child
		// yields three transforms.
		return new[]{t}.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Parts(t.GetChild(i))));
	}
	
	[Fact]
	public void EveryLayoutPlacesItsHazardsAndEmptyOutSendsThemAllBack(){
		PhaseB section = Layout(0, 16);
		section.EmptyOut();
		Transform room = section.SleepingRoom;
		// The size of the pool once everything is back. After every layout, EmptyOut must restore
		// exactly this count.
		int pooled = room.childCount;
		HashSet<string> wallLayouts = new HashSet<string>();
		HashSet<string> volleys = new HashSet<string>();
		Enemy_Missile[] missiles = section.SCT_En_Launcher_G.SCT_En_Missile;
		
		List<int> types = Enumerable.Range(0, 21).ToList();
		// Types 2 and 8 each run eight times in all, so that their random variants show up.
		types.AddRange(Enumerable.Repeat(2, 7));
		types.AddRange(Enumerable.Repeat(8, 7));
		foreach(int type in types){
			foreach(Enemy_Missile missile in missiles)
				missile.SetEnd();
			section.Init(type);
			List<Transform> placed = Placed(section);
			Assert.True(placed.Count > 0, "type " + type);
			Assert.All(placed, h => Assert.True(h.gameObject.activeInHierarchy));
			Engine.Step(Frames.FRAME);
			if(type == 2)
				wallLayouts.Add(string.Join(" ", placed.Select(h => h.gameObject.name + h.localPosition.y.ToString("F1"))));
			if(type == 8)
				volleys.Add(missiles.Count(m => m.gameObject.activeInHierarchy && m.transform.position.y > 0) + "/" + missiles.Count(m => m.gameObject.activeInHierarchy && m.transform.position.y < 0));
			Frames.Step(0.25f);
			
			section.EmptyOut();
			Assert.Equal(0, section.transform.childCount);
			Assert.Equal(pooled, room.childCount);
		}
		
		Assert.Equal(4, wallLayouts.Count);
		Assert.Equal(new[]{"0/5", "2/3", "3/2", "5/0"}, volleys.OrderBy(v => v));
		// Rot_3's switch must still hang under its rotator after all the layouts and EmptyOut
		// calls.
		Assert.Same(section.SCT_En_Rot_3.transform, section.SCT_En_Rot_3.sTransform.parent);
	}
	
	[Fact]
	public void RotatorsTurnOncePlaced(){
		foreach(int type in new[]{1, 4, 9, 11, 14, 16, 17, 19}){
			PhaseB section = Layout(type, 16);
			// Stores the starting rotation of every part, keyed by transform, so that any part of
			// a hazard can be compared after stepping.
			Dictionary<Transform, Quaternion> before = Placed(section).SelectMany(Parts).ToDictionary(t => t, t => t.rotation);
			
			Frames.Step(0.5f);
			
			foreach(Transform hazard in Placed(section))
				Assert.True(Parts(hazard).Any(t => t.rotation.z != before[t].z), "type " + type + " " + hazard.gameObject.name);
		}
	}
	
	[Fact]
	public void PressFallsToTheGroundAndClimbsBackToSeven(){
		Transform press = Layout(3, 16).SCT_En_Press[0].transform;
		Assert.Equal(7f, press.position.y);
		
		// Exact comparisons with 0 and 7 mean the press stops exactly on these ends rather than
		// passing them. It must leave the ground within 0.1 s of landing.
		Assert.True(Frames.Until(() => press.position.y == 0f, 2f));
		Frames.Step(0.1f);
		Assert.True(press.position.y > 0f);
		Assert.True(Frames.Until(() => press.position.y == 7f, 8f));
	}
	
	[Fact]
	public void BallFliesOutAndRestsOnReturn(){
		Enemy_Ball ball = Layout(6, 16).SCT_En_Ball[0];
		float start = ball.bTranform.localPosition.y;
		// The side of the section the ball sits on sets its direction: a ball below 0 must fly
		// upward from its start, and a ball above 0 downward.
		bool below = ball.transform.localPosition.y < 0;
		
		Frames.Step(0.5f);
		Assert.True(System.Math.Abs(ball.bTranform.localPosition.y) > 2f);
		Assert.Equal(below, ball.bTranform.localPosition.y > start);
		
		Assert.True(Frames.Until(() => ball.bTranform.localPosition.y == start, 3f));
		Frames.Step(0.4f);
		// Once back, the ball rests for at least 0.4 s and is moving again by 0.7 s.
		Assert.Equal(start, ball.bTranform.localPosition.y);
		Frames.Step(0.3f);
		Assert.NotEqual(start, ball.bTranform.localPosition.y);
	}
	
	[Fact]
	public void DividersAndScalingGearsGrowAndShrinkOnTheirCycles(){
		Enemy_Divider divider = Layout(7, 16).SCT_En_Divider[0];
		GameObject bar = divider.cTransform.gameObject;
		tk2dSprite barSprite = bar.GetComponent<tk2dSprite>();
		// While solid, the divider bar is on layer 9 with a collider 0.5 wide. When open it is on
		// layer 0 with width 0. One frame after it closes again, its scale is back between 0.8 and
		// 1.
		Assert.Equal(9, bar.layer);
		Assert.True(Frames.Until(() => bar.layer == 0, 1f));
		Assert.Equal(0f, bar.GetComponent<BoxCollider2D>().size.x);
		Assert.True(Frames.Until(() => bar.layer == 9, 3f));
		Assert.Equal(0.5f, bar.GetComponent<BoxCollider2D>().size.x);
		Frames.Step(Frames.FRAME);
		Assert.InRange(barSprite.scale.x, 0.8f, 1f);
		
		// Gear index 1 starts at radius 0 and grows to 0.5, where its sprite scale is exactly 1.
		// It then shrinks back to 0 within one second.
		Enemy_Gear_Scale gear = Layout(10, 16).SCT_En_Gear_Scale[1];
		CircleCollider2D gearCollider = gear.cTransform.GetComponent<CircleCollider2D>();
		Assert.Equal(0f, gearCollider.radius);
		Assert.True(Frames.Until(() => gearCollider.radius == 0.5f, 4f));
		Assert.Equal(1f, gear.cTransform.GetComponent<tk2dSprite>().scale.x);
		Assert.True(Frames.Until(() => gearCollider.radius == 0f, 1f));
	}
	
	[Fact]
	public void LasersTurnOnAndOffAndTheirSwitchesRide(){
		Enemy_Laser laser = Layout(15, 16).SCT_En_Laser[0];
		Assert.Equal(9, laser.gameObject.layer);
		float low = 0, high = 0;
		// Eight seconds at sixty frames a second. low and high start at 0, so the sweep must reach
		// both sides to pass.
		for(int i = 0 ; i < 60*8 ; i++){
			Engine.Step(Frames.FRAME);
			low = System.Math.Min(low, laser.lTransform.localPosition.y);
			high = System.Math.Max(high, laser.lTransform.localPosition.y);
		}
		Assert.InRange(low, -2.5f, -2f);
		Assert.InRange(high, 2f, 2.5f);
		
		// Each ChangeState call toggles the beam. When off it is on layer 0 with a box of width 0;
		// when on it is on layer 9 with a 0.4 by 10 box.
		laser.ChangeState();
		Assert.True(Frames.Until(() => laser.gameObject.layer == 0, 0.5f));
		Assert.Equal(0f, laser.box.size.x);
		laser.ChangeState();
		Assert.True(Frames.Until(() => laser.gameObject.layer == 9, 0.5f));
		Assert.Equal(10f, laser.box.size.y);
		Assert.Equal(0.4f, laser.box.size.x);
	}
	
	[Fact]
	public void RailsAndBoardsWrapTheirParts(){
		Enemy_Rail rail = Layout(20, 16).SCT_En_Rail[0];
		float x = rail.cTransform[8].localPosition.x;
		// Part 8 moves toward larger x, so the first frame on which its x drops is the one where
		// it wraps to the far end, between -6.5 and -6.
		Assert.True(Frames.Until(() => rail.cTransform[8].localPosition.x < x, 2f));
		Assert.InRange(rail.cTransform[8].localPosition.x, -6.5f, -6f);
		
		Enemy_Board_Ver board = Layout(18, 16).SCT_En_Board_Ver[0];
		float[] ys = board.cTransform.Select(t => t.localPosition.y).ToArray();
		bool wrapped = false;
		for(int i = 0 ; i < 60*12 ; i++){
			Engine.Step(Frames.FRAME);
			Assert.All(board.cTransform, t => Assert.InRange(t.localPosition.y, -5f, 5f));
			// No part can move 5 units in one frame, so a jump larger than that marks a part
			// wrapping from one end of the ±5 range to the other.
			wrapped |= board.cTransform.Select((t, j) => System.Math.Abs(t.localPosition.y - ys[j]) > 5f).Any(w => w);
			ys = board.cTransform.Select(t => t.localPosition.y).ToArray();
		}
		Assert.True(wrapped);
	}
	
	[Fact]
	public void LaunchersFireFromTheirPoolsAndMissilesHidePastTheEdge(){
		Enemy_Launcher launcher = Layout(13, 16).SCT_En_Launcher;
		Engine.Step(Frames.FRAME);
		Enemy_Missile missile = launcher.SCT_En_Missile[0];
		Assert.True(missile.gameObject.activeInHierarchy);
		// One frame after layout, missile 0 is active and level with the launcher. Missile 1
		// follows within 0.8 s, so the pool fires in index order.
		Assert.Equal(launcher.transform.position.x, missile.transform.position.x, 3);
		Frames.Step(0.8f);
		Assert.True(launcher.SCT_En_Missile[1].gameObject.activeInHierarchy);
		
		Enemy_Launcher_Global global = Layout(8, 16).SCT_En_Launcher_G;
		Engine.Step(Frames.FRAME);
		Enemy_Missile first = global.SCT_En_Missile.First(m => m.gameObject.activeInHierarchy);
		Assert.Equal(4.5f, System.Math.Abs(first.transform.position.y));
		// The shot starts at |y| 4.5. Its x taken modulo 3.5 must equal 2; for example, the
		// section x of 16 gives 16 % 3.5 = 2, and 2 + 7 = 9.
		Assert.Equal(9f, first.transform.position.x % 3.5f + 7f, 3);
		Assert.True(Frames.Until(() => !first.gameObject.activeInHierarchy, 5f));
		// The missile disappears only after passing outward beyond |y| 4.5.
		Assert.True(System.Math.Abs(first.transform.position.y) > 4.5f);
	}
	
	[Fact]
	public void TomatoTouchingHazardsAndSwitches(){
		// Rot_3's switch: each touch stops or restarts the spin and flips the switch's sprite.
		PhaseB section = Layout(12, 0);
		Transform tomato = GameObject.Find("Tomato").transform;
		Enemy_Rot_3 rot3 = section.SCT_En_Rot_3;
		tk2dSprite switchSprite = rot3.mSwitch.GetComponent<tk2dSprite>();
		// Moves the tomato and steps one frame, so the contact for that position is handled.
		System.Action<Vector3> at = p => { tomato.position = p; Engine.Step(Frames.FRAME); };
		Vector3 away = new Vector3(0, -4, 0);
		at(away);
		Assert.Equal("Enemy_Rot_3_ON", switchSprite.shownSprite);
		
		at(rot3.sTransform.position);
		// Two frames on the switch flip it only once, which means staying on it does not toggle
		// again.
		at(rot3.sTransform.position);
		Assert.Equal("Enemy_Rot_3_OFF", switchSprite.shownSprite);
		float z = rot3.transform.rotation.z;
		at(away);
		// The rotator holds its angle while off and turns again after the switch is touched once
		// more.
		Assert.Equal(z, rot3.transform.rotation.z);
		at(rot3.sTransform.position);
		Assert.Equal("Enemy_Rot_3_ON", switchSprite.shownSprite);
		at(away);
		Assert.NotEqual(z, rot3.transform.rotation.z);
		
		// A layer 9 part kills; the dead tomato, on layer 0, takes no further hits.
		at(section.SCT_En_Default[0].transform.position);
		Assert.Equal(0, tomato.gameObject.layer);
		Assert.Same(Camera.main.transform, tomato.parent);
		at(away);
		at(rot3.sTransform.position);
		// A dead tomato no longer flips switches.
		Assert.Equal("Enemy_Rot_3_ON", switchSprite.shownSprite);
		
		// A laser switch turns the beam on, and every switch shows it.
		Enemy_Laser laser = Layout(5, 0).SCT_En_Laser2;
		// Layout reloads GameScene, so the tomato is looked up again.
		tomato = GameObject.Find("Tomato").transform;
		Assert.Equal(0, laser.gameObject.layer);
		at(laser.laser_switch[1].transform.position);
		at(new Vector3(-5, -4, 0));
		Assert.All(laser.laser_switch, s => Assert.Equal("Enemy_Rot_3_ON", s.GetComponent<tk2dSprite>().shownSprite));
		Assert.True(Frames.Until(() => laser.gameObject.layer == 9, 0.5f));
		at(laser.laser_switch[0].transform.position);
		at(new Vector3(-5, -4, 0));
		Assert.All(laser.laser_switch, s => Assert.Equal("Enemy_Rot_3_OFF", s.GetComponent<tk2dSprite>().shownSprite));
		Assert.True(Frames.Until(() => laser.gameObject.layer == 0, 0.5f));
		// The tomato is still on layer 8, so it is alive after crossing the switches and the
		// beam's on and off states.
		Assert.Equal(8, tomato.gameObject.layer);
	}
}
