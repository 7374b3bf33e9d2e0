/*
 * Lays out one obstacle section. Init(type) takes enemies from the public enemy fields, parents
 * them under this object, and gives each a position and its own settings. EmptyOut later parents
 * the same enemies back under SleepingRoom. EmptyOut decides what to return from the type (and,
 * for type 2, the variation) stored by the most recent Init, so it undoes that Init. Types 2 and 8
 * draw their variation from a bag of 1 to 4, so all four appear before any repeats.
 */
using UnityEngine;
using System.Collections.Generic;

public class PhaseB : MonoBehaviour {
	
	/// <summary>
	/// Parent for enemies not in use; EmptyOut moves every returned enemy back under it.
	/// </summary>
	public Transform SleepingRoom;
	
	public Enemy_Default[]SCT_En_Default;
	public Enemy_Rot_1[]SCT_En_Rot_1;
	public Enemy_Rot_2[]SCT_En_Rot_2;
	public Enemy_Wall[] SCT_En_Wall;
	public Enemy_GearH[] SCT_En_GearH;
	public Enemy_Press[] SCT_En_Press;
	public Enemy_Ball[] SCT_En_Ball;
	public Enemy_Rock[] SCT_En_Rock;
	public Enemy_Rot_4[] SCT_En_Rot_4;
	public Enemy_Divider[] SCT_En_Divider;
	public Enemy_Board_Ver[] SCT_En_Board_Ver;
	public Enemy_Cross_Gear SCT_En_Cross_Gear;
	public Enemy_Rot_6[] SCT_En_Rot_6;
	public Enemy_GearH_2 SCT_En_GearH_2;
	public Enemy_Rail[] SCT_En_Rail;
	public Enemy_Gear_Scale[] SCT_En_Gear_Scale;
	public Enemy_Laser[] SCT_En_Laser;
	public Enemy_Laser SCT_En_Laser2;
	public Enemy_Launcher_Global SCT_En_Launcher_G;
	public Enemy_Launcher SCT_En_Launcher;
	public Enemy_Rot_3 SCT_En_Rot_3;

	/// <summary>
	/// Variation drawn by the last type 2 Init; EmptyOut reads it to know which enemies to return.
	/// </summary>
	int variation_of_type2;
	/// <summary>
	/// Bag for type 2 variations. It starts holding 1 to 4, each Init removes the value it draws,
	/// and Init refills it when it is empty.
	/// </summary>
	System.Collections.Generic.List<int>mList2;
	int variation_of_type8;
	System.Collections.Generic.List<int>mList8;

	/// <summary>
	/// z values passed to Init: Default enemies use -4, most obstacles -5, and lasers, balls and
	/// rails -6.
	/// </summary>
	private int Depth_3 = -4;
	private int Depth_2 = -5;
	private int Depth_1 = -6;	
	
	Transform mTransform;
	
	/// <summary>
	/// Section type set by the last Init and read by EmptyOut.
	/// </summary>
	int type;
	
	void Awake(){
		mList2 = new System.Collections.Generic.List<int>();
		for(int i = 0 ; i < 4 ; i++){
			mList2.Add(i+1);
		}
		
		mList8 = new System.Collections.Generic.List<int>();
		for(int i = 0 ; i < 4 ; i++){
			mList8.Add(i+1);
		}
		
		mTransform = transform;
	}
	
