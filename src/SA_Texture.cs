/*
 * Gives the renderer its own copy of its material in Awake, and the texture property then reads
 * and writes that copy's main texture.
 */
using UnityEngine;

public class SA_Texture : MonoBehaviour
{
	void Awake()
	{
		renderer.material = new Material(renderer.material); // Create instance
	}
	
	public Texture texture
	{
		get
		{
			return renderer.material.mainTexture;
		}
		set
		{
			renderer.material.mainTexture = value;
		}
	}
}
