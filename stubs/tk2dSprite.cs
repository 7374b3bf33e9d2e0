// Stand-in for the 2D Toolkit sprite: plain scale and colour, and one sprite collection of names
// in which every name asked for is a blank placeholder sprite.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	static readonly List<string> collection = new List<string>();

	public Vector3 scale = new Vector3(1f, 1f, 1f);
	public Color color = new Color(1f, 1f, 1f, 1f);

	int spriteId = -1;

	/// <summary>The name of the sprite shown, or null before one is set.</summary>
	public string shownSprite => spriteId < 0 ? null : collection[spriteId];

	public int GetSpriteIdByName(string name)
	{
		if (!collection.Contains(name))
			collection.Add(name);
		return collection.IndexOf(name);
	}

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}
