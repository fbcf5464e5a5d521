using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DRARAVAN.Input;

namespace DRARAVAN.Drawing.UI.Controls
{
    /// <summary>
    /// A screen of controls on a ScreenStack.
    /// </summary>
    public class UIControlScreen
    {
        /// <summary>
        /// The stack this screen was pushed on.
        /// </summary>
        internal ScreenStack Stack;

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="isPopup">Whether the screens below stay drawn under this one.</param>
        public UIControlScreen(bool isPopup)
        {
            IsPopup = isPopup;
        }

        /// <summary>
        /// Whether the screens below stay drawn under this one.
        /// </summary>
        public bool IsPopup { get; private set; }

        /// <summary>
        /// The controls, which get the input and are drawn in this order.
        /// </summary>
        public List<TextEditControl> Controls { get; } = new List<TextEditControl>();

        /// <summary>
        /// Called when the screen is pushed.
        /// </summary>
        public virtual void OnPushed()
        {
        }

        /// <summary>
        /// Called when the screen comes on top.
        /// </summary>
        public virtual void OnActivated()
        {
        }

        /// <summary>
        /// Hand the input of a frame to the controls.
        /// </summary>
        /// <returns>Whether the input was handled.</returns>
        protected internal virtual bool OnPlayerInput(InputManager inputManager, GameController controller, KeyboardInput chatController, GameTime gameTime)
        {
            foreach (TextEditControl control in Controls)
                control.HandleInput(chatController);
            return true;
        }

        /// <summary>
        /// Draw the controls.
        /// </summary>
        protected internal virtual void OnDraw(GraphicsDevice device, SpriteBatch batch, GameTime gameTime)
        {
            batch.Begin();
            foreach (TextEditControl control in Controls)
                control.Draw(batch);
            batch.End();
        }

        /// <summary>
        /// Close this screen.
        /// </summary>
        public void PopMe()
        {
            Stack.Pop(this);
        }
    }
}
