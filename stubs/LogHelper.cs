// Stand-in for the host program's logger (Common.Log), which can't be had.
using System.Diagnostics;

namespace Common.Log
{
    public class MsgInfo
    {
        public string Content { get; set; }
    }

    public static class LogHelper
    {
        /// <summary>
        /// Writes the message's content through System.Diagnostics.Trace.
        /// </summary>
        public static void WriteLog(MsgInfo msgInfo)
        {
            Trace.WriteLine(msgInfo.Content);
        }
    }
}
