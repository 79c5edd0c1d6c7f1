// Stand-in for the Unity engine: values (vectors, colours), time, input, screen and the application.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    /// <summary>No layout here: a rect keeps the size it is given.</summary>
    public struct Rect
    {
        public float height;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
        public static Vector3 Max(Vector3 a, Vector3 b) { return new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z)); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        /// <summary>Rotation of z degrees about z, then x about x, then y about y, as Unity orders them.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return eje(new Vector3(0, 1, 0), y) * eje(new Vector3(1, 0, 0), x) * eje(new Vector3(0, 0, 1), z);
        }
        public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }
        public static Quaternion AngleAxis(float angle, Vector3 axis) { return eje(axis.normalized, angle); }
        private static Quaternion eje(Vector3 a, float grados)
        {
            double r = grados * Math.PI / 360.0;
            float s = (float)Math.Sin(r);
            return new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(r));
        }
        public Vector3 eulerAngles
        {
            get
            {
                float sx = 2 * (w * x - y * z);
                float ex = Math.Abs(sx) >= 1 ? 90f * Math.Sign(sx) : (float)(Math.Asin(sx) * 180 / Math.PI);
                float ey = (float)(Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y)) * 180 / Math.PI);
                float ez = (float)(Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z)) * 180 / Math.PI);
                return new Vector3(normal(ex), normal(ey), normal(ez));
            }
        }
        /// <summary>
        /// Angles are rounded to three decimals before they wrap into 0 to 360, which Unity's
        /// eulerAngles does not do.
        /// </summary>
        private static float normal(float g) { g = (float)Math.Round(g, 3) % 360f; return g < 0 ? g + 360f : g; }
        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
        /// <summary>
        /// Prints the Euler angles with one decimal, while Unity's Quaternion.ToString prints the
        /// four components x, y, z and w.
        /// </summary>
        public override string ToString() { return eulerAngles.ToString(); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
        /// <summary>
        /// Compares each channel exactly; Unity's Color equality allows a tiny tolerance, as its
        /// Vector4 comparison does.
        /// </summary>
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && this == c; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
        public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
        /// <summary>
        /// An empty array throws InvalidOperationException from Enumerable.Max here; Unity's
        /// Mathf.Max returns 0 for it.
        /// </summary>
        public static int Max(params int[] values) { return System.Linq.Enumerable.Max(values); }
        public static float Clamp(float v, float min, float max) { return Math.Max(min, Math.Min(max, v)); }
        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
        public const float PI = (float)Math.PI;
    }

    public static class Random
    {
        private static System.Random generador = new System.Random();
        /// <summary>
        /// Seeds System.Random, so a given seed yields a different sequence from Unity's generator.
        /// </summary>
        public static void InitState(int seed) { generador = new System.Random(seed); }
        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : generador.Next(min, max); }
        /// <summary>
        /// The maximum is never returned here, while Unity's float Range includes it.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)generador.NextDouble() * (max - min); }
    }

    public static class Time
    {
        public static float deltaTime { get { return Motor.tiempoFrame; } }
    }

    public enum KeyCode { None, Return, Escape, Space, Tab, Backspace, M, A, D, S, W, E, Q, Mouse0, Mouse1 }

    public static class Input
    {
        private static readonly HashSet<KeyCode> abajo = new HashSet<KeyCode>(), arriba = new HashSet<KeyCode>(), nuevas = new HashSet<KeyCode>();
        /// <summary>The host presses a key: it is down during the next frame and up the frame after.</summary>
        public static void presionar(KeyCode k) { nuevas.Add(k); }
        internal static void pasarFrame()
        {
            arriba.Clear(); arriba.UnionWith(abajo);
            abajo.Clear(); abajo.UnionWith(nuevas);
            nuevas.Clear();
        }
        internal static void limpiar() { abajo.Clear(); arriba.Clear(); nuevas.Clear(); }
        public static bool GetKeyDown(KeyCode k) { return abajo.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return arriba.Contains(k); }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static bool fullScreen;
        /// <summary>
        /// Takes effect at once; Unity applies a new resolution only when the current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public enum CursorLockMode { None, Locked, Confined }
    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState = CursorLockMode.None;
    }

    public static class Debug
    {
        public static Action<string> salida = Console.WriteLine;
        public static void Log(object message) { salida(message?.ToString() ?? "Null"); }
        /// <summary>
        /// Warnings and errors go to the same output as Log with no level marked, unlike Unity's
        /// console.
        /// </summary>
        public static void LogWarning(object message) { salida(message?.ToString() ?? "Null"); }
        public static void LogError(object message) { salida(message?.ToString() ?? "Null"); }
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                // Comes from the PERSISTENT_DATA_PATH environment variable, or else a .juego
                // folder in the user's home, and is created on every read; Unity uses a
                // per-platform folder named for the company and product.
                string ruta = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(ruta))
                    ruta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".juego");
                Directory.CreateDirectory(ruta);
                return ruta;
            }
        }
        public static void Quit() { Motor.terminado = true; }
    }

    public class Sprite : Object { }
    public class Texture : Object { }
}

namespace UnityEngine
{
    /// <summary>No physics here: the host sends trigger enter and exit with SendMessage.</summary>
    public class Collider : Behaviour
    {
    }
}
