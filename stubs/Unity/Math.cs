// Stand-in of the Unity engine (vectors, rotations, Mathf and Random), not Unity's code: only
// what the scripts call.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Quaternion
    {
        readonly float x, y, z, w;

        Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        /// <summary>As in Unity: about z first, then x, then y, in degrees.</summary>
        internal static Quaternion Euler(Vector3 e)
        {
            return about(0, 1, 0, e.y) * about(1, 0, 0, e.x) * about(0, 0, 1, e.z);
        }

        static Quaternion about(float ax, float ay, float az, float degrees)
        {
            float s = (float)Math.Sin(degrees * Math.PI / 360);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI * 2f / 360f;

        /// <summary>Halves go to the even number, as in Unity.</summary>
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static float Ceil(float f)
        {
            return (float)Math.Ceiling(f);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        public static float Atan2(float y, float x)
        {
            return (float)Math.Atan2(y, x);
        }
    }

    public static class Random
    {
        static System.Random numbers = new System.Random();
        static int start;

        /// <summary>Setting the seed makes the numbers that follow repeatable.</summary>
        public static int seed
        {
            get { return start; }
            set { start = value; numbers = new System.Random(value); }
        }

        /// <summary>From min up to max, leaving max out.</summary>
        public static int Range(int min, int max)
        {
            return min < max ? numbers.Next(min, max) : min;
        }

        /// <summary>From min to max, both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (numbers.Next(0x1000001) / (float)0x1000000);
        }
    }
}
