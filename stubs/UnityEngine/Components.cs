// Stand-in for the Unity engine: the components that the scripts use, without rendering, sound or physics.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Light : Behaviour
    {
        float lightIntensity = 1;

        // Unity 4 keeps a light's intensity within 0..8
        public float intensity
        {
            get { return lightIntensity; }
            set { lightIntensity = Mathf.Clamp(value, 0, 8); }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        // the rigidbody on this object or the nearest parent
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.rigidbody != null)
                        return t.rigidbody;
                return null;
            }
        }
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
    }

    public class AudioSource : Behaviour
    {
        float sourceVolume = 1;

        public bool isPlaying { get; private set; }

        public float volume
        {
            get { return sourceVolume; }
            set { sourceVolume = Mathf.Clamp(value, 0, 1); }
        }

        /// <summary>
        /// Play and Stop only set isPlaying here, with no clip and no sound, so isPlaying stays
        /// true until Stop, unlike Unity, where it turns false once a clip that does not loop has
        /// finished.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Color color = Color.white;
        public Font font;
        public TextAnchor anchor;
    }

    public class Font : Object { }

    public enum TextAnchor { MiddleCenter = 4 }

    public class Camera : Behaviour
    {
        // the camera on the active object tagged MainCamera
        public static Camera main
        {
            get
            {
                GameObject tagged = GameObject.all.Find(g => g.tag == "MainCamera" && g.activeInHierarchy);
                return tagged == null ? null : tagged.camera;
            }
        }

        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }

        // there is no geometry: Physics.Raycast hits what the host aims at
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
