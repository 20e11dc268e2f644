// A plain stand-in for the game engine's immediate-mode GUI: only the members that the scripts call.
// Nothing is rendered; each OnGUI pass records what it drew, in screen pixels, and a tap that the host
// gave is taken by the first button that holds it.
using System.Collections.Generic;

namespace UnityEngine
{
    public record Drawn(string kind, Rect rect, string name);

    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static readonly List<Drawn> drawn = new List<Drawn>();

        static Rect Draw(string kind, Rect position, string name)
        {
            var r = new Rect(position.x * matrix.scale.x + matrix.position.x, position.y * matrix.scale.y + matrix.position.y,
                position.width * matrix.scale.x, position.height * matrix.scale.y);
            drawn.Add(new Drawn(kind, r, name));
            return r;
        }

        public static void DrawTexture(Rect position, Texture image) => Draw("Texture", position, image?.name);

        public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text);

        public static void Box(Rect position, string text) => Draw("Box", position, text);

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            var r = Draw("Button", position, style?.name + text);
            if (Engine.tap is not var (x, y) || x < r.x || y < r.y || x >= r.x + r.width || y >= r.y + r.height)
                return false;
            Engine.tap = null; // the event is used
            return true;
        }
    }

    public class GUIStyle
    {
        public string name;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString() => $"{x:0.#},{y:0.#} {width:0.#}x{height:0.#}";
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero => new Vector3();

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    // Keeps a translation and a scale; the scripts rotate by Quaternion.identity only.
    public struct Matrix4x4
    {
        internal Vector3 position, scale;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };
    }
}
