// Stand-in for Unity's Vector3, its arithmetic handed to System.Numerics.
using System.Globalization;
using Numerics = System.Numerics;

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

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 up => new Vector3(0, 1, 0);

        public float magnitude => ToNumerics().Length();

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return From(Numerics.Vector3.Lerp(a.ToNumerics(), b.ToNumerics(), Mathf.Clamp01(t)));
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.ToNumerics() + b.ToNumerics());

        public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.ToNumerics() - b.ToNumerics());

        public static Vector3 operator *(Vector3 a, float d) => From(a.ToNumerics() * d);

        public static Vector3 operator /(Vector3 a, float d) => From(a.ToNumerics() / d);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }

        internal Numerics.Vector3 ToNumerics() => new Numerics.Vector3(x, y, z);

        internal static Vector3 From(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    }
}
