// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
using System.Drawing;
using System.Drawing.Imaging;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Draws at once on the device's frame, so Begin and End have nothing to do.
    /// </summary>
    public class SpriteBatch
    {
        private readonly GraphicsDevice _device;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            _device = graphicsDevice;
        }

        public void Begin()
        {
        }

        public void End()
        {
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            using (SolidBrush brush = new SolidBrush(color.ToDrawing()))
            {
                _device.Graphics.DrawString(text, spriteFont.Font, brush, position.X, position.Y);
            }
        }

        /// <summary>
        /// Draws the texture over the rectangle, each of its channels scaled by the color's.
        /// </summary>
        public void Draw(Texture2D texture, Microsoft.Xna.Framework.Rectangle destinationRectangle, Color color)
        {
            ColorMatrix tint = new ColorMatrix { Matrix00 = color.R / 255f, Matrix11 = color.G / 255f, Matrix22 = color.B / 255f, Matrix33 = color.A / 255f };
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(tint);
                _device.Graphics.DrawImage(texture.Bitmap,
                    new System.Drawing.Rectangle(destinationRectangle.X, destinationRectangle.Y, destinationRectangle.Width, destinationRectangle.Height),
                    0, 0, texture.Bitmap.Width, texture.Bitmap.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }
}
