// Stand-in for the Unity engine: the built-in components and assets the scripts use.
namespace UnityEngine
{
	/// <summary>
	/// A trigger box at its object's world position; the engine sends OnTriggerEnter when two
	/// start to overlap.
	/// </summary>
	public class Collider : Component
	{
		[SerializeField]
		Vector3 m_vecSize = Vector3.one;

		public Vector3 size
		{
			get { return m_vecSize; }
			set { m_vecSize = value; }
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Material()
		{
			name = "Blank";
		}
	}

	public class Renderer : Component
	{
		[SerializeField]
		bool m_bEnabled = true;
		Material[] m_materials = new Material[] { new Material() };

		public bool enabled
		{
			get { return m_bEnabled; }
			set { m_bEnabled = value; }
		}

		public Material material
		{
			get { return m_materials[0]; }
		}

		public Material[] materials
		{
			get { return m_materials; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Texture : Object
	{
	}

	public enum TextureFormat { RGB24 = 3 }

	/// <summary>
	/// Blank: there is no screen to read.
	/// </summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
		}

		public void ReadPixels(Rect source, int destX, int destY)
		{
		}

		public void Apply()
		{
		}
	}

	/// <summary>
	/// Emits nothing: there is nothing to draw.
	/// </summary>
	public class ParticleSystem : Component
	{
		public float duration
		{
			get { return 1f; }
		}

		public void Simulate(float t)
		{
		}

		public void Play()
		{
		}

		public void Pause()
		{
		}
	}

	public class Animation : Behaviour
	{
		public bool Play()
		{
			return true;
		}
	}

	/// <summary>
	/// The speaker: Play prints the name of the object that plays.
	/// </summary>
	public class AudioSource : Behaviour
	{
		bool m_bPlaying;

		public bool isPlaying
		{
			get { return m_bPlaying; }
		}

		public void Play()
		{
			m_bPlaying = true;
			Debug.Log("Sound: " + name);
		}

		public void Stop()
		{
			m_bPlaying = false;
		}

		public void Pause()
		{
			m_bPlaying = false;
		}
	}
}
