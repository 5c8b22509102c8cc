// Stand-in for Curvy's CurvySpline (FluffyUnderware.Curvy): a polyline through its control points, positions relative to the spline's own position.
using System.Collections.Generic;
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    public class CurvySpline : MonoBehaviour
    {
        public List<Transform> ControlPoints = new List<Transform>();

        int Segment(float tf, out float f)
        {
            int segments = ControlPoints.Count - 1;
            float s = System.Math.Clamp(tf, 0f, 1f) * segments;
            int i = System.Math.Min((int)s, segments - 1);
            f = s - i;
            return i;
        }

        Vector3 Local(int i)
        {
            // Only the spline's position is subtracted, so its rotation and scale are ignored,
            // unlike Curvy's spline-local space.
            return ControlPoints[i].position - transform.position;
        }

        Vector3 Interpolate(float tf)
        {
            if (ControlPoints.Count == 0) return Vector3.zero;
            if (ControlPoints.Count == 1) return Local(0);
            float f;
            int i = Segment(tf, out f);
            // This is always a straight line between neighbouring points; Curvy's splines curve
            // through their points unless set to linear.
            return Local(i) + (Local(i + 1) - Local(i)) * f;
        }

        public Vector3 GetTangent(float tf)
        {
            if (ControlPoints.Count < 2) return Vector3.forward;
            float f;
            int i = Segment(tf, out f);
            return Normalize(Local(i + 1) - Local(i), Vector3.forward);
        }

        public Vector3 GetExtrusionPointFast(float tf, float radius, float angle)
        {
            Vector3 tangent = GetTangent(tf);
            Vector3 up = Normalize(Vector3.up - tangent * Dot(Vector3.up, tangent), Vector3.forward);
            Vector3 side = new Vector3(tangent.y * up.z - tangent.z * up.y, tangent.z * up.x - tangent.x * up.z, tangent.x * up.y - tangent.y * up.x);
            float rad = angle * (float)System.Math.PI / 180f;
            return Interpolate(tf) + (up * (float)System.Math.Cos(rad) + side * (float)System.Math.Sin(rad)) * radius;
        }

        static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        static Vector3 Normalize(Vector3 v, Vector3 fallback)
        {
            float length = (float)System.Math.Sqrt(Dot(v, v));
            return length < 1e-6f ? fallback : v * (1f / length);
        }
    }
}
