// Stand-in for Unity's built-in components and assets (UnityEngine). They hold the state that the
// scripts set; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// Play only sets isPlaying, and nothing here ever clears it, unlike Unity, where isPlaying
		/// turns false once the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Debug.Log("play " + clip?.name); }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5, depth;
	}

	public class Canvas : Behaviour { }

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Color color = new Color(1, 1, 1);
		public Texture mainTexture;
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
		public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out var v) ? v : Vector2.zero; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1);
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(1, 1, 1);
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>A trigger circle: see Engine for when two of them touch.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public float radius = 1;
	}

	public class CapsuleCollider : Collider { }
}
