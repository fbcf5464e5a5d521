using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DRARAVAN.Diagnostics.Instrumentation;
using DRARAVAN.Deployment.ClientServices;

namespace DRARAVAN.Diagnostics.IssueReporting
{
    /// <summary>
    /// Issue reporter that uses the client services web service as a backend.
    /// </summary>
    public class OnlineIssueReporter : IssueReporter
    {
        /// <summary>
        /// Username used for reporting.
        /// </summary>
        private string _username;
        /// <summary>
        /// Password for the reporting.
        /// </summary>
        private string _password;
        /// <summary>
        /// GUID of the product servericed by this reporter.
        /// </summary>
        private Guid _productID;
        /// <summary>
        /// Start time of the program
        /// </summary>
        private DateTime _startTime;
        /// <summary>
        /// Version of the game/program we are serving for.
        /// </summary>
        private Version _version;

        /// <summary>
        /// Created when the reporter is constructed, so the binding and endpoint already exist when
        /// a crash has to be reported.
        /// </summary>
        private DRARAVANClientServicesClient clientServices = Distribution.WebServiceClient.CreateWebServiceInstance();

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="username">Username to use for reporting issues.</param>
        /// <param name="password">Password to use for reporting issues.</param>
        /// <param name="productID">GUID of the product we are reporting for.</param>
        /// <param name="startTime">Start time of the program.</param>
        /// <param name="version">Version of the program we are reporting for.</param>
        public OnlineIssueReporter(string username,string password,Guid productID,DateTime startTime,Version version)
        {
            _username=username;
            _password=password;
            _productID=productID;
            _startTime=startTime;
            _version=version;
        }

        /// <summary>
        /// Thread that will handle bug report.
        /// </summary>
        /// <param name="o">Exception to report.</param>
        private void ReportBugThread(object o)
        {
            Exception ex=(Exception)o;
                string errtext="";
                
                errtext=ex.GetType().Name+" "+ex.Message;
                // Fallback text: the type name, then each inner exception's stack trace after a
                // blank line. It is sent only when the step below does not replace it.
                string stack=ex.GetType().Name;
                for(Exception iex=ex.InnerException;iex!=null;iex=iex.InnerException)
                {
                    stack+="\n\n";
                    stack+=iex.StackTrace;
                }

                string machineString=MachineInfo.LocalInfo.ToString();

                // The outer trace replaces the fallback unless it is null or the exception is an
                // OutOfMemoryException. In those cases the inner traces are sent instead.
                if(ex.StackTrace!=null&&!(ex is OutOfMemoryException))
                    stack=ex.StackTrace;
                // _startTime must be UTC to match UtcNow. A start at 10:00:00Z and a crash at
                // 10:02:30Z gives 150 seconds.
                TimeSpan delapsed=DateTime.UtcNow-_startTime;
                try
                {
                    clientServices.ReportCrash(_username,_password,_productID,MachineID.LocalID.ToByteArray(),machineString,errtext,stack,(float)delapsed.TotalSeconds,_version.ToString());
                }
                catch
                {

                }
                // Runs after the web service call has returned or failed.
                base.ReportCrash(ex);
        }


        /// <summary>
        /// Report an exception using the web service, immediately returning the thread call is made on.
        /// </summary>
        /// <param name="e">Exception to report.</param>
        public override void ReportCrash(Exception e)
        {
            // The empty catch keeps a failure on this thread, such as in showing the message box,
            // from escaping the crash handler.
            try
            {
                // Up stack so deeper out of memory functions will still work.
                Thread t=new Thread(new ParameterizedThreadStart(ReportBugThread),1024*256);
                t.CurrentUICulture=new CultureInfo("en-US");
                t.Start(e);
                // Blocks until the report thread ends, so the player's message appears only after
                // sending. A HardwareUnsupportedException gets no message here.
                t.Join();

                // Out of memory kind of message!

                if(e is OutOfMemoryException)
                    MessageBox.Show("The game ran out of memory, close some other programs and try again","Out of Memory",MessageBoxButtons.OK);
                else if(! ( e is HardwareUnsupportedException))
                    MessageBox.Show("Sorry but something went wrong. We are looking into the problem","Oops",MessageBoxButtons.OK);
                
            }
            catch
            {

            }
        }
    }
}
