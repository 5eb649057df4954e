// Stand-in for the Unity engine: the value types and maths that the game's scripts use.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        /// <summary>
        /// This prints up to three decimals and drops trailing zeros, unlike Unity, which prints a
        /// fixed number of decimals.
        /// </summary>
        public override string ToString() => $"({Mathf.Text(x)}, {Mathf.Text(y)}, {Mathf.Text(z)})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };

        // Rotates v: v + 2w(q x v) + 2q x (q x v), with q the vector part.
        public static Vector3 operator *(Quaternion r, Vector3 v)
        {
            var q = new Vector3(r.x, r.y, r.z);
            var t = Cross(q, v) * 2;
            return v + t * r.w + Cross(q, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
        public override string ToString() => $"({Mathf.Text(x)}, {Mathf.Text(y)}, {Mathf.Text(width)}, {Mathf.Text(height)})";
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        internal static string Text(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);
    }
}
