// A stand-in for the Unity engine: its vector and rotation math, in degrees, done with
// System.Numerics.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal System.Numerics.Vector3 numerics => new System.Numerics.Vector3(x, y, z);

        internal static Vector3 From(System.Numerics.Vector3 vector)
        {
            return new Vector3(vector.X, vector.Y, vector.Z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).numerics.Length();
        }

        // Degrees between two directions; 0 when one of them is zero.
        public static float Angle(Vector3 from, Vector3 to)
        {
            double lengths = (double)from.numerics.Length() * to.numerics.Length();
            if (lengths == 0)
            {
                return 0f;
            }
            double cosine = Math.Clamp(System.Numerics.Vector3.Dot(from.numerics, to.numerics) / lengths, -1, 1);
            return (float)(Math.Acos(cosine) / Quaternion.radiansPerDegree);
        }
    }

    public struct Quaternion
    {
        internal const float radiansPerDegree = MathF.PI / 180f;
        readonly System.Numerics.Quaternion value;

        Quaternion(System.Numerics.Quaternion value)
        {
            this.value = value;
        }

        public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

        // Turned about z, then x, then y, as the engine does.
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radiansPerDegree, x * radiansPerDegree, z * radiansPerDegree));
        }

        // The angles that Euler takes back to this rotation, each from 0 to 360.
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 forward = this * new Vector3(0f, 0f, 1f);
                Vector3 right = this * new Vector3(1f, 0f, 0f);
                Vector3 up = this * new Vector3(0f, 1f, 0f);
                return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.y, -1f, 1f))), Degrees(MathF.Atan2(forward.x, forward.z)), Degrees(MathF.Atan2(right.y, up.y)));
            }
        }

        static float Degrees(float radians)
        {
            return (radians / radiansPerDegree % 360f + 360f) % 360f;
        }

        // Turns at most maxDegreesDelta degrees from one rotation toward the other, along the
        // shortest arc.
        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
        {
            double dot = Math.Min(1, Math.Abs((double)System.Numerics.Quaternion.Dot(from.value, to.value)));
            float angle = (float)(2 * Math.Acos(dot) / radiansPerDegree);
            if (angle == 0f)
            {
                return to;
            }
            return new Quaternion(System.Numerics.Quaternion.Slerp(from.value, to.value, MathF.Min(1f, maxDegreesDelta / angle)));
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return Vector3.From(System.Numerics.Vector3.Transform(point.numerics, rotation.value));
        }
    }
}
