using System;

namespace DRARAVAN.Diagnostics.Instrumentation
{
    /// <summary>
    /// Describes a machine for issue reports.
    /// </summary>
    public class MachineInfo
    {
        /// <summary>
        /// This machine.
        /// </summary>
        public static readonly MachineInfo LocalInfo = new MachineInfo();

        /// <summary>
        /// Operating system, processors and runtime of this machine.
        /// </summary>
        public override string ToString()
        {
            return string.Format("OS: {0}; 64-bit: {1}; processors: {2}; CLR: {3}",
                Environment.OSVersion, Environment.Is64BitOperatingSystem, Environment.ProcessorCount, Environment.Version);
        }
    }
}
