// Stand-in for the Unity engine: the components the scripts use, as plain state. No sound, physics
// or rendering runs; the host sets what those would (a clip's length, whether a controller is grounded).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}

	public class Texture2D : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		/// <summary>The clip PlayOneShot played last.</summary>
		public AudioClip oneShotClip;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShotClip = clip; }
	}

	public class GUIElement : Behaviour
	{
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public class GUITexture : GUIElement
	{
		public Texture2D texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool freezeRotation;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;

		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	/// <summary>What the host hands to OnCollisionEnter: the other object's collider.</summary>
	public class Collision
	{
		public Collision(Collider other)
		{
			transform = other.transform;
		}

		public Transform transform { get; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
