// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
namespace Microsoft.Xna.Framework.Graphics
{
    public class GraphicsDevice
    {
        /// <summary>
        /// What this frame is drawn on.
        /// </summary>
        internal System.Drawing.Graphics Graphics;

        public void Clear(Color color)
        {
            Graphics.Clear(color.ToDrawing());
        }
    }
}
