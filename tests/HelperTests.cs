/*
 * Tests helper components in a bare "Test" scene. The constructor sets a 1280 by 800 screen and
 * adds a main camera at z -10. xUnit builds a new class instance for each test, so every test
 * starts from this fresh setup. The tests cover text fan-out to child TextMeshes, a static status
 * bar, per-object texture changes, screen anchoring, width scaling, colour fades and a rail that
 * turns back at its limits.
 */
using UnityEngine;
using Xunit;

public class HelperTests {
	
	public HelperTests(){
		Screen.width = 1280;
		Screen.height = 800;
		Engine.sceneBuilder = null;
		Engine.Load("Test");
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
	}
	
	[Fact]
	public void LabelTextReachesEveryChildTextMesh(){
		GameObject label = new GameObject("Label");
		TextMesh first = new GameObject("A").AddComponent<TextMesh>();
		TextMesh second = new GameObject("B").AddComponent<TextMesh>();
		first.transform.parent = label.transform;
		second.transform.parent = first.transform;
		// The label is added after its child and grandchild are attached, and setting its text
		// reaches both levels.
		SA_Label sa = label.AddComponent<SA_Label>();
		
		sa.text = "Go";
		
		Assert.Equal("Go", first.text);
		Assert.Equal("Go", second.text);
		Assert.Equal("Go", sa.text);
	}
	
	[Fact]
	public void StatusBarTextIsEmptyWithoutOneAndSetWithOne(){
		SA_StatusBar.text = "lost";
		// With no status bar present, setting the text has no effect and reading it returns an
		// empty string.
		Assert.Equal(string.Empty, SA_StatusBar.text);
		
		SA_StatusBar bar = new GameObject("Bar").AddComponent<SA_StatusBar>();
		bar.title = new GameObject("Title").AddComponent<TextMesh>();
		bar.shadow = new GameObject("Shadow").AddComponent<TextMesh>();
		SA_StatusBar.text = "Score 3";
		
		Assert.Equal("Score 3", bar.title.text);
		Assert.Equal("Score 3", bar.shadow.text);
		Assert.Equal("Score 3", SA_StatusBar.text);
	}
	
	[Fact]
	public void TextureChangeStaysOnTheObjectsOwnMaterial(){
		Texture stone = new Texture();
		Texture grass = new Texture();
		Material shared = new Material { mainTexture = stone };
		GameObject other = new GameObject("Other");
		other.AddComponent<Renderer>().material = shared;
		GameObject own = new GameObject("Own");
		own.AddComponent<Renderer>().material = shared;
		SA_Texture sa = own.AddComponent<SA_Texture>();
		Engine.Step(Frames.FRAME);
		
		sa.texture = grass;
		
		Assert.Same(grass, sa.texture);
		// The texture change goes to a material of the own object only. The shared material keeps
		// stone, and the other renderer keeps the shared material.
		Assert.Same(stone, shared.mainTexture);
		Assert.Same(shared, other.GetComponent<Renderer>().material);
	}
	
	[Theory]
	[InlineData(ScreenPosition.UpperLeft, -7.875f, 4.75f)]
	[InlineData(ScreenPosition.UpperMiddle, 0.125f, 4.75f)]
	[InlineData(ScreenPosition.UpperRight, 7.875f, 4.75f)]
	[InlineData(ScreenPosition.Left, -7.875f, -0.25f)]
	[InlineData(ScreenPosition.Middle, 0.125f, -0.25f)]
	[InlineData(ScreenPosition.Right, 7.875f, -0.25f)]
	[InlineData(ScreenPosition.LowerLeft, -7.875f, -4.75f)]
	[InlineData(ScreenPosition.LowerMiddle, 0.125f, -4.75f)]
	[InlineData(ScreenPosition.LowerRight, 7.875f, -4.75f)]
	public void PlacementAtAnchorIsPushedInwardByPixelsFromEdge(ScreenPosition anchor, float x, float y){
		// 80 pixels a unit: 10 pixels across is 0.125 units, 20 pixels up or down 0.25.
		GameObject target = new GameObject("Target");
		// Whatever the starting x and y, placement sets both from the anchor. For UpperLeft, with
		// half-extents of 8 by 5 units, that gives -8 + 0.125 and 5 - 0.25. z stays at 2.
		target.transform.position = new Vector3(3, 3, 2);
		
		target.ScreenPlacement(anchor, new Vector2(10, 20));
		
		Assert.Equal(x, target.transform.position.x, 4);
		Assert.Equal(y, target.transform.position.y, 4);
		Assert.Equal(2f, target.transform.position.z, 4);
	}
	
	[Fact]
	public void XScaleFitsAPercentOfTheScreenWidthAndScaleDownOnlyLeavesASmallerObject(){
		GameObject wide = new GameObject("Wide");
		wide.AddComponent<XScaleModifayer>().XMaxSize = 25;
		GameObject small = new GameObject("Small");
		XScaleModifayer onlyDown = small.AddComponent<XScaleModifayer>();
		onlyDown.scaleDownOnly = true;
		
		Engine.Step(Frames.FRAME);
		
		// 25% of 1280 pixels is 320, four units at 80 pixels a unit.
		Assert.Equal(4f, wide.transform.localScale.x, 4);
		Assert.Equal(320f, PreviewScreenUtil.getObjectBounds(wide).width, 2);
		// With scaleDownOnly set, the small object is left at scale 1.
		Assert.Equal(1f, small.transform.localScale.x, 4);
	}
	
	[Fact]
	public void ColorAnimationReachesItsTargetAndStopsThere(){
		GameObject go = new GameObject("Sprite");
		tk2dSprite tks = go.AddComponent<tk2dSprite>();
		ColorAnimation ani = go.AddComponent<ColorAnimation>();
		Engine.Step(Frames.FRAME);
		
		// The arguments are 0–255 channel values, so 128 becomes 128/255 in the sprite colour.
		ani.SetColorAni(0, 128, 255);
		Frames.Step(1.5f);
		// After 1.5 s, red is about halfway from its start to 0.
		Assert.InRange(tks.color.r, 0.4f, 0.6f);
		Frames.Step(2f);
		
		Assert.Equal(0f, tks.color.r);
		Assert.Equal(128f/255f, tks.color.g);
		Assert.Equal(1f, tks.color.b);
		tks.color = new Color(0.3f, 0.3f, 0.3f);
		// A colour set by hand after the fade ends stays in place, so the animation has stopped
		// updating.
		Engine.Step(Frames.FRAME);
		Assert.Equal(0.3f, tks.color.r);
	}
	
	[Fact]
	public void RailTempTurnsBackAtPlusMinusThreePointFive(){
		Transform rail = new GameObject("Rail").AddComponent<Enemy_Rail_temp>().transform;
		float low = 0, high = 0;
		bool backInside = false;
		
		for(int i = 0 ; i < 60*15 ; i++){
			Engine.Step(Frames.FRAME);
			float y = rail.localPosition.y;
			// The check is made before high is updated, so it is true only on a frame after 3.5
			// was already reached, once y is back below it.
			backInside |= high == 3.5f && y < 3.5f;
			low = System.Math.Min(low, y);
			high = System.Math.Max(high, y);
		}
		
		Assert.Equal(3.5f, high);
		// Exact equality means the rail stops at ±3.5 before turning back.
		Assert.Equal(-3.5f, low);
		Assert.True(backInside);
	}
}
