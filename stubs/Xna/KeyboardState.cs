// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
using System;

namespace Microsoft.Xna.Framework.Input
{
    public struct KeyboardState
    {
        private readonly Keys[] _pressedKeys;

        public KeyboardState(params Keys[] keys)
        {
            _pressedKeys = keys;
        }

        public bool IsKeyDown(Keys key)
        {
            return _pressedKeys != null && Array.IndexOf(_pressedKeys, key) >= 0;
        }
    }
}
