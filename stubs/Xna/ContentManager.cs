// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
using System.Drawing;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    /// The game's art isn't here: a texture loads as a blank white placeholder, and a font as a plain
    /// system font.
    /// </summary>
    public class ContentManager
    {
        public T Load<T>(string assetName)
        {
            if (typeof(T) == typeof(SpriteFont))
                return (T)(object)new SpriteFont(new Font(FontFamily.GenericSansSerif, 12f));
            Bitmap blank = new Bitmap(1, 1);
            blank.SetPixel(0, 0, System.Drawing.Color.White);
            return (T)(object)new Texture2D(blank);
        }
    }
}
