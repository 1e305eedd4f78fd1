// Stand-in for the game engine's value types (UnityEngine): Vector3, Quaternion, Color and Random.
using System;

namespace UnityEngine
{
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public override string ToString() => "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")";
    }

    /// <summary>
    /// A rotation kept as its Euler angles in degrees, applied in the engine's order: z, then x,
    /// then y.
    /// </summary>
    public struct Quaternion
    {
        /// <summary>
        /// Unlike Unity's Quaternion, which stores the components x, y, z and w, this stub stores
        /// only the Euler angles it was made from.
        /// </summary>
        Vector3 angles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { angles = new Vector3(x, y, z) };
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            double z = rotation.angles.z * Math.PI / 180, x = rotation.angles.x * Math.PI / 180, y = rotation.angles.y * Math.PI / 180;
            point = new Vector3((float)(point.x * Math.Cos(z) - point.y * Math.Sin(z)), (float)(point.x * Math.Sin(z) + point.y * Math.Cos(z)), point.z);
            point = new Vector3(point.x, (float)(point.y * Math.Cos(x) - point.z * Math.Sin(x)), (float)(point.y * Math.Sin(x) + point.z * Math.Cos(x)));
            return new Vector3((float)(point.x * Math.Cos(y) + point.z * Math.Sin(y)), point.y, (float)(point.z * Math.Cos(y) - point.x * Math.Sin(y)));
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
    }

    public static class Random
    {
        /// <summary>
        /// Unlike Unity's Random, whose sequence Random.InitState can fix, this draws from an
        /// unseeded System.Random, so results cannot be repeated by seed.
        /// </summary>
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
