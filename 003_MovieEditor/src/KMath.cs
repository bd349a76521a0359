/*
 * Generic clamping, plus conversions between a System.Numerics quaternion and yaw, pitch and roll
 * angles in radians.
 */
using System;
using System.Numerics;


namespace MovieEditor
{
    public class KMath
    {
        /// <summary>
        /// Tests max before min, so Clamp(5, 0, 3) gives 3, and a reversed range returns max for
        /// high values.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max)
            where T : IComparable<T>
        {
            if (value.CompareTo(max) > 0)
                return max;
            else if (value.CompareTo(min) < 0)
                return min;
            return value;
        }

        public static void QuaternionToEuler(Quaternion quat, out float yaw, out float pitch, out float roll)
        {
            roll = (float)Math.Atan2(2 * (quat.W * quat.Z + quat.X * quat.Y), 1 - 2 * (quat.Z * quat.Z + quat.X * quat.X));
            // Rounding can push the sine slightly past ±1, where Asin would give NaN; clamping
            // keeps pitch finite.
            pitch = (float)Math.Asin(Clamp(2 * (quat.W * quat.X - quat.Y * quat.Z), -1, 1));
            yaw = (float)Math.Atan2(2 * (quat.W * quat.Y + quat.Z * quat.X), 1 - 2 * (quat.X * quat.X + quat.Y * quat.Y));
        }

        public static void EulerToQuaternion(float yaw, float pitch, float roll, out Quaternion quat)
        {
            // Half-angle terms; all-zero angles yield W = 1, X = Y = Z = 0, the identity rotation.
            float cr = (float)Math.Cos(roll * 0.5);
            float sr = (float)Math.Sin(roll * 0.5);
            float cp = (float)Math.Cos(pitch * 0.5);
            float sp = (float)Math.Sin(pitch * 0.5);
            float cy = (float)Math.Cos(yaw * 0.5);
            float sy = (float)Math.Sin(yaw * 0.5);

            quat.W = cr * cp * cy + sr * sp * sy;
            quat.X = cr * sp * cy + sr * cp * sy;
            quat.Y = cr * cp * sy - sr * sp * cy;
            quat.Z = sr * cp * cy - cr * sp * sy;
        }
    }
}
