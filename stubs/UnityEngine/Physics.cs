// Stand-in for Unity's physics: colliders keep their shapes; Physics steps the
// rigidbodies on the fixed step (gravity, drag, forces), pushes a moving body out of what it
// overlaps, tells OnCollisionEnter/Exit, and answers a ray against the box colliders.
// Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each Step integrates every live Rigidbody, pairs the enabled non-trigger colliders of active
    /// objects by their world boxes, and pushes a body out of a collider that has no body; it then
    /// compares this step's touching pairs with the previous step's set to send the enter and exit
    /// messages. Raycast walks the same scene objects for the nearest box hit.
    /// </summary>
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Step()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in go.components)
                {
                    if (component is Rigidbody { destroyed: false } rigidbody)
                    {
                        rigidbody.Integrate(Time.deltaTime);
                    }
                    else if (component is Collider { enabled: true, isTrigger: false, destroyed: false } collider)
                    {
                        colliders.Add(collider);
                    }
                }
            }
            HashSet<(Collider, Collider)> touchingNow = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider first = colliders[i];
                    Collider second = colliders[j];
                    if (first.gameObject == second.gameObject)
                    {
                        continue;
                    }
                    Rigidbody firstBody = first.attachedRigidbody;
                    Rigidbody secondBody = second.attachedRigidbody;
                    if ((firstBody == null && secondBody == null) || (firstBody != null && firstBody == secondBody))
                    {
                        continue;
                    }
                    Bounds firstBounds = first.bounds;
                    Bounds secondBounds = second.bounds;
                    if (firstBounds.Intersects(secondBounds))
                    {
                        // Only a body meeting a collider that has no body is moved. Two colliders
                        // with separate bodies stay overlapped and are only reported, unlike
                        // Unity, which separates two dynamic bodies.
                        if (secondBody == null)
                        {
                            firstBody.PushOut(firstBounds, secondBounds);
                        }
                        else if (firstBody == null)
                        {
                            secondBody.PushOut(secondBounds, firstBounds);
                        }
                        touchingNow.Add((first, second));
                    }
                }
            }
            // Pairs that stay in contact get no message here, unlike Unity, which also sends
            // OnCollisionStay on every physics step while they touch.
            foreach (var pair in touchingNow)
            {
                if (!touching.Contains(pair))
                {
                    Tell(pair, "OnCollisionEnter");
                }
            }
            foreach (var pair in touching)
            {
                if (!touchingNow.Contains(pair))
                {
                    Tell(pair, "OnCollisionExit");
                }
            }
            touching.Clear();
            touching.UnionWith(touchingNow);
        }

        private static void Tell((Collider, Collider) pair, string message)
        {
            var (first, second) = pair;
            if (!first.destroyed && !first.gameObject.destroyed)
            {
                Engine.Send(first.gameObject, message, new Collision(second));
            }
            if (!second.destroyed && !second.gameObject.destroyed)
            {
                Engine.Send(second.gameObject, message, new Collision(first));
            }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Vector3 normalized = direction.normalized;
            bool hit = false;
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                {
                    continue;
                }
                foreach (Component component in go.components)
                {
                    // Only BoxCollider takes part in the ray test, unlike Unity, which casts
                    // against every collider type. A ray starting inside a box hits it at distance
                    // 0 here, while Unity does not detect a collider that contains the ray's
                    // origin.
                    if (component is BoxCollider { enabled: true, isTrigger: false } boxCollider && boxCollider.Cast(origin, normalized, out var distance) && distance <= maxDistance && (!hit || distance < hitInfo.distance))
                    {
                        hit = true;
                        hitInfo = new RaycastHit
                        {
                            distance = distance,
                            point = origin + normalized * distance,
                            collider = boxCollider
                        };
                    }
                }
            }
            return hit;
        }
    }

    public class Collision
    {
        private readonly Collider other;

        public Collider collider => other;

        public GameObject gameObject => other.gameObject;

        internal Collision(Collider other)
        {
            this.other = other;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        public bool isTrigger;

        public Rigidbody attachedRigidbody
        {
            get
            {
                Transform parent = transform;
                while (parent != null)
                {
                    foreach (Component component in parent.gameObject.components)
                    {
                        if (component is Rigidbody { destroyed: false } rigidbody)
                        {
                            return rigidbody;
                        }
                    }
                    parent = parent.parent;
                }
                return null;
            }
        }

        public virtual Bounds bounds
        {
            get
            {
                Vector3 position = transform.position;
                return new Bounds
                {
                    min = position,
                    max = position
                };
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;

        public Vector3 size = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Bounds result = new Bounds
                {
                    min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue),
                    max = new Vector3(float.MinValue, float.MinValue, float.MinValue)
                };
                for (int i = 0; i < 8; i++)
                {
                    Vector3 p = center + new Vector3((((i & 1) == 0) ? (-0.5f) : 0.5f) * size.x, (((i & 2) == 0) ? (-0.5f) : 0.5f) * size.y, (((i & 4) == 0) ? (-0.5f) : 0.5f) * size.z);
                    Vector3 corner = transform.TransformPoint(p);
                    result.min = new Vector3(Math.Min(result.min.x, corner.x), Math.Min(result.min.y, corner.y), Math.Min(result.min.z, corner.z));
                    result.max = new Vector3(Math.Max(result.max.x, corner.x), Math.Max(result.max.y, corner.y), Math.Max(result.max.z, corner.z));
                }
                return result;
            }
        }

        internal bool Cast(Vector3 origin, Vector3 dir, out float distance)
        {
            distance = 0f;
            Vector3 localOrigin = transform.InverseTransformPoint(origin) - center;
            Vector3 localDir = transform.InverseTransformDirection(dir);
            Vector3 lossyScale = transform.lossyScale;
            localDir = new Vector3(localDir.x / ((lossyScale.x == 0f) ? 1f : lossyScale.x), localDir.y / ((lossyScale.y == 0f) ? 1f : lossyScale.y), localDir.z / ((lossyScale.z == 0f) ? 1f : lossyScale.z));
            float enter = float.MinValue;
            float exit = float.MaxValue;
            float[] start = new float[3] { localOrigin.x, localOrigin.y, localOrigin.z };
            float[] step = new float[3] { localDir.x, localDir.y, localDir.z };
            float[] half = new float[3]
            {
                size.x * 0.5f,
                size.y * 0.5f,
                size.z * 0.5f
            };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(step[i]) < 1E-08f)
                {
                    if (start[i] < -half[i] || start[i] > half[i])
                    {
                        return false;
                    }
                }
                else
                {
                    float toLow = (-half[i] - start[i]) / step[i];
                    float toHigh = (half[i] - start[i]) / step[i];
                    enter = Math.Max(enter, Math.Min(toLow, toHigh));
                    exit = Math.Min(exit, Math.Max(toLow, toHigh));
                }
            }
            if (enter > exit || exit < 0f)
            {
                return false;
            }
            distance = Math.Max(enter, 0f);
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;

        public float drag;

        public float angularDrag = 0.05f;

        public Vector3 velocity;

        public bool useGravity = true;

        public bool isKinematic;

        private Vector3 force;

        public void AddForce(Vector3 f)
        {
            AddForce(f, ForceMode.Force);
        }

        public void AddForce(Vector3 f, ForceMode mode)
        {
            switch (mode)
            {
            case ForceMode.Force:
                force += f / mass;
                break;
            case ForceMode.Acceleration:
                force += f;
                break;
            case ForceMode.Impulse:
                velocity += f / mass;
                break;
            default:
                velocity += f;
                break;
            }
        }

        internal void Integrate(float dt)
        {
            if (isKinematic || dt <= 0f)
            {
                force = Vector3.zero;
                return;
            }
            velocity += (force + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
            force = Vector3.zero;
            velocity *= Math.Max(0f, 1f - drag * dt);
            transform.position += velocity * dt;
        }

        internal void PushOut(Bounds mine, Bounds fixedBox)
        {
            if (isKinematic)
            {
                return;
            }
            float[] moves = new float[6]
            {
                fixedBox.max.x - mine.min.x,
                fixedBox.min.x - mine.max.x,
                fixedBox.max.y - mine.min.y,
                fixedBox.min.y - mine.max.y,
                fixedBox.max.z - mine.min.z,
                fixedBox.min.z - mine.max.z
            };
            int shortest = 0;
            for (int i = 1; i < 6; i++)
            {
                if (Math.Abs(moves[i]) < Math.Abs(moves[shortest]))
                {
                    shortest = i;
                }
            }
            Vector3 axis = (shortest < 2) ? Vector3.right : ((shortest < 4) ? Vector3.up : Vector3.forward);
            transform.position += axis * moves[shortest];
            float alongPush = Vector3.Dot(velocity, axis) * Math.Sign(moves[shortest]);
            if (alongPush < 0f)
            {
                velocity -= axis * Vector3.Dot(velocity, axis);
            }
        }
    }

    /// <summary>
    /// Unity's ForceMode also has VelocityChange, which this enum lacks. AddForce's default branch,
    /// which adds f straight to velocity, is reached only by a cast value.
    /// </summary>
    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse
    }

    public struct RaycastHit
    {
        public float distance;

        public Vector3 point;

        public Collider collider;
    }

    public struct Bounds
    {
        public Vector3 min;

        public Vector3 max;

        public Vector3 center => (min + max) * 0.5f;

        public bool Intersects(Bounds o)
        {
            return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
        }
    }
}
