// Stand-in for the Unity engine (UnityEngine): plain physics, camera and navigation. Every collider is
// a sphere of radius 0.5 at its object; the camera is a pinhole with a 60 degree view; an agent walks
// straight to its destination.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        /// <summary>
        /// Moves the object at once, where Unity applies the move during the next physics update.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
    }

    public class Collider : Behaviour
    {
        public const float radius = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
        public int direction = 1;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public float distance { get; set; }
    }

    public static class Physics
    {
        static IEnumerable<Collider> Colliders()
        {
            foreach (GameObject go in Host.objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is Collider col && col.enabled) yield return col;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float best = float.MaxValue;
            foreach (Collider col in Colliders())
            {
                Vector3 toCentre = col.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float missSquared = Vector3.Dot(toCentre, toCentre) - along * along;
                if (missSquared > Collider.radius * Collider.radius) continue;
                // A ray that starts inside a sphere hits it at distance 0 here, while Unity's
                // Raycast does not detect colliders that contain the ray's origin.
                bool inside = Vector3.Dot(toCentre, toCentre) <= Collider.radius * Collider.radius;
                float distance = inside ? 0f : along - (float)Math.Sqrt(Collider.radius * Collider.radius - missSquared);
                if ((!inside && along < 0) || distance >= best) continue;
                best = distance;
                hitInfo = new RaycastHit { collider = col, distance = distance };
            }
            return hitInfo.collider != null;
        }

        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider col in Colliders())
            {
                Vector3 toCentre = col.transform.position - ray.origin;
                float along = Math.Max(0f, Math.Min(maxDistance, Vector3.Dot(toCentre, ray.direction)));
                if (Vector3.Distance(ray.origin + ray.direction * along, col.transform.position) <= radius + Collider.radius)
                    hits.Add(new RaycastHit { collider = col, distance = along });
            }
            return hits.ToArray();
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float half = Screen.height / 2f, tan = (float)Math.Tan(Math.PI / 6);
            var local = new Vector3((position.x - Screen.width / 2f) / half * tan, (position.y - half) / half * tan, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public float speed = 3.5f;
        public float stoppingDistance;
        bool stopped;

        public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }
        public void Stop() { stopped = true; }

        // Walks toward the destination and halts just inside the stopping distance.
        internal void Step(float deltaTime)
        {
            if (stopped || !enabled) return;
            Vector3 way = destination - transform.position;
            float left = way.magnitude - stoppingDistance;
            if (left <= 0) return;
            float step = speed * deltaTime;
            transform.position += way.normalized * (step >= left ? left + Math.Min(0.01f, stoppingDistance) : step);
        }
    }
}
