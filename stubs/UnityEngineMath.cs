// Stand-in for Unity's math types (UnityEngine: Vector3, Vector2, Quaternion, Color, Mathf,
// Random), as much as the game's scripts call. Not Unity's code.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Exact per-component equality. Unity's == treats vectors closer than about 1e-5 as equal, so
    /// results that differ only by float rounding compare unequal here.
    /// </summary>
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

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float f)
        {
            return new Vector3(a.x * f, a.y * f, a.z * f);
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Steps toward the target; returns the target itself once it is within the step.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 falta = target - current;
            float distancia = falta.magnitude;
            if (distancia <= maxDistanceDelta)
            {
                return target;
            }
            return current + falta * (maxDistanceDelta / distancia);
        }

        /// <summary>
        /// Closes most of the gap toward the target over about smoothTime.
        /// </summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            if (Time.deltaTime <= 0)
            {
                return current;
            }
            // An exponential approach in which currentVelocity is only written, never read.
            // Unity's SmoothDamp is a critically damped spring that reads that velocity on each
            // call and also takes a maximum speed.
            float parte = 1 - (float)Math.Exp(-4 * Time.deltaTime / Math.Max(smoothTime, 0.0001f));
            Vector3 nova = current + (target - current) * parte;
            currentVelocity = (nova - current) * (1 / Time.deltaTime);
            return nova;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
        }
    }

    /// <summary>
    /// Rotations are carried, never applied.
    /// </summary>
    public struct Quaternion
    {
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black { get { return new Color(0, 0, 0); } }

        public override string ToString()
        {
            // Prints r, g and b only, with trailing zeros trimmed. Unity's Color.ToString gives
            // RGBA, with alpha and a fixed count of decimals.
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", r, g, b);
        }
    }

    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }

        public static float Pow(float f, float p)
        {
            return (float)Math.Pow(f, p);
        }
    }

    public static class Random
    {
        static System.Random gerador = new System.Random();

        public static void InitState(int seed)
        {
            gerador = new System.Random(seed);
        }

        /// <summary>
        /// max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return gerador.Next(min, max);
        }

        /// <summary>
        /// max included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * gerador.Next(16777217) / 16777216f;
        }
    }
}
