// Stand-in for the Unity engine (UnityEngine): the built-in components the game's scripts use.
// There is no renderer, sound device or particle engine here: sprites, clips and particle settings
// are values that the host prints.

namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera of size 5: the screen's centre is the camera's position, its half
    /// height 5 units and its half width 5 × aspect.
    /// </summary>
    public class Camera : Behaviour
    {
        const float size = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.objects)
                    if (o.tag == "MainCamera" && o.GetComponent<Camera>() != null) return o.GetComponent<Camera>();
                return null;
            }
        }

        public float aspect
        {
            get { return Screen.width / (float)Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x / Screen.width - 0.5f) * 2 * size * aspect,
                c.y + (position.y / Screen.height - 0.5f) * 2 * size, c.z + position.z);
        }
    }

    /// <summary>
    /// A screen rectangle: its corner is the object's position in viewport units (0..1) plus the
    /// pixel inset's corner, and its size the inset's.
    /// </summary>
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            float x = transform.position.x * Screen.width + pixelInset.x;
            float y = transform.position.y * Screen.height + pixelInset.y;
            return screenPosition.x >= x && screenPosition.x <= x + pixelInset.width
                && screenPosition.y >= y && screenPosition.y <= y + pixelInset.height;
        }
    }

    /// <summary>
    /// A named blank placeholder for the game's art.
    /// </summary>
    public class Sprite : Object
    {
    }

    /// <summary>
    /// A named blank placeholder for the game's sounds, with its length in seconds.
    /// </summary>
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        Material shared;

        public Material material
        {
            get { return shared ?? (shared = new Material()); }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class ParticleSystem : Component
    {
        public float startSpeed;
        public float startSize;
        public Color startColor;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public float angularDrag = 0.05f;
        public float gravityScale = 1;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 center;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    /// <summary>
    /// There is no sound device: a source plays until its clip's length has passed, at 1/60 s a
    /// frame whatever the time scale.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        float end;

        public bool isPlaying
        {
            get { return Engine.clock < end; }
        }

        public void Play()
        {
            end = Engine.clock + clip.length;
        }
    }
}
