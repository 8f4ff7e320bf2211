// Stand-in for UnityEngine's rendering, animation and physics components: they hold what is set and draw nothing.
// An Animator's trigger calls the animation-event methods the host gave it, after the clip time.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        // The first enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                // Only the first active object tagged "MainCamera" is checked, so if it has no
                // enabled Camera the result is null. Unity would go on to another tagged object
                // that has one.
                GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
                Camera c = o == null ? null : o.GetComponent<Camera>();
                return c != null && c.enabled ? c : null;
            }
        }
    }

    public class Renderer : Component
    {
        private Material held;

        public Material material
        {
            // With none set, a new empty Material is made and kept. Unity's getter instead returns
            // a per-renderer copy of the shared material.
            get { return held ?? (held = new Material()); }
            set { held = value; }
        }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class LineRenderer : Renderer
    {
        internal Vector3[] points = new Vector3[0];
        internal Color startColor, endColor;
        internal float startWidth, endWidth;

        public void SetVertexCount(int count) { System.Array.Resize(ref points, count); }
        public void SetPositions(Vector3[] positions) { System.Array.Copy(positions, points, System.Math.Min(positions.Length, points.Length)); }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
    }

    public sealed class MeshFilter : Component
    {
        private Mesh held;

        public Mesh mesh
        {
            get { return held ?? (held = new Mesh()); }
            set { held = value; }
        }
    }

    public sealed class Mesh : Object
    {
        public Vector2[] uv { get; set; } = new Vector2[0];
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class Texture : Object
    {
        private readonly int w, h;

        internal Texture(int width, int height) { w = width; h = height; }

        public virtual int width { get { return w; } }
        public virtual int height { get { return h; } }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) : base(width, height) { }
    }

    public sealed class Sprite : Object
    {
        internal Texture2D texture;
        internal Rect rect;
        internal Vector2 pivot;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot };
        }
    }

    public sealed class Animator : Behaviour
    {
        private readonly List<(string trigger, float seconds, string method)> events = new List<(string, float, string)>();

        public string lastTrigger { get; private set; }

        // Host: what the clip that this trigger plays does, an event calling the method at its end.
        public void AddTriggerEvent(string trigger, float clipSeconds, string method) { events.Add((trigger, clipSeconds, method)); }

        public void SetTrigger(string name)
        {
            lastTrigger = name;
            if (!enabledRunning) return;
            foreach (var e in events)
                if (e.trigger == name) EngineLoop.AddTimed(this, e.seconds, () => gameObject.SendMessage(e.method), false);
        }
    }

    public class Collider : Component { }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        WorldSpace = 2
    }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }
}
