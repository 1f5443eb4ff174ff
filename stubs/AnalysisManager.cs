// Replacement for the maker's analytics client, which sends error reports to the maker's server:
// neither can be had, so this one appends each report to analysis.log in the program's folder.
using System;
using System.IO;

namespace NetPower.Analysis
{
    public static class AnalysisManager
    {
        private static readonly object reportLock = new object();
        private static bool isVip;

        /// <summary>
        /// Keeps the user's paid status to put in the next reports.
        /// </summary>
        public static void NotifyVipChanged(bool vip)
        {
            lock (reportLock)
            {
                isVip = vip;
            }
        }

        /// <summary>
        /// Appends one report of the error to analysis.log; the three strings are not used here.
        /// </summary>
        public static void ReportFormalException(Exception ex, string arg1, string arg2, string arg3)
        {
            lock (reportLock)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "analysis.log");
                File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss} vip={1}{2}{3}{2}{2}",
                    DateTime.Now, isVip, Environment.NewLine, ex));
            }
        }
    }
}
