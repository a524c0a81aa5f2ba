// Stand-in for the Unity engine: sound timing, animator values, sprites, textures and the camera.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    // Plays nothing aloud: a sound is playing from Play until its clip's length has passed.
    public class AudioSource : Component
    {
        double end;

        public AudioClip clip { get; set; }
        public bool isPlaying => clip != null && Engine.now < end;

        public void Play()
        {
            if (clip != null)
            {
                end = Engine.now + clip.length;
            }
        }

        public void Stop() => end = 0;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class Material
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public Vector2 mainTextureOffset { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public Sprite sprite { get; set; }

        public Bounds bounds
        {
            get
            {
                var size = sprite == null ? new Vector3(0, 0, 0) : new Vector3(sprite.rect.width / sprite.pixelsPerUnit, sprite.rect.height / sprite.pixelsPerUnit, 0);
                var scale = transform.lossyScale;
                return new Bounds(transform.position, Vector3.Scale(size, new Vector3(System.Math.Abs(scale.x), System.Math.Abs(scale.y), 0)));
            }
        }
    }

    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; }

        /// <summary>
        /// The texture and pivot are dropped, so SpriteRenderer.bounds is always centred on the
        /// transform's position; in Unity a pivot away from the sprite's centre shifts the bounds.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
            new Sprite { rect = rect, pixelsPerUnit = pixelsPerUnit };
    }

    // An orthographic camera: the screen's height spans twice orthographicSize world units.
    public class Camera : Component
    {
        public float orthographicSize { get; set; } = 5f;

        public static Camera main => Engine.Components<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = orthographicSize * 2 / Screen.height;
            var centre = transform.position;
            return new Vector3(centre.x + (position.x - Screen.width / 2f) * unit, centre.y + (position.y - Screen.height / 2f) * unit, centre.z + position.z);
        }
    }
}
