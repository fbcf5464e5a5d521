// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
namespace Microsoft.Xna.Framework
{
    public struct Color
    {
        public static readonly Color White = new Color(1f, 1f, 1f, 1f);
        public static readonly Color Black = new Color(0f, 0f, 0f, 1f);

        public byte R;
        public byte G;
        public byte B;
        public byte A;

        public Color(float r, float g, float b, float alpha)
        {
            R = (byte)(r * 255);
            G = (byte)(g * 255);
            B = (byte)(b * 255);
            A = (byte)(alpha * 255);
        }

        internal System.Drawing.Color ToDrawing()
        {
            return System.Drawing.Color.FromArgb(A, R, G, B);
        }
    }
}
