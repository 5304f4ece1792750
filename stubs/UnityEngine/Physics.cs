// Stand-in of the Unity engine: plain 2D physics with axis-aligned boxes, gravity, push-out, triggers and rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force }
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4,
        FreezePosition = FreezePositionX | FreezePositionY, FreezeAll = FreezePosition | FreezeRotation
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
    }

    /// <summary>
    /// There is no mass, so AddForce changes velocity by force times the step length as if the mass
    /// were 1, unlike Unity, which divides the force by the body's mass.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool simulated = true;
        public RigidbodyType2D bodyType;
        public RigidbodyConstraints2D constraints;
        public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }

        /// <summary>Force acts for one physics step, whose length does not change with the time scale.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) => velocity += force * EngineLoop.FrameTime;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Rigidbody2D attachedRigidbody => gameObject.GetComponentInParent<Rigidbody2D>();
        /// <summary>
        /// Every shape is reduced to an axis-aligned box of these half-sizes, and Center and Extent
        /// use position and scale but not rotation, unlike Unity, where colliders turn with their
        /// transform.
        /// </summary>
        internal virtual Vector2 Half => Vector2.zero;
        internal Vector2 Center
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
            }
        }
        internal Vector2 Extent
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Vector2(Half.x * Math.Abs(s.x), Half.y * Math.Abs(s.y));
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 Half => size / 2;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        /// <summary>
        /// A circle acts as the square drawn around it, unlike Unity, which tests the circle
        /// itself.
        /// </summary>
        internal override Vector2 Half => new Vector2(radius, radius);
    }

    public class CapsuleCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        /// <summary>
        /// A capsule acts as a plain box of its size, unlike Unity, whose capsule has rounded ends.
        /// </summary>
        internal override Vector2 Half => size / 2;
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
        public static implicit operator bool(RaycastHit2D h) => h.collider != null;
    }

    public static class Physics2D
    {
        static readonly Vector2 gravity = new Vector2(0, -9.81f);
        static Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();

        internal static void Reset() => contacts.Clear();

        static List<Collider2D> Colliders() => EngineLoop.SceneObjects().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();

        /// <summary>
        /// Step moves only bodies that pass this test, so a kinematic body's velocity is never
        /// applied, unlike Unity, which moves kinematic bodies by their velocity.
        /// </summary>
        static bool Dynamic(Rigidbody2D b) => b != null && b.simulated && b.bodyType == RigidbodyType2D.Dynamic && b.gameObject.activeInHierarchy;

        static float Overlap(Collider2D a, Collider2D b, int axis)
        {
            Vector2 ca = a.Center, cb = b.Center, ea = a.Extent, eb = b.Extent;
            return axis == 0 ? ea.x + eb.x - Math.Abs(ca.x - cb.x) : ea.y + eb.y - Math.Abs(ca.y - cb.y);
        }

        internal static void Step(float dt)
        {
            List<Collider2D> colliders = Colliders();
            List<Collider2D> walls = colliders.Where(c => !c.isTrigger && c.attachedRigidbody == null).ToList();
            foreach (Rigidbody2D body in EngineLoop.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody2D>()).Where(Dynamic).ToList())
            {
                Vector2 v = body.velocity + gravity * body.gravityScale * dt;
                if ((body.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
                if ((body.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
                body.velocity = v;
                body.transform.position += (Vector3)(v * dt);
                foreach (Collider2D own in colliders.Where(c => !c.isTrigger && c.attachedRigidbody == body))
                    foreach (Collider2D wall in walls)
                    {
                        float ox = Overlap(own, wall, 0), oy = Overlap(own, wall, 1);
                        if (ox <= 0 || oy <= 0) continue;
                        if (ox < oy)
                        {
                            float dir = own.Center.x < wall.Center.x ? -1 : 1;
                            body.transform.position += new Vector3(dir * ox, 0, 0);
                            if (body.velocity.x * dir < 0) body.velocity = new Vector2(0, body.velocity.y);
                        }
                        else
                        {
                            float dir = own.Center.y < wall.Center.y ? -1 : 1;
                            body.transform.position += new Vector3(0, dir * oy, 0);
                            if (body.velocity.y * dir < 0) body.velocity = new Vector2(body.velocity.x, 0);
                        }
                    }
            }
            SendContacts(colliders);
        }

        static void SendContacts(List<Collider2D> colliders)
        {
            var now = new Dictionary<(Collider2D, Collider2D), bool>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra == null && rb == null || ra != null && ra == rb) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    float slack = trigger ? 0 : 0.01f;
                    if (Overlap(a, b, 0) + slack > 0 && Overlap(a, b, 1) + slack > 0) now[(a, b)] = trigger;
                }
            foreach (var pair in now)
                Send(pair.Key, pair.Value, contacts.ContainsKey(pair.Key) ? "Stay2D" : "Enter2D");
            foreach (var pair in contacts.Where(p => !now.ContainsKey(p.Key)).ToList())
                if (pair.Key.Item1 && pair.Key.Item2) Send(pair.Key, pair.Value, "Exit2D");
            contacts = now;
        }

        static void Send((Collider2D a, Collider2D b) pair, bool trigger, string suffix)
        {
            Deliver(pair.a, pair.b, trigger, suffix);
            Deliver(pair.b, pair.a, trigger, suffix);
        }

        static void Deliver(Collider2D self, Collider2D other, bool trigger, string suffix)
        {
            if (!self || !other) return;
            object arg = trigger ? other : (object)new Collision2D { collider = other };
            string message = (trigger ? "OnTrigger" : "OnCollision") + suffix;
            EngineLoop.SendToObject(self.gameObject, message, arg);
            Rigidbody2D body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) EngineLoop.SendToObject(body.gameObject, message, arg);
        }


        /// <summary>The nearest box the ray meets within distance on the mask's layers; a box holding the origin is met at 0.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            Vector2 d = direction.normalized;
            RaycastHit2D best = new RaycastHit2D();
            float bestT = float.PositiveInfinity;
            foreach (Collider2D c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector2 min = c.Center - c.Extent, max = c.Center + c.Extent;
                float t0 = 0, t1 = distance;
                if (!Slab(origin.x, d.x, min.x, max.x, ref t0, ref t1) || !Slab(origin.y, d.y, min.y, max.y, ref t0, ref t1)) continue;
                if (t0 < bestT)
                {
                    bestT = t0;
                    best = new RaycastHit2D { collider = c, distance = t0, point = origin + d * t0 };
                }
            }
            return best;
        }

        static bool Slab(float o, float d, float min, float max, ref float t0, ref float t1)
        {
            if (Math.Abs(d) < 1e-8f) return o >= min && o <= max;
            float a = (min - o) / d, b = (max - o) / d;
            if (a > b) (a, b) = (b, a);
            t0 = Math.Max(t0, a);
            t1 = Math.Min(t1, b);
            return t0 <= t1;
        }
    }
}
