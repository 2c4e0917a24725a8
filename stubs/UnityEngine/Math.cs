// Stands in for the Unity engine, which can't be had here: its vectors, rotations, rectangles,
// Mathf and Random, with the members that the game's scripts call.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        // A critically damped spring toward target that reaches it in about smoothTime seconds.
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            // Unlike Unity's SmoothDamp, this form has no maxSpeed limit and no check that keeps
            // the result from passing the target in one step.
            float dt = Time.deltaTime, omega = 2 / MathF.Max(0.0001f, smoothTime), k = omega * dt;
            float decay = 1 / (1 + k + 0.48f * k * k + 0.235f * k * k * k);
            Vector3 change = current - target, temp = (currentVelocity + change * omega) * dt;
            currentVelocity = (currentVelocity - temp * omega) * decay;
            return target + (change + temp) * decay;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cross(u, v) * 2;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        static Quaternion Axis(Vector3 axis, float degrees)
        {
            float half = degrees * Deg2Rad / 2, s = MathF.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
        }

        // Turns about z, then x, then y, all in degrees.
        public static Quaternion Euler(float x, float y, float z) =>
            Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);

        public Vector3 eulerAngles
        {
            get
            {
                float ax = MathF.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
                float ay = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float az = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
            }
        }

        static float Degrees(float radians) => (radians * Rad2Deg % 360 + 360) % 360;

        public static Quaternion LookRotation(Vector3 forward) => Euler(
            MathF.Atan2(-forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z)) * Rad2Deg,
            MathF.Atan2(forward.x, forward.z) * Rad2Deg, 0);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
        /// <summary>
        /// Prints whole numbers as (x,y WxH), unlike Unity's Rect, which names each field and shows
        /// two decimals.
        /// </summary>
        public override string ToString() => $"({x:0},{y:0} {width:0}x{height:0})";
    }

    public static class Mathf
    {
        public static float Sin(float f) => MathF.Sin(f);
        public static float Floor(float f) => MathF.Floor(f);
        public static float Ceil(float f) => MathF.Ceiling(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        // The upper bound is left out, as the engine's integer form does.
        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// Never returns max, unlike Unity's float Range, which can return it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }
}
