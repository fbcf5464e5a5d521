using System;

namespace DRARAVAN.Diagnostics.Instrumentation
{
    /// <summary>
    /// Thrown when this machine's hardware can't run the program.
    /// </summary>
    public class HardwareUnsupportedException : Exception
    {
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="message">What the hardware lacks.</param>
        public HardwareUnsupportedException(string message) : base(message)
        {
        }

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="message">What the hardware lacks.</param>
        /// <param name="innerException">The failure that showed it.</param>
        public HardwareUnsupportedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
