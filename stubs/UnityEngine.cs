// Stand-in for UnityEngine's interop assemblies, generated from a game (no registry serves them):
// only the members that the project calls.
using System;

namespace UnityEngine
{
    public class GameObject : Il2CppSystem.Object
    {
        public GameObject(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    /// <summary>Blittable, as the wrappers copy it from native memory.</summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
