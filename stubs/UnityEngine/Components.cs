// Stand-in for the Unity engine's built-in components, which can't run here: they keep the state
// that the game sets and reads (enabled, playing, sorting order, aspect) and do nothing else.
namespace UnityEngine
{
    public class SpriteRenderer : Behaviour
    {
        public int sortingOrder;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animator : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public bool useGravity;
    }

    public class Camera : Behaviour
    {
        public float aspect;

        /// <summary>The "Main Camera" object's camera.</summary>
        public static Camera main { get { return GameObject.Find("Main Camera")?.GetComponent<Camera>(); } }

        /// <summary>Pixels map linearly around the camera, 100 px a unit.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(transform.position.x + position.x / 100, transform.position.y + position.y / 100, position.z);
        }
    }
}
