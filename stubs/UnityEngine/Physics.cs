// Stand-in for Unity's physics and devices: colliders keep their shapes; Physics steps the
// rigidbodies on the fixed step (gravity, drag, forces), pushes a moving body out of what it
// overlaps, tells OnCollisionEnter/Exit, and answers a ray against the box colliders.
// Nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Step()
        {
            float deltaTime = Time.deltaTime;
            List<Collider> list = new List<Collider>();
            foreach (GameObject item in Engine.SceneObjects())
            {
                if (!item.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in item.components)
                {
                    if (component is Rigidbody { destroyed: false } rigidbody)
                    {
                        rigidbody.Integrate(deltaTime);
                    }
                    else if (component is Collider { enabled: not false, isTrigger: false, destroyed: false } collider)
                    {
                        list.Add(collider);
                    }
                }
            }
            HashSet<(Collider, Collider)> hashSet = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = i + 1; j < list.Count; j++)
                {
                    Collider collider2 = list[i];
                    Collider collider3 = list[j];
                    if (collider2.gameObject == collider3.gameObject)
                    {
                        continue;
                    }
                    Rigidbody attachedRigidbody = collider2.attachedRigidbody;
                    Rigidbody attachedRigidbody2 = collider3.attachedRigidbody;
                    if ((attachedRigidbody == null && attachedRigidbody2 == null) || (attachedRigidbody != null && attachedRigidbody == attachedRigidbody2))
                    {
                        continue;
                    }
                    Bounds bounds = collider2.bounds;
                    Bounds bounds2 = collider3.bounds;
                    if (bounds.Intersects(bounds2))
                    {
                        if (attachedRigidbody2 == null)
                        {
                            attachedRigidbody.PushOut(bounds, bounds2);
                        }
                        else if (attachedRigidbody == null)
                        {
                            attachedRigidbody2.PushOut(bounds2, bounds);
                        }
                        hashSet.Add((collider2, collider3));
                    }
                }
            }
            foreach (var item2 in hashSet)
            {
                if (!touching.Contains(item2))
                {
                    Tell(item2, "OnCollisionEnter");
                }
            }
            foreach (var item3 in touching)
            {
                if (!hashSet.Contains(item3))
                {
                    Tell(item3, "OnCollisionExit");
                }
            }
            touching.Clear();
            touching.UnionWith(hashSet);
        }

        private static void Tell((Collider, Collider) pair, string message)
        {
            var (collider, collider2) = pair;
            if (!collider.destroyed && !collider.gameObject.destroyed)
            {
                Engine.Send(collider.gameObject, message, new Collision(collider2));
            }
            if (!collider2.destroyed && !collider2.gameObject.destroyed)
            {
                Engine.Send(collider2.gameObject, message, new Collision(collider));
            }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Vector3 normalized = direction.normalized;
            bool flag = false;
            foreach (GameObject item in Engine.SceneObjects())
            {
                if (!item.activeInHierarchy || (layerMask & (1 << item.layer)) == 0)
                {
                    continue;
                }
                foreach (Component component in item.components)
                {
                    if (component is BoxCollider { enabled: not false, isTrigger: false } boxCollider && boxCollider.Cast(origin, normalized, out var distance) && distance <= maxDistance && (!flag || distance < hitInfo.distance))
                    {
                        flag = true;
                        hitInfo = new RaycastHit
                        {
                            distance = distance,
                            point = origin + normalized * distance,
                            collider = boxCollider
                        };
                    }
                }
            }
            return flag;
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
                Transform parent = base.transform;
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
                Vector3 position = base.transform.position;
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
                    Vector3 vector = base.transform.TransformPoint(p);
                    result.min = new Vector3(Math.Min(result.min.x, vector.x), Math.Min(result.min.y, vector.y), Math.Min(result.min.z, vector.z));
                    result.max = new Vector3(Math.Max(result.max.x, vector.x), Math.Max(result.max.y, vector.y), Math.Max(result.max.z, vector.z));
                }
                return result;
            }
        }

        internal bool Cast(Vector3 origin, Vector3 dir, out float distance)
        {
            distance = 0f;
            Vector3 vector = base.transform.InverseTransformPoint(origin) - center;
            Vector3 vector2 = base.transform.InverseTransformDirection(dir);
            Vector3 lossyScale = base.transform.lossyScale;
            vector2 = new Vector3(vector2.x / ((lossyScale.x == 0f) ? 1f : lossyScale.x), vector2.y / ((lossyScale.y == 0f) ? 1f : lossyScale.y), vector2.z / ((lossyScale.z == 0f) ? 1f : lossyScale.z));
            float num = float.MinValue;
            float num2 = float.MaxValue;
            float[] array = new float[3] { vector.x, vector.y, vector.z };
            float[] array2 = new float[3] { vector2.x, vector2.y, vector2.z };
            float[] array3 = new float[3]
            {
                size.x * 0.5f,
                size.y * 0.5f,
                size.z * 0.5f
            };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(array2[i]) < 1E-08f)
                {
                    if (array[i] < 0f - array3[i] || array[i] > array3[i])
                    {
                        return false;
                    }
                }
                else
                {
                    float val = (0f - array3[i] - array[i]) / array2[i];
                    float val2 = (array3[i] - array[i]) / array2[i];
                    num = Math.Max(num, Math.Min(val, val2));
                    num2 = Math.Min(num2, Math.Max(val, val2));
                }
            }
            if (num > num2 || num2 < 0f)
            {
                return false;
            }
            distance = Math.Max(num, 0f);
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
            base.transform.position += velocity * dt;
        }

        internal void PushOut(Bounds mine, Bounds fixedBox)
        {
            if (isKinematic)
            {
                return;
            }
            float[] array = new float[6]
            {
                fixedBox.max.x - mine.min.x,
                fixedBox.min.x - mine.max.x,
                fixedBox.max.y - mine.min.y,
                fixedBox.min.y - mine.max.y,
                fixedBox.max.z - mine.min.z,
                fixedBox.min.z - mine.max.z
            };
            int num = 0;
            for (int i = 1; i < 6; i++)
            {
                if (Math.Abs(array[i]) < Math.Abs(array[num]))
                {
                    num = i;
                }
            }
            Vector3 vector = ((num < 2) ? Vector3.right : ((num < 4) ? Vector3.up : Vector3.forward));
            base.transform.position += vector * array[num];
            float num2 = Vector3.Dot(velocity, vector) * (float)Math.Sign(array[num]);
            if (num2 < 0f)
            {
                velocity -= vector * Vector3.Dot(velocity, vector);
            }
        }
    }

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
