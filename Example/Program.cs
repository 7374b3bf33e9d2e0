// Example of the helper components on the engine stand-in.
// Arguments: label text, screen anchor (one of ScreenPosition), width in percent of the screen;
// e.g. dotnet run --project Example -- "Hello" UpperRight 25
using System;
using System.Globalization;
using UnityEngine;

string labelText = args.Length > 0 ? args[0] : "Hello";
ScreenPosition anchor = args.Length > 1 ? Enum.Parse<ScreenPosition>(args[1]) : ScreenPosition.UpperRight;
float percent = args.Length > 2 ? float.Parse(args[2], CultureInfo.InvariantCulture) : 25f;

Screen.width = 1280;
Screen.height = 800;
Engine.Load("Example");
new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);

// A label shows its text on every child TextMesh.
GameObject label = new GameObject("Label");
for(int i = 0 ; i < 2 ; i++)
	new GameObject("Text" + i).AddComponent<TextMesh>().transform.parent = label.transform;
label.AddComponent<SA_Label>().text = labelText;
Console.WriteLine("label: \"{0}\" on {1} text meshes", label.GetComponent<SA_Label>().text, label.GetComponentsInChildren<TextMesh>().Length);

// The status bar's text reads empty until a bar is in the scene.
Console.WriteLine("status bar before one exists: \"{0}\"", SA_StatusBar.text);
SA_StatusBar bar = new GameObject("StatusBar").AddComponent<SA_StatusBar>();
bar.title = new GameObject("Title").AddComponent<TextMesh>();
bar.shadow = new GameObject("Shadow").AddComponent<TextMesh>();
SA_StatusBar.text = labelText;
Console.WriteLine("status bar: title \"{0}\", shadow \"{1}\"", bar.title.text, bar.shadow.text);

// A texture change stays on the object's own material copy.
Material shared = new Material { mainTexture = new Texture { name = "stone" } };
GameObject plain = new GameObject("Plain");
plain.AddComponent<Renderer>().material = shared;
GameObject textured = new GameObject("Textured");
textured.AddComponent<Renderer>().material = shared;
SA_Texture swap = textured.AddComponent<SA_Texture>();

// Placement at the anchor, 20 pixels in from the edges.
GameObject placed = new GameObject("Placed");

// An X scale to a percent of the screen width.
GameObject wide = new GameObject("Wide");
wide.AddComponent<XScaleModifayer>().XMaxSize = percent;

// A colour animation to orange, and a rail part going up and down.
GameObject sprite = new GameObject("Sprite");
sprite.AddComponent<tk2dSprite>();
ColorAnimation colorAni = sprite.AddComponent<ColorAnimation>();
Transform rail = new GameObject("Rail").AddComponent<Enemy_Rail_temp>().transform;

Engine.Step(1f/60f);
swap.texture = new Texture { name = "grass" };
Console.WriteLine("texture: textured shows {0}, plain shows {1}", swap.texture.name, plain.GetComponent<Renderer>().material.mainTexture.name);

placed.ScreenPlacement(anchor, new Vector2(20, 20));
Console.WriteLine("placed at {0}: ({1:F3}, {2:F3}, {3:F3})", anchor, placed.transform.position.x, placed.transform.position.y, placed.transform.position.z);

Console.WriteLine("x scale to {0}% of {1}: scale {2:F3}, {3:F1} pixels wide", percent, Screen.width, wide.transform.localScale.x, PreviewScreenUtil.getObjectBounds(wide).width);

colorAni.SetColorAni(255, 128, 0);
float railLow = 0, railHigh = 0;
for(int f = 0 ; f < 8*60 ; f++){
	Engine.Step(1f/60f);
	railLow = Math.Min(railLow, rail.localPosition.y);
	railHigh = Math.Max(railHigh, rail.localPosition.y);
}
Color c = sprite.GetComponent<tk2dSprite>().color;
Console.WriteLine("colour after 8 s: ({0:F3}, {1:F3}, {2:F3})", c.r, c.g, c.b);
Console.WriteLine("rail part over 8 s: y from {0:F2} to {1:F2}", railLow, railHigh);
