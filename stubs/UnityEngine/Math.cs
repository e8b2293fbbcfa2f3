// Stand-in for the Unity engine (not the engine itself): Vector2, Vector3, Quaternion, Color,
// Bounds, Mathf and Random with Unity's meaning.
using System;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y) {
      this.x = x;
      this.y = y;
    }

    public static Vector2 zero { get { return new Vector2(0f, 0f); } }
    public static Vector2 up { get { return new Vector2(0f, 1f); } }

    public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z) {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
    public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

    /// <summary>
    /// The stub keeps magnitude internal; Unity's Vector3.magnitude is public.
    /// </summary>
    internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

    public static float Distance(Vector3 a, Vector3 b) {
      return (a - b).magnitude;
    }

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
      Vector3 d = target - current;
      float m = d.magnitude;
      if (m <= maxDistanceDelta || m == 0f) return target;
      Vector3 u = d / m;
      return current + new Vector3(u.x * maxDistanceDelta, u.y * maxDistanceDelta, u.z * maxDistanceDelta);
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
  }

  /// <summary>
  /// The stub makes Quaternion internal, so only the stub assembly can use it; Unity's Quaternion
  /// is public.
  /// </summary>
  internal struct Quaternion
  {
    public float x;
    public float y;
    public float z;
    public float w;

    public Quaternion(float x, float y, float z, float w) {
      this.x = x;
      this.y = y;
      this.z = z;
      this.w = w;
    }

    public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

    // Unity's order: about z, then x, then y.
    public static Quaternion Euler(float x, float y, float z) {
      Quaternion qx = Axis(1f, 0f, 0f, x), qy = Axis(0f, 1f, 0f, y), qz = Axis(0f, 0f, 1f, z);
      return qy * qx * qz;
    }

    public static Quaternion Euler(Vector3 euler) {
      return Euler(euler.x, euler.y, euler.z);
    }

    static Quaternion Axis(float ax, float ay, float az, float degrees) {
      double h = degrees * Math.PI / 360.0;
      float s = (float)Math.Sin(h);
      return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
    }

    // Angles in [0, 360), as Unity gives them.
    public Vector3 eulerAngles {
      get {
        double sx = 2.0 * (w * x - y * z);
        if (sx > 1.0) sx = 1.0;
        if (sx < -1.0) sx = -1.0;
        double ax, ay, az;
        if (Math.Abs(sx) > 0.999999) {
          ax = Math.Asin(sx);
          ay = Math.Atan2(-2.0 * (x * z - w * y), 1.0 - 2.0 * (y * y + z * z));
          az = 0.0;
        } else {
          ax = Math.Asin(sx);
          ay = Math.Atan2(2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
          az = Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
        }
        return new Vector3(Deg(ax), Deg(ay), Deg(az));
      }
    }

    static float Deg(double rad) {
      double d = rad * 180.0 / Math.PI;
      d %= 360.0;
      if (d < 0) d += 360.0;
      float f = (float)d;
      return f >= 360f ? 0f : f;
    }

    public static Quaternion Inverse(Quaternion q) {
      float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
      if (n == 0f) return identity;
      return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) {
      return new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
        a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static Vector3 operator *(Quaternion q, Vector3 v) {
      float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
      float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
      float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
      float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
      return new Vector3(
        (1f - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
        (xy + wz) * v.x + (1f - (xx + zz)) * v.y + (yz - wx) * v.z,
        (xz - wy) * v.x + (yz + wx) * v.y + (1f - (xx + yy)) * v.z);
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b, float a) {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }

    public Color(float r, float g, float b) : this(r, g, b, 1f) {
    }

    public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
  }

  public struct Bounds
  {
    Vector3 center;
    Vector3 extents;

    /// <summary>
    /// This constructor is internal and takes half-sizes (extents), and center and extents stay
    /// private. Unity's Bounds has a public constructor that takes the center and the full size,
    /// and it exposes center, extents and size publicly.
    /// </summary>
    internal Bounds(Vector3 center, Vector3 extents) {
      this.center = center;
      this.extents = extents;
    }

    public Vector3 min { get { return center - extents; } }
    public Vector3 max { get { return center + extents; } }
  }

  public static class Mathf
  {
    public const float Infinity = float.PositiveInfinity;

    public static float Abs(float f) { return Math.Abs(f); }
    public static int Abs(int v) { return Math.Abs(v); }
    public static float Sin(float f) { return (float)Math.Sin(f); }
    public static float Ceil(float f) { return (float)Math.Ceiling(f); }
    public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
    // Halves go to the even number, as in Unity.
    public static int RoundToInt(float f) { return (int)Math.Round(f); }
    public static int Max(int a, int b) { return a > b ? a : b; }
    public static int Min(int a, int b) { return a < b ? a : b; }

    public static float Clamp(float value, float min, float max) {
      if (value < min) return min;
      if (value > max) return max;
      return value;
    }

    public static int Clamp(int value, int min, int max) {
      if (value < min) return min;
      if (value > max) return max;
      return value;
    }

    public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }

    public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
  }

  /// <summary>One System.Random behind Unity's Random; InitState reseeds it.</summary>
  public static class Random
  {
    /// <summary>
    /// This wraps a System.Random, so a seed passed to InitState gives a different sequence from
    /// the one Unity's generator gives for the same seed.
    /// </summary>
    static System.Random rng = new System.Random();

    public static void InitState(int seed) {
      rng = new System.Random(seed);
    }

    // The max is excluded; equal bounds give min; with max below min the result is in (max, min].
    public static int Range(int min, int max) {
      if (max == min) return min;
      if (max > min) return rng.Next(min, max);
      return rng.Next(max + 1, min + 1);
    }

    // Both ends included.
    public static float Range(float min, float max) {
      double t = rng.Next(0, 16777217) / 16777216.0;
      return (float)(min + (max - min) * t);
    }
  }
}
