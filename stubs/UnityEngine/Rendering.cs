// Stand-in for the engine's rendering parts that the scripts touch: text, renderer, material, texture.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Material() { }

		/// <summary>A copy of the source material.</summary>
		public Material(Material source) { mainTexture = source.mainTexture; }
	}

	public class Texture : Object { }
}