	/// <summary>
	/// Each case parents its enemies under this object first, then calls their Init with a position
	/// and per-type settings. Jitter comes from the integer Random.Range, whose upper bound is
	/// excluded.
	/// </summary>
	public void Init(int _type){
		type = _type;
		float temp;
		
		switch(type){
			//기본 반사공간(빈 라빌린스)
			case 0:
					for(int i = 0 ; i < SCT_En_Default.Length ; i++){
						SCT_En_Default[i].SetParent(mTransform);
						// Five columns at x -6, -3, 0, 3, 6 and rows every 4 units from y -2.
						// Jitter of Random.Range(-4,4)*0.33 adds -1.32 to 0.99. For i = 7 this
						// gives x = -6 + 2*3 = 0 and y = -2 + 4*1 = 2 before jitter.
						SCT_En_Default[i].Init(new Vector3(-6+(i%5)*3+ Random.Range(-4,4)*0.33f,-2+4*(i/5)+Random.Range(-4,4)*0.33f,Depth_3));
					}
					break;
			//회전벽 2개 + default 1개
			case 1:
					for(int i = 0 ; i < SCT_En_Rot_2.Length ; i++){
						SCT_En_Rot_2[i].SetParent(mTransform);
						// Rotating walls are spaced 8 units apart from x -4, each with an integer
						// setting from 40 to 79.
						SCT_En_Rot_2[i].Init(new Vector3(-4+i*8,Random.Range(-8,8)*0.4f,Depth_2),Random.Range(40,80));
					}
					SCT_En_Default[0].SetParent(mTransform);
					SCT_En_Default[0].Init(new Vector3(0,Random.Range(-6,6)*0.5f,Depth_3));
					break;
			//벽세우기 (세로)
			case 2:
					if(mList2.Count == 0){
						for(int i = 0 ; i < 4 ; i++){
							mList2.Add(i+1);
						}	
					}
					// Example: with the bag holding {1, 3}, Random.Range(0, 2) returns index 0 or
					// 1 and draws 1 or 3. That value is then removed, so the next type 2 section
					// gets the other one.
					variation_of_type2 = mList2[Random.Range(0,mList2.Count)];
					mList2.Remove(variation_of_type2);
					
					switch(variation_of_type2){
						case 1:
							for(int i = 0 ; i < SCT_En_Wall.Length ; i++){
								SCT_En_Wall[i].SetParent(mTransform);
								// Walls every 3 units from x -6, alternating between y -1.5 and
								// 1.5.
								SCT_En_Wall[i].Init(new Vector3(-6+i*3,-1.5f + 3*(i%2),Depth_2),0);
							}
							break;
						//벽 + 벽 + 위에서 떨어지는 default 4개
						case 2:	
							for(int i = 0 ; i < SCT_En_Wall.Length ; i++){
								SCT_En_Wall[i].SetParent(mTransform);
								SCT_En_Wall[i].Init(new Vector3(-6+i*3,-2.5f,Depth_2),0);
							}
							for(int i = 0 ; i < 4; i++){
								SCT_En_Default[i].SetParent(mTransform);
								SCT_En_Default[i].Init(new Vector3(-4.5f+i*3,3,Depth_3));
							}
							break;
						//벽 + 벽 + default 4개
						case 3:
							for(int i = 0 ; i < SCT_En_Wall.Length ; i++){
								SCT_En_Wall[i].SetParent(mTransform);
								// Walls alternate between y -2.5 and -5.
								SCT_En_Wall[i].Init(new Vector3(-6+i*3,-2.5f-2.5f*(i%2),Depth_2),0);
							}
							
							for(int i = 0 ; i < 2 ; i++){
								SCT_En_Default[i].SetParent(mTransform);
								// These two loops put Defaults 0 and 1 at y 2 and Defaults 2 and 3
								// at y 3, with both pairs at x -3 and 3.
								SCT_En_Default[i].Init(new Vector3(-3+6*i,2,Depth_3));
							}
							for(int i = 2 ; i < 4 ; i++){
								SCT_En_Default[i].SetParent(mTransform);
								SCT_En_Default[i].Init(new Vector3(-3+6*(i-2),3,Depth_3));
							}
							break;
						case 4:
							// Variation 4 uses Wall indices 0 to 4 directly: three walls along y 3
							// at x -6.5, -0.5 and 5.5, and two at y -2, all with setting 30.
							for(int i = 0 ; i< 3 ; i++){
								SCT_En_Wall[i].SetParent(mTransform);
								SCT_En_Wall[i].Init(new Vector3(-6.5f+i*6,3,Depth_2),30);
							}
							SCT_En_Wall[3].SetParent(mTransform);
							SCT_En_Wall[3].Init(new Vector3(-0.75f,-2,Depth_2),30);
							
							SCT_En_Wall[4].SetParent(mTransform);
							SCT_En_Wall[4].Init(new Vector3(5.25f,-2,Depth_2),30);
							break;
					}
					break;
			//누르기
			case 3:
					for(int i = 0 ; i < SCT_En_Press.Length ; i++){
						SCT_En_Press[i].SetParent(mTransform);
						// Presses start at y 7, spaced 5 units from x -5 with jitter of -0.8 to
						// 0.6. The second argument is 1.0 to 2.75 in steps of 0.25.
						SCT_En_Press[i].Init(new Vector3(-5+i*5 + Random.Range(-4,4)*0.2f,7,Depth_2),Random.Range(4,12)*0.25f);
					}
					break;
			//암석공간(바위+아이템)
			case 4:
					for(int i = 0 ; i < SCT_En_Rock.Length ; i++){
						SCT_En_Rock[i].SetParent(mTransform);
						// Rocks every 6 units from x -6, with y from -3 to 2.7.
						SCT_En_Rock[i].Init(new Vector3(-6+i*6,Random.Range(-10,10)*0.3f,Depth_2));
					}
					for(int i = 0 ; i < 4 ; i++){
						SCT_En_Default[i].SetParent(mTransform);
						// Defaults 0 and 1 go near x -4 and 4, Defaults 2 and 3 near x -2 and 2,
						// all with y from -2 to 1.75.
						if(i<2){
							SCT_En_Default[i].Init(new Vector3(-4+i*8,Random.Range(-8,8)*0.25f,Depth_3));
						}else{
							SCT_En_Default[i].Init(new Vector3(-2+(i-2)*4,Random.Range(-8,8)*0.25f,Depth_3));
						}
					}
					break;
			//레이저 단독, 아이템 미니레이저
			case 5:
					SCT_En_Laser2.SetParent(mTransform);
					// Same enemy class as type 15, but a separate instance with both flags false.
					SCT_En_Laser2.Init(new Vector3(0,0,Depth_1),false, false);
					break;
			//공통피해 4개
			case 6:
					for(int i = 0 ;  i< SCT_En_Ball.Length ; i++){
						SCT_En_Ball[i].SetParent(mTransform);
						// Random.Range(0,2) is 0 or 1, so each ball starts at y -4 or 4. Columns
						// are 3.5 units apart from x -7, and the second argument is 14 to 19.
						SCT_En_Ball[i].Init(new Vector3(-7+i*3.5f,-4+8*Random.Range(0,2),Depth_1),Random.Range(14,20));
					}
					break;
			//나뉘는 막대 4
			case 7:
					for(int i = 0 ; i < SCT_En_Divider.Length ; i++){
						SCT_En_Divider[i].SetParent(mTransform);
						// Third argument runs from 1.0 to 2.0 in steps of 0.1.
						SCT_En_Divider[i].Init(new Vector3(-6+i*2,0,Depth_2),1,1+Random.Range(0,11)*0.1f);
					}
					break;
			//발사 기믹,아이템 달린 것
			case 8:
					if(mList8.Count == 0){
						for(int i = 0 ; i < 4 ; i++){
							mList8.Add(i+1);
						}
					}
					variation_of_type8 = mList8[Random.Range(0,mList8.Count)];
					mList8.Remove(variation_of_type8);
					
					SCT_En_Launcher_G.SetParent(mTransform);
					// The drawn variation, 1 to 4, is passed to the launcher; EmptyOut does not
					// need it.
					SCT_En_Launcher_G.Init(new Vector3(0,0,Depth_3),variation_of_type8);
					break;
			//지리는 회전벽 3개
			case 9:
					// One value from 30 to 39, with a random sign, is shared by every Rot_6, so
					// they all get the same setting.
					temp = Random.Range(30,40);
					if(Random.Range(0,2) == 0){
						temp *= -1;
					}
					for(int i = 0 ; i < SCT_En_Rot_6.Length ; i++){
						SCT_En_Rot_6[i].SetParent(mTransform);
						SCT_En_Rot_6[i].Init(new Vector3(-4+i*8,0,Depth_2),temp);
					}
					
					break;
			//톱니 스케일링 1개와 구멍끼기 2개, 아이템
			case 10:
					// Shared setting from 0.5 to 1.5. Gears alternate between y -2 and 2 with
					// jitter of -1 to 1, and get i%2 (0, 1, 0, ...) as their last argument.
					temp = 0.5f + Random.Range(0,11)*0.1f;
					for(int i = 0 ; i < SCT_En_Gear_Scale.Length ; i++){
						SCT_En_Gear_Scale[i].SetParent(mTransform);
						SCT_En_Gear_Scale[i].Init(new Vector3(-6+i*2.5f,-2+4*(i%2)+0.2f*Random.Range(-5,6),Depth_2),temp,i%2);
					}
					break;
			//회전벽세개 + 필러 3
			case 11:
					SCT_En_Rot_1[0].SetParent(mTransform);
					// Random.Range(-1,1) gives -1 or 0, so each wall shifts left by at most one
					// unit. The second argument is -90 to -61 and the third is 0 to 359.
					SCT_En_Rot_1[0].Init(new Vector3(-4+Random.Range(-1,1),2.5f,Depth_2),Random.Range(-90,-60),Random.Range(0,360));
					SCT_En_Rot_1[1].SetParent(mTransform);
					SCT_En_Rot_1[1].Init(new Vector3(0+Random.Range(-1,1),-2.5f,Depth_2),Random.Range(-90,-60),Random.Range(0,360));
					SCT_En_Rot_1[2].SetParent(mTransform);
					SCT_En_Rot_1[2].Init(new Vector3(4+Random.Range(-1,1),2.5f,Depth_2),Random.Range(-90,-60),Random.Range(0,360));
					
					SCT_En_Default[0].SetParent(mTransform);
					// Each Default takes a wall's column but the opposite y, placing it across the
					// centre line from that wall.
					SCT_En_Default[0].Init(new Vector3(-4+Random.Range(-4,4)*0.33f,-2.5f+Random.Range(-4,4)*0.33f,Depth_3));
					SCT_En_Default[1].SetParent(mTransform);
					SCT_En_Default[1].Init(new Vector3(0+Random.Range(-4,4)*0.33f,2.5f+Random.Range(-4,4)*0.33f,Depth_3));
					SCT_En_Default[2].SetParent(mTransform);
					SCT_En_Default[2].Init(new Vector3(4+Random.Range(-4,4)*0.33f,-2.5f+Random.Range(-4,4)*0.33f,Depth_3));
					break;
			//벽 2개 3
			case 12:
					for(int i = 0 ; i < 2 ; i++){
						SCT_En_Wall[i].SetParent(mTransform);
						SCT_En_Wall[i].Init(new Vector3(-6.5f+i*4,-2.5f+5*i,Depth_2),0);
					}
					
					for(int i = 0 ; i < 2 ; i++){
						SCT_En_Default[i].SetParent(mTransform);
						SCT_En_Default[i].Init(new Vector3(-4.5f+Random.Range(-5,5)*0.1f,-2+4*i+Random.Range(-5,5)*0.2f,Depth_3));
					}
					
					// Passes false here and true in EmptyOut, unlike the other enemies, which use
					// the one-argument SetParent.
					SCT_En_Rot_3.SetParent(mTransform,false);
					SCT_En_Rot_3.Init();
					
					break;
			//발사 기믹 1 + 일반 4
			case 13:
					SCT_En_Launcher.SetParent(mTransform);
					SCT_En_Launcher.Init();
					for(int i = 0 ; i < 4 ; i++){
						if(i < 2){
							SCT_En_Default[i].SetParent(mTransform);
							// Defaults 0 and 1 sit near x -2 and 2 below the centre line (y -2 to
							// -0.25). Defaults 2 and 3 sit at x -6 and 6 at or above it (y 0 to
							// 2.75).
							SCT_En_Default[i].Init(new Vector3(-2+i*4+Random.Range(-4,4)*0.25f,Random.Range(-8,0)*0.25f,Depth_3));
						}else{
							SCT_En_Default[i].SetParent(mTransform);
							SCT_En_Default[i].Init(new Vector3(-6+(i-2)*12,Random.Range(0,12)*0.25f,Depth_3));
						}
					}
					break;
			//회전톱니 1개 + 일반 2개 (미확정)
			case 14:
					SCT_En_GearH_2.SetParent(mTransform);
					SCT_En_GearH_2.Init(new Vector3(0,0,Depth_2));
					
					SCT_En_Default[0].SetParent(mTransform);
					SCT_En_Default[0].Init(new Vector3(-3+Random.Range(-5,5)*0.5f,2.5f+Random.Range(0,11)*0.1f,Depth_3));
					SCT_En_Default[1].SetParent(mTransform);
					SCT_En_Default[1].Init(new Vector3(3+Random.Range(-5,5)*0.5f,-2.5f+Random.Range(0,11)*0.1f,Depth_3));
					break;
			//레이저 총 4개
			case 15:
					for(int i = 0; i < SCT_En_Laser.Length ; i++){
						SCT_En_Laser[i].SetParent(mTransform);
						SCT_En_Laser[i].Init(new Vector3(-6+i*4,0,Depth_1),true, true);
					}
					break;
			//회전벽 1개 + 회전톱니 1개 + 일반 2개, 1개는 아이템
			case 16:
					// temp is 0 or 1 and picks a mirrored layout. With 1, the gear goes to y 4 and
					// the rotating wall to y -2.5; with 0, they go to y -4 and 2.5.
					temp = Random.Range(0,2);
					SCT_En_GearH[0].SetParent(mTransform);
					SCT_En_GearH[0].Init(new Vector3(0,-4+8*temp,Depth_2),7);
					
					SCT_En_Rot_2[0].SetParent(mTransform);
					SCT_En_Rot_2[0].Init(new Vector3(0,2.5f-5*temp,Depth_2),Random.Range(90,120));
					
					for(int i = 0 ; i < 2 ; i++){
						SCT_En_Default[i].SetParent(mTransform);
						SCT_En_Default[i].Init(new Vector3(-6+i*12,Random.Range(-4,4)*0.5f,Depth_3));
					}
					break;
			//사각형 톱니 총 4개
			case 17:
					for(int i = 0; i < SCT_En_Rot_4.Length ; i++){
						SCT_En_Rot_4[i].SetParent(mTransform);
						// Rot_4 enemies are 8.8 units apart, starting at x -4.4.
						SCT_En_Rot_4[i].Init(new Vector3(-4.4f+i*8.8f,0,Depth_2));
					}
					break;
			//좌우로 도는 막대 4개 +2개는 중앙 고정 아이템
			case 18:
					// One value from -25 to -11 is shared by every board.
					temp = Random.Range(-25,-10);
					for(int i = 0 ; i < SCT_En_Board_Ver.Length ; i++){
						SCT_En_Board_Ver[i].SetParent(mTransform);
						SCT_En_Board_Ver[i].Init(new Vector3(-5.5f+i*3.6f,0,Depth_2),temp);
					}
					break;
			//회전 십자 톱니 1개 + 일반 6
			case 19:
					SCT_En_Cross_Gear.SetParent(mTransform);
					SCT_En_Cross_Gear.Init(new Vector3(0,0,Depth_2));
					
					for(int i = 0 ; i < 6 ; i++){
						SCT_En_Default[i].SetParent(mTransform);
						// Six Defaults span x -5.8 to 5.7 in steps of 2.3, alternating y -1 and 1
						// with jitter of -1 to 0.9.
						SCT_En_Default[i].Init(new Vector3(-5.8f+2.3f*i,-1+2*(i%2)+Random.Range(-10,10)*0.1f,Depth_3));
					}
					break;
			//이동 컨베이어 A,B
			case 20:
					// 0 or 1 picks one flag for every rail; rails are stacked at y 2, -2 and so
					// on.
					temp = Random.Range(0,2);
					
					for(int i = 0 ; i < SCT_En_Rail.Length ; i++){
						SCT_En_Rail[i].SetParent(mTransform);
						
						if(temp == 0f){
							SCT_En_Rail[i].Init(new Vector3(0,2-i*4,Depth_1),false);
						}else{
							SCT_En_Rail[i].Init(new Vector3(0,2-i*4,Depth_1),true);
						}
					}
					break;
		}
	}

