// Stand-in for the Unity engine's built-in components (UnityEngine): camera, renderers, sprites,
// particles, audio sources, the immediate GUI and the 2D physics data types. Written for this project
// from the game's calls; it is not the maker's code. It renders nothing, simulates no physics and
// plays no sound: the components keep the values the game gives them.
using System.Linq;

namespace UnityEngine {

    public enum CameraClearFlags { SolidColor = 2 }

    public class Camera : Behaviour {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public Color backgroundColor = Color.black;
        public CameraClearFlags clearFlags = CameraClearFlags.SolidColor;

        public static Camera main {
            get {
                return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        /// <summary>Screen pixels to the world through the orthographic view, at the camera's depth plus z.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // The result uses only the camera's position and orthographic size, so the camera's
            // rotation is ignored, whereas Unity applies the camera's full transform; z is added
            // to the camera's z as a plain offset.
            float unit = 2f * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }
    }

    public class Sprite : Object { }

    public class Material : Object {
        public Color color = Color.white;
        /// <summary>
        /// The property name is ignored and the one color is always set, unlike Unity, where only
        /// the named shader property changes.
        /// </summary>
        public void SetColor(string property, Color value) { color = value; }
    }

    public class Renderer : Component {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer {
        public Sprite sprite;
        public bool flipX;
        public Color color = Color.white;
    }

    public class TrailRenderer : Renderer { }

    public class LineRenderer : Renderer {
        public bool useWorldSpace = true;
        public Vector3[] positions = new Vector3[0];
        public float startWidth, endWidth;
        public void SetVertexCount(int count) { System.Array.Resize(ref positions, count); }
        public void SetPosition(int index, Vector3 p) { positions[index] = p; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
    }

    public class ParticleSystem : Component {
        public Color startColor = Color.white;
        public float duration = 1f;
        internal bool emitting = true;
        float playUntil = -1;

        public struct EmissionModule {
            internal ParticleSystem system;
            public bool enabled { set { system.emitting = value; } }
        }

        public EmissionModule emission { get { return new EmissionModule { system = this }; } }
        public bool isPlaying { get { return Time.time < playUntil; } }
        public void Play() { playUntil = Time.time + duration; }
    }

    public class AudioSource : Behaviour {
        public float volume = 1f;
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true until Stop, whereas in Unity it turns false once a non-looping clip
        /// ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Canvas : Behaviour { }

    public enum TextAnchor { UpperRight }

    public class GUIStyleState {
        public Color textColor = Color.black;
    }

    public class GUIStyle {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI {
        public static void Label(Rect position, string text, GUIStyle style) { Engine.Print("label: " + text); }
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1f, drag, angularDrag = 0.05f, gravityScale = 1f;
        bool sleeping;

        public Vector2 position { get { return transform.position; } set { transform.position = new Vector3(value.x, value.y, transform.position.z); } }

        /// <summary>A force acts over one physics step (0.02 s).</summary>
        public void AddForce(Vector2 force)
        {
            // Velocity changes at once as if the force acted for one 0.02 s step: force (10, 0) on
            // mass 2 adds (0.1, 0); Unity instead applies the force during the next physics step.
            velocity += force / mass * 0.02f;
            sleeping = false;
        }
        public void Sleep() { sleeping = true; velocity = Vector2.zero; angularVelocity = 0; }
        public void WakeUp() { sleeping = false; }
        public bool IsSleeping() { return sleeping; }
    }

    public class Collider2D : Behaviour {
        public bool isTrigger;

        /// <summary>The object's collider, or a bare one standing for it when it has none.</summary>
        internal static Collider2D Of(GameObject go)
        {
            return go.GetComponent<Collider2D>() ?? new Collider2D { gameObjectField = go };
        }
    }

    public class CircleCollider2D : Collider2D { }

    public class BoxCollider2D : Collider2D {
        public Vector2 size = Vector2.one;
    }

    public struct ContactPoint2D {
        public Vector2 point;
        public Vector2 normal;
    }

    public class Collision2D {
        public GameObject gameObject { get; }
        public Vector2 relativeVelocity { get; }
        public ContactPoint2D[] contacts { get; }

        internal Collision2D(GameObject other, Vector2 relativeVelocity, Vector2 point, Vector2 normal)
        {
            gameObject = other;
            this.relativeVelocity = relativeVelocity;
            contacts = new[] { new ContactPoint2D { point = point, normal = normal } };
        }
    }
}
