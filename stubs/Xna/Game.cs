// Stand-in for the XNA Framework 4.0 (a renderer and an input device, not rebuilt). XNA 4.0 isn't
// served for .NET Framework or Mono, and MonoGame, which is served, builds only for .NET 6 and later
// and can't run beside the library's Windows Forms and WCF under Mono. So this draws with
// System.Drawing into a Windows Forms window and reads the keys from it: only the members that the
// project calls, with XNA's names, namespaces and signatures.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public class Game
    {
        public GraphicsDevice GraphicsDevice { get; } = new GraphicsDevice();
        public ContentManager Content { get; } = new ContentManager();

        protected virtual void Update(GameTime gameTime)
        {
        }

        protected virtual void Draw(GameTime gameTime)
        {
        }

        /// <summary>
        /// Opens an 800 by 480 window and calls Update and Draw about sixty times a second until
        /// the window closes.
        /// </summary>
        public void Run()
        {
            Form window = new Form { Text = GetType().Name, ClientSize = new Size(800, 480), BackgroundImageLayout = ImageLayout.None };
            Bitmap frame = new Bitmap(800, 480);
            window.KeyDown += (sender, e) => Keyboard.Down.Add(ToKey(e.KeyCode));
            window.KeyUp += (sender, e) => Keyboard.Released.Add(ToKey(e.KeyCode));
            GameTime gameTime = new GameTime();
            using (Timer timer = new Timer { Interval = 16 })
            {
                timer.Tick += (sender, e) =>
                {
                    Update(gameTime);
                    using (GraphicsDevice.Graphics = System.Drawing.Graphics.FromImage(frame))
                    {
                        Draw(gameTime);
                    }
                    window.BackgroundImage = frame;
                    window.Invalidate();
                };
                timer.Start();
                Application.Run(window);
            }
        }

        private static Input.Keys ToKey(System.Windows.Forms.Keys key)
        {
            return key == System.Windows.Forms.Keys.ShiftKey ? Input.Keys.LeftShift : (Input.Keys)key;
        }
    }
}
