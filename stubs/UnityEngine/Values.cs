// Stand-in for the Unity engine: vectors, colours, rectangles and the math and random helpers.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp(t, 0, 1);
            return a + (b - a) * t;
        }

        /// <summary>
        /// Coordinates print with up to three decimals and no trailing zeros, unlike Unity's fixed
        /// number of decimals.
        /// </summary>
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
    }

    // a rotation, held as its Euler angles
    public struct Quaternion
    {
        internal Vector3 euler;

        internal Quaternion(Vector3 euler) { this.euler = euler; }

        public static Quaternion Euler(float x, float y, float z) { return new Quaternion(new Vector3(x, y, z)); }
        public static Quaternion Euler(Vector3 euler) { return new Quaternion(euler); }

        // exact for a turn about one axis, as the scripts make: each angle goes the short way round
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            // Each angle is eased on its own, so for a turn about more than one axis the path
            // differs from Unity's Slerp, which follows the shortest arc between the two
            // rotations.
            return new Quaternion(new Vector3(Toward(a.euler.x, b.euler.x, t), Toward(a.euler.y, b.euler.y, t), Toward(a.euler.z, b.euler.z, t)));
        }

        static float Toward(float from, float to, float t)
        {
            float delta = Mathf.Wrap(to - from);
            return Mathf.Lerp(from, from + (delta > 180 ? delta - 360 : delta), t);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        internal bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height); }
    }

    public struct Ray { }

    public struct Resolution
    {
        public int width, height;
    }

    public enum KeyCode { Escape = 27 }

    public static class Mathf
    {
        public static float Abs(float f) { return System.Math.Abs(f); }
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }

        // an angle brought into 0..360
        internal static float Wrap(float angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int seed { set { generator = new System.Random(value); } }

        // the maximum is left out; min when both are equal
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

        // both ends can come
        public static float Range(float min, float max) { return min + (max - min) * generator.Next(0x1000001) / 0x1000000; }
    }
}
