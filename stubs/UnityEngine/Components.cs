// Stands in for the Unity engine's components and assets: no renderer, no sound and no physics
// solver. What a script asks of them is said in Engine.Log (sound, stop, anim, texture, enabled).
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		/// <summary>Mass 1 over one physics step of 0.02 s.</summary>
		public void AddForce(Vector3 force) => velocity = velocity + force * Engine.Frame;
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Behaviour
	{
		public Material material;

		public Renderer()
		{
			material = new Material { renderer = this };
		}

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { renderer = copy, texture = material.texture };
			return copy;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material
	{
		internal Renderer renderer;
		internal Texture texture;

		public Texture mainTexture
		{
			get { return texture; }
			set
			{
				if (value != texture)
					Engine.Say("texture " + renderer.gameObject.name + " " + value?.name);
				texture = value;
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Engine.Say("sound " + clip.name);

		public void Stop() => Engine.Say("stop " + gameObject.name);
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) => Engine.Say("anim " + gameObject.name + " " + name);
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIStyle
	{
	}
}
