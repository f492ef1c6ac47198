// Stand-in for the Unity engine: renderers, materials, textures and lights. Nothing is drawn; they
// hold what the scripts set.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material shared;

		public bool enabled = true;
		public Material material { get { return shared ?? (shared = new Material(null)); } set { shared = value; } }
	}

	public class ParticleRenderer : Renderer
	{
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		public Material(Shader shader) { name = shader == null ? "Default" : shader.name; }
	}

	public class Texture : Object
	{
	}

	/// <summary>An image's bytes, kept as they came.</summary>
	public class Texture2D : Texture
	{
		internal byte[] bytes;

		public Texture2D(int width, int height) { bytes = new byte[0]; }
	}

	public class GUIStyle
	{
	}

	public class Light : Behaviour
	{
	}

	/// <summary>There is no sound device here: a source keeps its settings and plays silently.</summary>
	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool playOnAwake;

		public void Play() { }
	}
}
