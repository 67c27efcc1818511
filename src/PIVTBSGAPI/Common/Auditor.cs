using System;
using System.Configuration;
using System.IO;

namespace Common
{
    public enum eEventClass
    {
        Information,
        Warning,
        Error,
        Exception,
        systeem
    }

    /// <summary>
    /// Writes the audit trail: one line per event to the file that the "AuditLog" app setting
    /// names (relative to the application folder).
    /// </summary>
    public static class Auditor
    {
        private static readonly object slot = new object();

        public static void Handle(string source, string message, eEventClass eventClass, params string[] details)
        {
            string pad = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["AuditLog"]);
            string regel = $"{DateTime.Now:yyyy-MM-ddTHH:mm:ss.fff}\t{eventClass}\t{source}\t{message.Replace("\r\n", " ")}\t{string.Join("\t", details)}";
            lock (slot)
            {
                File.AppendAllText(pad, regel + Environment.NewLine);
            }
        }
    }
}
