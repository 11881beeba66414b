using Microsoft.Xna.Framework;
using System;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// A box with a centre, half extents and an orientation, tested by separating axes
    /// </summary>
    public struct OrientedBox
    {
        public Vector3 Center;
        public Vector3 HalfExtent;
        public Quaternion Orientation;

        public static OrientedBox CreateFromBoundingBox(BoundingBox box)
        {
            OrientedBox result;
            result.Center = (box.Min + box.Max) * 0.5f;
            result.HalfExtent = (box.Max - box.Min) * 0.5f;
            result.Orientation = new Quaternion(0, 0, 0, 1);
            return result;
        }

        /// <summary>
        /// The rows of the rotation matrix are the box's local X, Y and Z axes in world space.
        /// </summary>
        private Vector3[] Axes()
        {
            Matrix r = Matrix.CreateFromQuaternion(Orientation);
            return new Vector3[] { Vector3.Normalize(new Vector3(r.M11, r.M12, r.M13)),
                Vector3.Normalize(new Vector3(r.M21, r.M22, r.M23)), Vector3.Normalize(new Vector3(r.M31, r.M32, r.M33)) };
        }

        private Vector3 ToLocal(Vector3 v, Vector3[] axes)
        {
            return new Vector3(Vector3.Dot(v, axes[0]), Vector3.Dot(v, axes[1]), Vector3.Dot(v, axes[2]));
        }

        /// <summary>
        /// Half the length of the box's shadow on axis: each half extent times how closely its
        /// local axis lines up with axis.
        /// </summary>
        private static float Radius(Vector3 half, Vector3[] axes, Vector3 axis)
        {
            return half.X * Math.Abs(Vector3.Dot(axes[0], axis)) + half.Y * Math.Abs(Vector3.Dot(axes[1], axis))
                 + half.Z * Math.Abs(Vector3.Dot(axes[2], axis));
        }

        public bool Intersects(ref OrientedBox other)
        {
            Vector3[] a = Axes(), b = other.Axes();
            Vector3 distance = other.Center - Center;
            // Separating-axis test over 15 axes: 3 from this box, 3 from the other, then 9 cross
            // products. For i = 10, (10-6)/3 = 1 and (10-6)%3 = 1, giving a[1] x b[1].
            for (int i = 0; i < 15; i++)
            {
                Vector3 axis = i < 3 ? a[i] : i < 6 ? b[i - 3] : Vector3.Cross(a[(i - 6) / 3], b[(i - 6) % 3]);
                // Parallel edges give a near-zero cross product, which has no direction to test.
                if (axis.Length() < 1e-6f) continue;
                // The axis is not normalized. Both sides scale by its length, so the comparison
                // still holds.
                if (Math.Abs(Vector3.Dot(distance, axis)) > Radius(HalfExtent, a, axis) + Radius(other.HalfExtent, b, axis))
                    return false;
            }
            return true;
        }

        public float? Intersects(ref Ray ray)
        {
            Vector3[] axes = Axes();
            // In box space the box is axis-aligned around the origin. Unit axes keep the
            // direction's length, so the returned distance is in world units.
            Ray local = new Ray(ToLocal(ray.Position - Center, axes), ToLocal(ray.Direction, axes));
            return local.Intersects(new BoundingBox(-HalfExtent, HalfExtent));
        }

        public bool Intersects(ref BoundingSphere sphere)
        {
            // Clamping the local centre into the box gives the nearest point. Touching counts as
            // intersecting.
            Vector3 local = ToLocal(sphere.Center - Center, Axes());
            Vector3 closest = new Vector3(Math.Max(-HalfExtent.X, Math.Min(local.X, HalfExtent.X)),
                Math.Max(-HalfExtent.Y, Math.Min(local.Y, HalfExtent.Y)), Math.Max(-HalfExtent.Z, Math.Min(local.Z, HalfExtent.Z)));
            return Vector3.Distance(closest, local) <= sphere.Radius;
        }

        public Vector3[] GetCorners()
        {
            Vector3[] axes = Axes();
            Vector3[] corners = new BoundingBox(-HalfExtent, HalfExtent).GetCorners();
            for (int i = 0; i < corners.Length; i++)
                corners[i] = Center + axes[0] * corners[i].X + axes[1] * corners[i].Y + axes[2] * corners[i].Z;
            return corners;
        }
    }
}
