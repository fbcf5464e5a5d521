using Microsoft.Xna.Framework.Input;

namespace DRARAVAN.Input
{
    /// <summary>
    /// The keyboard over two frames, this one and the one before.
    /// </summary>
    public class KeyboardInput
    {
        private KeyboardState _previous;
        private KeyboardState _current;

        internal void Update(KeyboardState state)
        {
            _previous = _current;
            _current = state;
        }

        /// <summary>
        /// Whether the key is down in this frame.
        /// </summary>
        public bool IsKeyDown(Keys key)
        {
            return _current.IsKeyDown(key);
        }

        /// <summary>
        /// Whether the key is down in this frame and was not in the one before.
        /// </summary>
        public bool WasKeyPressed(Keys key)
        {
            return _current.IsKeyDown(key) && !_previous.IsKeyDown(key);
        }
    }
}
