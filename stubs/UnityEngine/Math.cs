// A stand-in of the Unity engine (not Unity): vectors, rotations and ray casts against collider boxes. Rotations
// use System.Numerics; Euler angles turn Z, then X, then Y, as Unity's do.
using System;
using System.Linq;
using N = System.Numerics;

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

        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(float x, float y, float z)
        {
            const float rad = MathF.PI / 180;
            return From(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.ToNumerics() * b.ToNumerics());

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.ToNumerics());
            return new Vector3(r.X, r.Y, r.Z);
        }

        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";

        N.Quaternion ToNumerics() => new N.Quaternion(x, y, z, w);

        static Quaternion From(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction * (1 / direction.magnitude);
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest collider box the ray crosses within maxDistance; a box that holds the ray's start is not hit.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            // Each box stays aligned with the world axes, since the transform's rotation is not
            // used, unlike Unity, where a box collider turns with its object. There is also no
            // layer mask to filter by.
            foreach (Collider c in Engine.objects.Where(o => o.active).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
            {
                Vector3 scale = c.transform.localScale, p = c.transform.position;
                float[] lo = { p.x - c.size.x * scale.x / 2, p.y - c.size.y * scale.y / 2, p.z - c.size.z * scale.z / 2 };
                float[] hi = { p.x + c.size.x * scale.x / 2, p.y + c.size.y * scale.y / 2, p.z + c.size.z * scale.z / 2 };
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float near = 0, far = float.MaxValue;
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    inside &= o[i] >= lo[i] && o[i] <= hi[i];
                    float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (!inside && near <= far && near <= nearest)
                {
                    nearest = near;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
