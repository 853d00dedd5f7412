// Plain stand-in for the Unity engine: vectors, rotations, rects and Mathf, as src/ calls them.
// The rotation math is System.Numerics'; Euler angles are degrees in Unity's order z, x, y.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Quaternion
    {
        N.Quaternion q;

        public Quaternion(float x, float y, float z, float w)
        {
            q = new N.Quaternion(x, y, z, w);
        }

        Quaternion(N.Quaternion q)
        {
            this.q = q;
        }

        public Vector3 eulerAngles
        {
            get
            {
                N.Vector3 f = N.Vector3.Transform(N.Vector3.UnitZ, q);
                N.Vector3 u = N.Vector3.Transform(N.Vector3.UnitY, q);
                N.Vector3 r = N.Vector3.Transform(N.Vector3.UnitX, q);
                float x = MathF.Asin(Math.Clamp(-f.Y, -1f, 1f));
                if (MathF.Abs(f.Y) > 0.9999f)
                    return Degrees(x, MathF.Atan2(-r.Z, r.X), 0);
                return Degrees(x, MathF.Atan2(f.X, f.Z), MathF.Atan2(r.Y, u.Y));
            }
            set { this = Euler(value); }
        }

        internal static Quaternion Euler(Vector3 degrees)
        {
            float k = MathF.PI / 180;
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(degrees.y * k, degrees.x * k, degrees.z * k));
        }

        // This rotation followed by a turn about its own axes.
        internal Quaternion Then(Quaternion local)
        {
            return new Quaternion(N.Quaternion.Normalize(q * local.q));
        }

        internal Vector3 Rotate(Vector3 v)
        {
            N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q);
            return new Vector3(r.X, r.Y, r.Z);
        }

        /// <summary>
        /// Takes only a forward vector and never adds roll. Unity also has an overload with an up
        /// vector, which this stub lacks.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            float flat = MathF.Sqrt(forward.x * forward.x + forward.z * forward.z);
            Vector3 angles = Degrees(MathF.Atan2(-forward.y, flat), MathF.Atan2(forward.x, forward.z), 0);
            return Euler(angles);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)));
        }

        static Vector3 Degrees(float x, float y, float z)
        {
            return new Vector3(Degrees(x), Degrees(y), Degrees(z));
        }

        static float Degrees(float radians)
        {
            return (radians * 180 / MathF.PI + 360) % 360;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public static float Atan2(float y, float x) { return MathF.Atan2(y, x); }
        public static float Cos(float f) { return MathF.Cos(f); }
        public static float Sin(float f) { return MathF.Sin(f); }
        public static float Sqrt(float f) { return MathF.Sqrt(f); }
    }
}
