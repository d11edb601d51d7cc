// Stand-in for the Unity engine's built-in components: sprites and Resources, sound, particles,
// the animator, the orthographic camera, colliders and rigid bodies (plain data: no physics).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public static class Resources
    {
        /// <summary>A sprite named after the file, where Resources/path.png lies beside the program.</summary>
        public static T Load<T>(string path) where T : Object
        {
            // Only sprites load, from a png beside the program; Unity loads any asset type from
            // the project's Resources folders.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            return typeof(T) == typeof(Sprite) && File.Exists(file) ? new Sprite { name = Path.GetFileNameWithoutExtension(file) } as T : null;
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
        public Vector2 size = new Vector2(1, 1);
        public int sortingOrder;

        /// <summary>Centred on the world position: size times the absolute world scale.</summary>
        public Bounds bounds
        {
            get
            {
                // The sprite itself and any rotation are ignored: bounds come from size and scale,
                // where Unity measures the sprite.
                Vector3 scale = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(size.x * Math.Abs(scale.x), size.y * Math.Abs(scale.y), 0));
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // No sound plays and the flag stays true until Stop, whereas Unity clears isPlaying
            // when the clip ends.
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>Clips do not play here: the host fires their events on typed command.</summary>
    public class Animator : Behaviour
    {
        public string state;

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class Camera : Behaviour
    {
        const float orthographicSize = 5;

        public float aspect = (float)Screen.width / Screen.height;

        /// <summary>The enabled camera on the active object tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        Vector3 ViewSize { get { return new Vector3(2 * orthographicSize * aspect, 2 * orthographicSize, 1); } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(d.x / ViewSize.x + 0.5f, d.y / ViewSize.y + 0.5f, d.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - 0.5f) * ViewSize.x, c.y + (position.y - 0.5f) * ViewSize.y, c.z + position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Collider2D : Component
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezeRotation = 4
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public RigidbodyConstraints2D constraints;
    }
}
