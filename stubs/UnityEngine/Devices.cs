// Stand-in for Unity's physics and devices: colliders keep their shapes; Physics steps the
// rigidbodies on the fixed step. Nothing is drawn or played.
namespace UnityEngine
{
    public static class Physics
    {
        internal static void Step() { }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }
}
