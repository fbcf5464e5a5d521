using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DRARAVAN.Input;

namespace DRARAVAN.Drawing.UI.Controls
{
    /// <summary>
    /// The open screens: the top one gets the player's input, and they draw from the bottom up.
    /// </summary>
    public class ScreenStack
    {
        private readonly List<UIControlScreen> _screens = new List<UIControlScreen>();

        /// <summary>
        /// How many screens are open.
        /// </summary>
        public int Count
        {
            get { return _screens.Count; }
        }

        /// <summary>
        /// Open a screen over the others.
        /// </summary>
        public void Push(UIControlScreen screen)
        {
            screen.Stack = this;
            _screens.Add(screen);
            screen.OnPushed();
            screen.OnActivated();
        }

        /// <summary>
        /// Close a screen; the screen then on top is activated.
        /// </summary>
        internal void Pop(UIControlScreen screen)
        {
            if (_screens.Remove(screen) && _screens.Count > 0)
                _screens[_screens.Count - 1].OnActivated();
        }

        /// <summary>
        /// Hand this frame's input to the top screen.
        /// </summary>
        public void Update(InputManager inputManager, GameController controller, GameTime gameTime)
        {
            if (_screens.Count > 0)
                _screens[_screens.Count - 1].OnPlayerInput(inputManager, controller, inputManager.Keyboard, gameTime);
        }

        /// <summary>
        /// Draw the screens from the bottom up, from the top one that is not a popup.
        /// </summary>
        public void Draw(GraphicsDevice device, SpriteBatch batch, GameTime gameTime)
        {
            for (int i = System.Math.Max(_screens.FindLastIndex(screen => !screen.IsPopup), 0); i < _screens.Count; i++)
                _screens[i].OnDraw(device, batch, gameTime);
        }
    }
}
