using System;

namespace DRARAVAN.Diagnostics.IssueReporting
{
    /// <summary>
    /// Reports the issues of a program: this base keeps them on this machine.
    /// </summary>
    public class IssueReporter
    {
        /// <summary>
        /// Write a crash to the standard error output.
        /// </summary>
        /// <param name="e">Exception to report.</param>
        public virtual void ReportCrash(Exception e)
        {
            Console.Error.WriteLine("Crash: " + e);
        }
    }
}
