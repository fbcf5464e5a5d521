// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
namespace Microsoft.Xna.Framework.Graphics
{
    public class SpriteFont
    {
        internal readonly System.Drawing.Font Font;

        internal SpriteFont(System.Drawing.Font font)
        {
            Font = font;
        }

        public int LineSpacing
        {
            get { return Font.Height; }
        }
    }
}
