using Microsoft.Xna.Framework.Input;

namespace DRARAVAN.Input
{
    /// <summary>
    /// The player's input devices, brought up to date once a frame.
    /// </summary>
    public class InputManager
    {
        /// <summary>
        /// The keyboard.
        /// </summary>
        public KeyboardInput Keyboard { get; } = new KeyboardInput();

        /// <summary>
        /// Start a new frame.
        /// </summary>
        /// <param name="keyboardState">The keys down in this frame.</param>
        public void Update(KeyboardState keyboardState)
        {
            Keyboard.Update(keyboardState);
        }
    }
}
