// Stands in for the Unity engine: rendering, audio and camera components that only hold their
// values (nothing is drawn or played), and the 2D physics the scripts use (triggers, raycast).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class AudioClip : Object { }

    public class Material
    {
        public Texture mainTexture;
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        /// <summary>
        /// Here material is a plain field holding one Material from the start, unlike Unity, where
        /// reading renderer.material makes the renderer its own copy of the shared material the
        /// first time.
        /// </summary>
        public Material material = new Material();
    }

    public class LineRenderer : Renderer
    {
        public Vector3[] points = new Vector3[2];
        public void SetPosition(int index, Vector3 position) { points[index] = position; }
    }

    public class ParticleEmitter : Behaviour
    {
        public bool emit;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, mute, playOnAwake = true, isPlaying;
        public int oneShots;
        /// <summary>
        /// Play only sets isPlaying, and nothing here sets it back to false. PlayOneShot only
        /// counts calls. Unity plays the sound, and its isPlaying turns false when the clip ends or
        /// is stopped.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void PlayOneShot(AudioClip clip) { oneShots++; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        /// <summary>The enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (var g in Engine.Objects)
                    if (g.tag == "MainCamera" && g.activeInHierarchy)
                    {
                        var c = g.GetComponent<Camera>();
                        if (c != null && c.enabled) return c;
                    }
                return null;
            }
        }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }
    }

    public class Collider : Behaviour { }
    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour
    {
        public Vector2 center;
    }
    public class CircleCollider2D : Collider2D { public float radius = 0.5f; }
    public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }
    public class PolygonCollider2D : Collider2D { public Vector2[] points = new Vector2[0]; }
    public class Rigidbody2D : Component { }

    public struct RaycastHit2D
    {
        public Vector2 point;
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class LayerMask
    {
        public static int NameToLayer(string layerName)
        {
            int layer;
            return Engine.Layers.TryGetValue(layerName, out layer) ? layer : -1;
        }
    }

    public static class Physics2D
    {
        /// <summary>World shape: a circle (radius >= 0) or a box (radius < 0, half extents).</summary>
        static void Shape(Collider2D c, out Vector3 centre, out Vector3 half, out float radius)
        {
            var t = c.transform;
            var s = t.lossyScale;
            float sx = Math.Abs(s.x), sy = Math.Abs(s.y);
            centre = t.position + new Vector3(c.center.x * s.x, c.center.y * s.y, 0);
            half = Vector3.zero;
            radius = -1;
            if (c is CircleCollider2D cc) { radius = cc.radius * Math.Max(sx, sy); return; }
            if (c is BoxCollider2D bc) { half = new Vector3(bc.size.x * sx / 2, bc.size.y * sy / 2, 0); return; }
            // In this stub a polygon is reduced to its axis-aligned bounding box, and rotation is
            // ignored for every shape. Unity tests the polygon's own outline and the object's
            // rotation.
            var pc = (PolygonCollider2D)c;
            if (pc.points.Length == 0) return;
            float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
            foreach (var p in pc.points) { x0 = Math.Min(x0, p.x); y0 = Math.Min(y0, p.y); x1 = Math.Max(x1, p.x); y1 = Math.Max(y1, p.y); }
            centre += new Vector3((x0 + x1) / 2 * s.x, (y0 + y1) / 2 * s.y, 0);
            half = new Vector3((x1 - x0) * sx / 2, (y1 - y0) * sy / 2, 0);
        }

        internal static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 ca, ha, cb, hb; float ra, rb;
            Shape(a, out ca, out ha, out ra);
            Shape(b, out cb, out hb, out rb);
            if (ra >= 0 && rb >= 0) return Dist(ca.x - cb.x, ca.y - cb.y) <= ra + rb;
            if (ra >= 0) return CircleBox(ca, ra, cb, hb);
            if (rb >= 0) return CircleBox(cb, rb, ca, ha);
            return Math.Abs(ca.x - cb.x) <= ha.x + hb.x && Math.Abs(ca.y - cb.y) <= ha.y + hb.y;
        }
        static float Dist(float dx, float dy) { return (float)Math.Sqrt(dx * dx + dy * dy); }
        static bool CircleBox(Vector3 c, float r, Vector3 bc, Vector3 h)
        {
            float nx = Mathf.Clamp(c.x, bc.x - h.x, bc.x + h.x), ny = Mathf.Clamp(c.y, bc.y - h.y, bc.y + h.y);
            return Dist(c.x - nx, c.y - ny) <= r;
        }

        /// <summary>The nearest enabled collider on the mask along the ray.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D();
            Vector2 d = direction.normalized;
            float best = distance;
            foreach (var g in Engine.Objects)
            {
                if (!g.activeInHierarchy || g.layer < 0 || (layerMask & (1 << g.layer)) == 0) continue;
                foreach (var comp in g.components)
                {
                    var c = comp as Collider2D;
                    if (c == null || !c.enabled) continue;
                    Vector3 ce, h; float r;
                    Shape(c, out ce, out h, out r);
                    float t = r >= 0 ? RayCircle(origin, d, ce, r) : RayBox(origin, d, ce, h);
                    if (t >= 0 && t <= best) { best = t; hit.collider = c; hit.point = origin + d * t; }
                }
            }
            return hit;
        }
        static float RayCircle(Vector2 o, Vector2 d, Vector3 c, float r)
        {
            float fx = o.x - c.x, fy = o.y - c.y;
            float b = fx * d.x + fy * d.y, cc = fx * fx + fy * fy - r * r;
            if (cc <= 0) return 0;
            float disc = b * b - cc;
            if (disc < 0) return -1;
            float t = -b - (float)Math.Sqrt(disc);
            return t >= 0 ? t : -1;
        }
        static float RayBox(Vector2 o, Vector2 d, Vector3 c, Vector3 h)
        {
            float t0 = 0, t1 = float.MaxValue;
            float[] os = { o.x, o.y }, ds = { d.x, d.y }, lo = { c.x - h.x, c.y - h.y }, hi = { c.x + h.x, c.y + h.y };
            for (int i = 0; i < 2; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f) { if (os[i] < lo[i] || os[i] > hi[i]) return -1; continue; }
                float a = (lo[i] - os[i]) / ds[i], b = (hi[i] - os[i]) / ds[i];
                t0 = Math.Max(t0, Math.Min(a, b));
                t1 = Math.Min(t1, Math.Max(a, b));
            }
            return t0 <= t1 ? t0 : -1;
        }
    }
}
