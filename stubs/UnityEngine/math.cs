// Stand-in for the Unity engine, not Unity's code: the vector math that the
// game's scripts call, computed for real.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float f_x, float f_y) { x = f_x; y = f_y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float f_x, float f_y, float f_z) { x = f_x; y = f_y; z = f_z; }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : new Vector3();

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static float Angle(Vector3 f_from, Vector3 f_to)
        {
            float d = f_from.magnitude * f_to.magnitude;
            return d < 1e-10f ? 0 : (float)(Math.Acos(Math.Clamp(Dot(f_from, f_to) / d, -1, 1)) * 180 / Math.PI);
        }

        public static Vector3 MoveTowards(Vector3 f_current, Vector3 f_target, float f_max)
        {
            Vector3 d = f_target - f_current;
            float m = d.magnitude;
            // When current equals target and the step is negative, m is zero and the result is
            // NaN. Unity returns the target whenever the distance is zero.
            return m <= f_max ? f_target : f_current + d / m * f_max;
        }

        public static Vector3 RotateTowards(Vector3 f_current, Vector3 f_target, float f_max_radians, float f_max_magnitude)
        {
            float radians = Angle(f_current, f_target) * (float)Math.PI / 180;
            float m = f_current.magnitude + Math.Clamp(f_target.magnitude - f_current.magnitude, -f_max_magnitude, f_max_magnitude);
            Vector3 axis = Cross(f_current, f_target);
            if (axis.magnitude < 1e-6f)
                axis = up;
            return Quaternion.AngleAxis(Math.Min(radians, f_max_radians) * 180 / (float)Math.PI, axis) * f_current.normalized * m;
        }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float f_x, float f_y, float f_z, float f_w) { x = f_x; y = f_y; z = f_z; w = f_w; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float f_r, float f_g, float f_b, float f_a) { r = f_r; g = f_g; b = f_b; a = f_a; }
        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float f_x, float f_y, float f_z, float f_w) { x = f_x; y = f_y; z = f_z; w = f_w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion AngleAxis(float f_angle, Vector3 f_axis)
        {
            Vector3 a = f_axis.normalized;
            double h = f_angle * Math.PI / 360;
            float s = (float)Math.Sin(h);
            return new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(h));
        }

        // Unity's order: z, then x, then y
        public static Quaternion Euler(float f_x, float f_y, float f_z) => AngleAxis(f_y, Vector3.up) * AngleAxis(f_x, Vector3.right) * AngleAxis(f_z, Vector3.forward);

        // turns forward (0, 0, 1) to look along f_forward, keeping up above
        public static Quaternion LookRotation(Vector3 f_forward)
        {
            Vector3 f = f_forward.normalized;
            // A zero vector gives identity silently, where Unity also logs a message.
            if (f.magnitude == 0)
                return identity;
            double d = 180 / Math.PI;
            return Euler((float)(-Math.Asin(Math.Clamp(f.y, -1, 1)) * d), (float)(Math.Atan2(f.x, f.z) * d), 0);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public static class Random
    {
        static readonly System.Random _random = new System.Random();
        public static int Range(int f_min, int f_max) => _random.Next(f_min, f_max);//max excluded
        /// <summary>
        /// Max is excluded here, since NextDouble stays below 1. Unity's float Range can return the
        /// max.
        /// </summary>
        public static float Range(float f_min, float f_max) => f_min + (float)_random.NextDouble() * (f_max - f_min);
    }
}
