// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Xna.Framework.Input
{
    public static class Keyboard
    {
        /// <summary>
        /// The keys held down in the game's window.
        /// </summary>
        internal static readonly HashSet<Keys> Down = new HashSet<Keys>();

        /// <summary>
        /// The keys let go since the last GetState: they count as down once more, so a key tapped
        /// between two frames is still seen.
        /// </summary>
        internal static readonly HashSet<Keys> Released = new HashSet<Keys>();

        public static KeyboardState GetState()
        {
            KeyboardState state = new KeyboardState(Down.ToArray());
            Down.ExceptWith(Released);
            Released.Clear();
            return state;
        }
    }
}
