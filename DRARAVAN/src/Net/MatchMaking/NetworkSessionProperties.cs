using System;

namespace DRARAVAN.Net.MatchMaking
{
    /// <summary>
    /// Eight game-defined values of a session, such as its map or mode; a null slot is unset.
    /// </summary>
    public class NetworkSessionProperties
    {
        /// <summary>
        /// The eight slots.
        /// </summary>
        private int?[] _values = new int?[8];

        /// <summary>
        /// Copy the slots into an array.
        /// </summary>
        /// <param name="array">Array to copy into.</param>
        /// <param name="index">Where in the array the first slot goes.</param>
        public void CopyTo(int?[] array, int index)
        {
            _values.CopyTo(array, index);
        }

        /// <summary>
        /// Copy the slots into other properties.
        /// </summary>
        /// <param name="other">Properties to copy into.</param>
        public void CopyTo(NetworkSessionProperties other)
        {
            _values.CopyTo(other._values, 0);
        }

        /// <summary>
        /// Set the slots from an array: slot i from values[i], and the slots past its end to null.
        /// </summary>
        /// <param name="values">Values to set.</param>
        public void Set(int?[] values)
        {
            Array.Clear(_values, 0, _values.Length);
            Array.Copy(values, _values, Math.Min(values.Length, _values.Length));
        }
    }
}
