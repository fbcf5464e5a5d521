using System;
using System.Security.Cryptography;
using System.Text;

namespace DRARAVAN.Diagnostics.Instrumentation
{
    /// <summary>
    /// Identifies a machine to the licence and issue services.
    /// </summary>
    public static class MachineID
    {
        /// <summary>
        /// ID of this machine, made from its name, so it stays the same from run to run.
        /// </summary>
        public static readonly Guid LocalID;

        static MachineID()
        {
            using (MD5 md5 = MD5.Create())
            {
                LocalID = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)));
            }
        }
    }
}
