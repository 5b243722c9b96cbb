// Stand-in for the Unity engine, which cannot be had here: vectors, the GUI matrix, rectangles,
// colours and the maths and random helpers that the scripts use.
namespace UnityEngine
{
    /// <summary>
    /// Vectors, matrices, rectangles, colours, and maths and random helpers that the game scripts
    /// and the stub GUI compute with.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public static Vector3 down
        {
            get { return new Vector3(0, -1, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity
        {
            get { return new Quaternion { w = 1 }; }
        }
    }

    public struct Matrix4x4
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        public static Matrix4x4 identity
        {
            get { return TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1)); }
        }

        /// <summary>
        /// Scales, then rotates, then moves.
        /// </summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Matrix4x4 m = new Matrix4x4();
            m.m00 = (1 - 2 * (q.y * q.y + q.z * q.z)) * s.x;
            m.m01 = 2 * (q.x * q.y - q.w * q.z) * s.y;
            m.m02 = 2 * (q.x * q.z + q.w * q.y) * s.z;
            m.m10 = 2 * (q.x * q.y + q.w * q.z) * s.x;
            m.m11 = (1 - 2 * (q.x * q.x + q.z * q.z)) * s.y;
            m.m12 = 2 * (q.y * q.z - q.w * q.x) * s.z;
            m.m20 = 2 * (q.x * q.z - q.w * q.y) * s.x;
            m.m21 = 2 * (q.y * q.z + q.w * q.x) * s.y;
            m.m22 = (1 - 2 * (q.x * q.x + q.y * q.y)) * s.z;
            m.m03 = pos.x;
            m.m13 = pos.y;
            m.m23 = pos.z;
            m.m33 = 1;
            return m;
        }

        /// <summary>
        /// This is internal here, while Unity's own Matrix4x4.MultiplyPoint3x4 is public, so only
        /// code in this assembly, such as the stub GUI.Label, can call it.
        /// </summary>
        internal Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black
        {
            get { return new Color(0, 0, 0, 1); }
        }

        public static Color white
        {
            get { return new Color(1, 1, 1, 1); }
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(System.Math.PI / 180);

        public static float Sin(float f)
        {
            return (float)System.Math.Sin(f);
        }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>
        /// From min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
