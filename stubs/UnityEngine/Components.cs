// Stand-in of the Unity engine: renderers, animator, audio and camera, keeping their state for the scripts to read.
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material ownMaterial;
        public Material material { get => ownMaterial ??= new Material(); set => ownMaterial = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    /// <summary>Keeps the state last played; its time grows by deltaTime, one second a loop.</summary>
    public class Animator : Behaviour
    {
        internal string state = "";
        internal float stateTime;
        internal int stateFrame;
        public float speed = 1;

        public void Play(string stateName) => Play(stateName, -1, 0);
        public void Play(string stateName, int layer, float normalizedTime)
        {
            if (stateName == state && layer == -1 && normalizedTime == 0) return;
            state = stateName;
            stateTime = normalizedTime;
            stateFrame = EngineLoop.frameCount;
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            float t = stateTime + (EngineLoop.frameCount - stateFrame) * Time.deltaTime * speed;
            return new AnimatorStateInfo { stateName = state, normalizedTime = t };
        }
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime { get; internal set; }
        public bool IsName(string name) => stateName == name || (stateName != null && stateName.EndsWith("." + name));
    }

    public class AudioSource : Behaviour
    {
        float vol = 1;
        /// <summary>Kept within 0 to 1, as the engine clamps it.</summary>
        public float volume { get => vol; set => vol = Mathf.Clamp01(value); }
        public float pitch = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>An orthographic camera over a 960x540 screen.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int cullingMask = -1;
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unitsPerPixel = orthographicSize * 2 / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y + (p.y - Screen.height / 2f) * unitsPerPixel, c.z + p.z);
        }
    }
}
