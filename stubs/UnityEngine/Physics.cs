// A plain stand-in for the Unity engine (not here): bodies, colliders, contacts and ray casts; no physics solver.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1, drag, maxAngularVelocity = 7;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += force * Time.fixedDeltaTime / mass;
        }
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1, gravityScale = 1;

        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.fixedDeltaTime / mass, velocity.y + force.y * Time.fixedDeltaTime / mass);
        }
    }

    /// <summary>Moves by the given motion; the ground is the plane y = 0.</summary>
    public class CharacterController : Component
    {
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
        }
    }

    public class Collider : Component { }
    public class Collider2D : Component { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public struct RaycastHit
    {
        public Transform transform;
        public Vector3 point, normal;
    }

    public static class Physics
    {
        /// <summary>The nearest active object with a Collider whose sphere (radius half its largest scale) the ray meets.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = float.MaxValue;
            foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy && g.GetComponent<Collider>() != null))
            {
                Vector3 s = g.transform.localScale, toCentre = g.transform.position - origin;
                float radius = 0.5f * Math.Max(s.x, Math.Max(s.y, s.z)), along = Vector3.Dot(toCentre, d);
                float miss = Vector3.Dot(toCentre, toCentre) - along * along;
                if (miss > radius * radius) continue;
                float distance = along - (float)Math.Sqrt(radius * radius - miss);
                if (distance < 0 || distance > maxDistance || distance >= best) continue;
                best = distance;
                Vector3 point = origin + d * distance;
                hitInfo = new RaycastHit { transform = g.transform, point = point, normal = (point - g.transform.position).normalized };
            }
            return best < float.MaxValue;
        }
    }
}
