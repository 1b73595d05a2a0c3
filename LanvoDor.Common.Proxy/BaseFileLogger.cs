using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Security.AccessControl;

namespace LanvoDor.Common.Proxy
{
    /// <summary>
    /// Writes a daily text log under the application's base directory. The file is picked or
    /// created once, in the constructor, so an instance keeps writing to the same day's file even
    /// after midnight.
    /// </summary>
    public class BaseFileLogger : IFileLogger
    {

        private const string DefaultLogFolder = "Log";
        private string filePath;
        private static readonly object padlock = new object();

        public BaseFileLogger()
        {
            InitializeFile();
        }

        /// <summary>
        /// Opens and closes the file on every call, one writer at a time. The value is written as
        /// given, with no line break added.
        /// </summary>
        public void WriteLineToFile(string value)
        {
            lock (padlock)
            {
                using (StreamWriter w = File.AppendText(filePath))
                {
                    w.Write(value);
                }
            }
        }

        private void InitializeFile()
        {
            // GetDirectoryName on a path ending in "bin" and a separator returns the path without
            // the trailing separator, so a base of "C:\app\" gives the log folder "C:\app\bin\Log"
            // and a base of "/app/" gives "/app/bin/Log".
            var binFolder = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "bin" + Path.DirectorySeparatorChar);
            var logDirectory = Path.Combine(System.IO.Path.GetDirectoryName(binFolder), DefaultLogFolder);
            if (!Directory.Exists(logDirectory))
            {
                Directory.CreateDirectory(logDirectory);
            }

            // Any file in the folder whose full path contains today's date (dd-MM-yyyy) is reused,
            // whatever the rest of its name.
            var filesList = Directory.GetFiles(logDirectory).ToList();
            string logFile = filesList.FirstOrDefault(p => p.Contains(DateTime.Now.ToString("dd-MM-yyyy")));

            // The header with user, host and OS is written only when the day's file is first
            // created.
            if (string.IsNullOrEmpty(logFile))
            {
                var headerData = new StringBuilder();
                headerData.AppendLine("--------- Bitacora local -----------------");
                headerData.AppendLine("Usuario: " + Environment.UserName);
                headerData.AppendLine("Hostname: " + System.Net.Dns.GetHostName());
                headerData.AppendLine("OS utilizado: " + Environment.OSVersion);
                headerData.AppendLine("----------------------------------------------------");
                string ruta = Path.Combine(logDirectory, "LogLanvoDor" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt");
                StreamWriter sw = new StreamWriter(ruta);
                sw.Write(headerData);
                sw.Close();
                this.filePath = ruta;
            }
            else
            {
                this.filePath = logFile;
            }
        }
    }
}