	/// <summary>
	/// Mirrors Init for the stored type, returning each enemy that case placed to SleepingRoom.
	/// </summary>
	public void EmptyOut(){
		switch(type){
			//기본 반사공간(빈 라빌린스)
			case 0:
				for(int i = 0 ; i < SCT_En_Default.Length ; i++){
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//회전벽 2개 + default 1개
			case 1:
				for(int i = 0 ; i < SCT_En_Rot_2.Length ; i++){
					SCT_En_Rot_2[i].SetParent(SleepingRoom);
				}
				SCT_En_Default[0].SetParent(SleepingRoom);
				break;
			//벽세우기 (세로)
			case 2:
				// Uses the variation drawn by the last type 2 Init, not a new draw.
				switch(variation_of_type2){
					case 1:
						for(int i = 0 ; i < SCT_En_Wall.Length ; i++){
							SCT_En_Wall[i].SetParent(SleepingRoom);
						}
						break;
					//벽 + 벽 + 위에서 떨어지는 default 4개
					case 2:	
						for(int i = 0 ; i < SCT_En_Wall.Length ; i++){
							SCT_En_Wall[i].SetParent(SleepingRoom);
						}
						for(int i = 0 ; i < 4; i++){
							SCT_En_Default[i].SetParent(SleepingRoom);
						}
						break;
					//벽 + 벽 + default 4개
					case 3:
						for(int i = 0 ; i < SCT_En_Wall.Length ; i++){
							SCT_En_Wall[i].SetParent(SleepingRoom);
						}
						
						for(int i = 0 ; i < 4 ; i++){
							SCT_En_Default[i].SetParent(SleepingRoom);
						}
						break;
					case 4:
						// Variation 4 placed Walls 0 to 4 by index; this returns the whole Wall
						// array.
						for(int i = 0 ; i< SCT_En_Wall.Length ; i++){
							SCT_En_Wall[i].SetParent(SleepingRoom);
						}
						break;
				}
				break;
			//누르기
			case 3:
				for(int i = 0 ; i < SCT_En_Press.Length ; i++){
					SCT_En_Press[i].SetParent(SleepingRoom);
				}
				break;
			//암석공간(바위+아이템)
			case 4:
				for(int i = 0 ; i < SCT_En_Rock.Length ; i++){
					SCT_En_Rock[i].SetParent(SleepingRoom);
				}
				for(int i = 0 ; i < 4 ; i++){
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//레이저 단독, 아이템 미니레이저
			case 5:
				SCT_En_Laser2.SetParent(SleepingRoom);
				break;
			//공통피해 4개
			case 6:
				for(int i = 0 ;  i< SCT_En_Ball.Length ; i++){
					SCT_En_Ball[i].SetParent(SleepingRoom);
				}
				break;
			//나뉘는 막대 4
			case 7:
				for(int i = 0 ; i < SCT_En_Divider.Length ; i++){
					SCT_En_Divider[i].SetParent(SleepingRoom);
				}
				break;
			//발사 기믹,아이템 달린 것
			case 8:
				SCT_En_Launcher_G.SetParent(SleepingRoom);
				break;
			//지리는 회전벽 3개
			case 9:
					for(int i = 0 ; i < SCT_En_Rot_6.Length ; i++){
						SCT_En_Rot_6[i].SetParent(SleepingRoom);
					}
				break;
			//톱니 스케일링 1개와 구멍끼기 2개, 아이템
			case 10:
				for(int i = 0 ; i < SCT_En_Gear_Scale.Length ; i++){
					SCT_En_Gear_Scale[i].SetParent(SleepingRoom);
				}
				break;
			//회전벽세개 + 필러 3
			case 11:
				// Returns each Rot_1 together with the Default at the same index.
				for(int i = 0 ; i < SCT_En_Rot_1.Length ; i++){
					SCT_En_Rot_1[i].SetParent(SleepingRoom);
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//벽 2개 3
			case 12:
				// Rot_3 gets true here, the counterpart of the false passed in Init.
				SCT_En_Rot_3.SetParent(SleepingRoom,true);
				for(int i = 0 ; i < 2 ; i++){
					SCT_En_Wall[i].SetParent(SleepingRoom);
				}
				for(int i = 0 ; i < 2 ; i++){
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//발사 기믹 1 + 일반 4
			case 13:
				SCT_En_Launcher.SetParent(SleepingRoom);
				for(int i = 0 ; i < 4 ; i++){
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//회전톱니 1개 + 일반 2개 (미확정)
			case 14:
				SCT_En_GearH_2.SetParent(SleepingRoom);
				
				for(int i = 0 ; i < 2 ; i++){
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//레이저 총 4개
			case 15:
				for(int i = 0; i < SCT_En_Laser.Length ; i++){
					SCT_En_Laser[i].SetParent(SleepingRoom);
				}
				break;
			//회전벽 1개 + 회전톱니 1개 + 일반 2개, 1개는 아이템
			case 16:
				SCT_En_GearH[0].SetParent(SleepingRoom);
				SCT_En_Rot_2[0].SetParent(SleepingRoom);
				
				for(int i = 0 ; i < 2 ; i++){
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//사각형 톱니 총 4개
			case 17:
				for(int i = 0; i < SCT_En_Rot_4.Length ; i++){
					SCT_En_Rot_4[i].SetParent(SleepingRoom);
				}
				break;
			//좌우로 도는 막대 4개 +2개는 중앙 고정 아이템
			case 18:
				for(int i = 0 ; i < SCT_En_Board_Ver.Length ; i++){
					SCT_En_Board_Ver[i].SetParent(SleepingRoom);
				}
				break;
			//회전 십자 톱니 1개 + 일반 6
			case 19:
				SCT_En_Cross_Gear.SetParent(SleepingRoom);
				
				for(int i = 0 ; i < 6 ; i++){
					SCT_En_Default[i].SetParent(SleepingRoom);
				}
				break;
			//이동 컨베이어 A,B
			case 20:
				for(int i = 0 ; i < SCT_En_Rail.Length ; i++){
					SCT_En_Rail[i].SetParent(SleepingRoom);
				}
				break;
		}
	}
}
