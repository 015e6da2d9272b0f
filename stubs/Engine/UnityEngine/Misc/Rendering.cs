// Stand-in for Unity's rendering pieces: Camera, renderers, Material, Shader, textures, Sprite, ParticleSystem and
// TextMesh (plain: nothing is drawn or simulated, each keeps the values it is given).
using System;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2
	}

	public class Camera : Behaviour
	{
		const float FieldOfView = 60f, NearClipPlane = 0.3f;   // Unity's defaults for a new camera

		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

		// The first enabled camera tagged "MainCamera" on an active object.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineLoop.Objects)
				{
					if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					foreach (Component c in go.m_Components)
					{
						Camera cam = c as Camera;
						if (cam != null && cam.enabled) return cam;
					}
				}
				return null;
			}
		}

		// A perspective ray from the near plane through the screen point (pixels, origin bottom-left).
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(FieldOfView * Math.PI / 360.0);
			float dx = (2f * position.x / Screen.width - 1f) * tan * Screen.width / Screen.height;
			float dy = (2f * position.y / Screen.height - 1f) * tan;
			Transform t = transform;
			Vector3 dir = t.forward + t.right * dx + t.up * dy;
			return new Ray(t.position + dir * NearClipPlane, dir);
		}
	}

	public class Shader : Object
	{
	}

	public class Material : Object
	{
		public Shader shader { get; set; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		// No image is decoded here, so a texture holds no pixels and encodes to nothing.
		public byte[] EncodeToPNG() { return new byte[0]; }
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		Material m_Material;

		// Like Unity, reading gives this renderer its own material.
		public Material material
		{
			get { return m_Material ?? (m_Material = new Material()); }
			set { m_Material = value; }
		}

		// Nothing is drawn, so there is no extent.
		public Bounds bounds { get { return default(Bounds); } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
		bool m_Playing;

		public bool isPlaying { get { return m_Playing; } }
		public int maxParticles { get; set; } = 1000;

		public void Play() { m_Playing = true; }
		public void Stop() { m_Playing = false; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
		public Color color { get; set; } = Color.white;
	}
}
