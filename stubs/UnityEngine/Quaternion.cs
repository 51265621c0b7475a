// Stand-in for Unity's Quaternion, its arithmetic handed to System.Numerics.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity => From(Numerics.Quaternion.Identity);

        // Degrees, turned about z, then x, then y, as in Unity.
        public static Quaternion Euler(float x, float y, float z)
        {
            const float radians = MathF.PI / 180;
            return From(Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
        }

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            return From(Numerics.Quaternion.Lerp(a.ToNumerics(), b.ToNumerics(), Mathf.Clamp01(t)));
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return Vector3.From(Numerics.Vector3.Transform(point.ToNumerics(), rotation.ToNumerics()));
        }

        private Numerics.Quaternion ToNumerics() => new Numerics.Quaternion(x, y, z, w);

        private static Quaternion From(Numerics.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
    }
}
