// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
namespace Microsoft.Xna.Framework.Graphics
{
    public class Texture2D
    {
        internal readonly System.Drawing.Bitmap Bitmap;

        internal Texture2D(System.Drawing.Bitmap bitmap)
        {
            Bitmap = bitmap;
        }
    }
}
