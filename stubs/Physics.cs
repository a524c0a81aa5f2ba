// Stand-in for the Unity engine: plain 2D physics. Bodies move by their velocity and gravity, box
// colliders report when they begin or stop overlapping; nothing is solid.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse,
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public float mass { get; set; } = 1f;

        public void AddForce(Vector2 force, ForceMode2D mode) =>
            velocity += force / mass * (mode == ForceMode2D.Impulse ? 1f : Time.fixedDeltaTime);
    }

    public abstract class Collider2D : Component
    {
        internal abstract Bounds bounds { get; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public Vector2 offset { get; set; }

        internal override Bounds bounds
        {
            get
            {
                var scale = transform.lossyScale;
                var centre = transform.position + Vector3.Scale(offset, scale);
                return new Bounds(centre, new Vector3(size.x * System.Math.Abs(scale.x), size.y * System.Math.Abs(scale.y), 0));
            }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        static readonly Vector2 gravity = new Vector2(0, -9.81f);
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        // Only a ray of no length is cast: it hits the collider that holds the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = Engine.Components<Collider2D>().FirstOrDefault(c => c.bounds.Contains(origin)) };

        internal static void Simulate(float step)
        {
            foreach (var body in Engine.Components<Rigidbody2D>())
            {
                body.velocity += gravity * body.gravityScale * step;
                body.transform.position += (Vector3)(body.velocity * step);
            }

            var colliders = Engine.Components<Collider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    // Any overlapping pair of colliders on different objects is reported here,
                    // with no Rigidbody2D or trigger flag needed. In Unity one of the two must
                    // have a Rigidbody2D and one must be a trigger.
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].bounds.Overlaps(colliders[j].bounds))
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach (var (a, b) in now.Where(pair => !touching.Contains(pair)))
            {
                Report(a, b, "OnTriggerEnter2D");
            }
            // A pair whose collider was destroyed or hidden meanwhile ends without a report.
            foreach (var (a, b) in touching.Where(pair => !now.Contains(pair) && Present(pair.Item1) && Present(pair.Item2)))
            {
                Report(a, b, "OnTriggerExit2D");
            }
            touching = now;
        }

        internal static void Clear() => touching.Clear();

        static bool Present(Collider2D c) => c && c.gameObject.activeInHierarchy;

        static void Report(Collider2D a, Collider2D b, string message)
        {
            Engine.Send(a.gameObject, message, b);
            Engine.Send(b.gameObject, message, a);
        }
    }
}
