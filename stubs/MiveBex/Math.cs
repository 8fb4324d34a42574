// Stand-in for the native engine's math types (MiveBex_Framework.Math). Vector3 does the work
// its callers ask for; the other types are declared by the engine interface only.
using System.Runtime.InteropServices;

namespace MiveBex_Framework.Math
{
    /// <summary>Three consecutive floats x, y, z.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public float Dot(Vector3* v)
        {
            return x * v->x + y * v->y + z * v->z;
        }

        /// <summary>this = a x b (a and b may be this).</summary>
        public void Cross(Vector3* a, Vector3* b)
        {
            float cx = a->y * b->z - a->z * b->y;
            float cy = a->z * b->x - a->x * b->z;
            float cz = a->x * b->y - a->y * b->x;
            x = cx; y = cy; z = cz;
        }

        /// <summary>this = v / |v|; a zero vector stays zero.</summary>
        public void Normalize(Vector3* v)
        {
            float len = (float)System.Math.Sqrt(v->x * v->x + v->y * v->y + v->z * v->z);
            float f = len > 0 ? 1 / len : 0;
            x = v->x * f; y = v->y * f; z = v->z * f;
        }
    }

    public struct Vector2 { }
    public struct Matrix4 { }
    public struct Quaternion { }
    public struct Plane3 { }
}
