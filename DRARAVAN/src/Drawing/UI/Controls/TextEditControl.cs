using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DRARAVAN.Input;

namespace DRARAVAN.Drawing.UI.Controls
{
    /// <summary>
    /// A line of text that the player types while the control has the focus.
    /// </summary>
    public class TextEditControl
    {
        /// <summary>
        /// The keys of the punctuation typed, and what each types without and with Shift.
        /// </summary>
        private static readonly Keys[] _punctuationKeys = { Keys.Space, Keys.OemQuestion, Keys.OemPeriod, Keys.OemComma, Keys.OemMinus };
        private const string _punctuation = " /.,-";
        private const string _shiftedPunctuation = " ?><_";

        public string Text = "";
        public bool HasFocus;
        public Point LocalPosition;
        public Size Size;
        public SpriteFont Font;
        public Texture2D Frame;
        public Color TextColor;
        public Color FrameColor;

        /// <summary>
        /// Raised when Enter is pressed while the control has the focus.
        /// </summary>
        public event EventHandler EnterPressed;

        /// <summary>
        /// Type the keys newly pressed in this frame: letters (Shift for capitals), digits, space and
        /// punctuation; Backspace deletes the last character and Enter raises EnterPressed.
        /// </summary>
        internal void HandleInput(KeyboardInput keyboard)
        {
            if (!HasFocus)
                return;
            bool shift = keyboard.IsKeyDown(Keys.LeftShift) || keyboard.IsKeyDown(Keys.RightShift);
            for (Keys key = Keys.A; key <= Keys.Z; key++)
                if (keyboard.WasKeyPressed(key))
                    Text += shift ? (char)key : char.ToLowerInvariant((char)key);
            for (Keys key = Keys.D0; key <= Keys.D9; key++)
                if (keyboard.WasKeyPressed(key))
                    Text += (char)key;
            for (int i = 0; i < _punctuationKeys.Length; i++)
                if (keyboard.WasKeyPressed(_punctuationKeys[i]))
                    Text += shift ? _shiftedPunctuation[i] : _punctuation[i];
            if (keyboard.WasKeyPressed(Keys.Back) && Text.Length > 0)
                Text = Text.Substring(0, Text.Length - 1);
            if (keyboard.WasKeyPressed(Keys.Enter) && EnterPressed != null)
                EnterPressed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Draw the frame over the control's bounds, then the text.
        /// </summary>
        internal void Draw(SpriteBatch batch)
        {
            batch.Draw(Frame, new Rectangle(LocalPosition.X, LocalPosition.Y, Size.Width, Size.Height), FrameColor);
            batch.DrawString(Font, Text, new Vector2(LocalPosition.X, LocalPosition.Y), TextColor);
        }
    }
}
