/*
 * Appends timestamped lines tagged with their type to one text file per day under the configured
 * LogPath folder, creating the folder first. The lock keeps writers in this process from
 * interleaving.
 */
using System;
using System.Configuration;
using System.IO;

namespace LanvoVo
{
    public static class Logs
    {
        private static readonly object _lock = new object();

        public static void Log(string message, string type)
        {
            string logPath = ConfigurationManager.AppSettings["LogPath"];
            Directory.CreateDirectory(logPath);
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + type + "] " + message + Environment.NewLine;
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(logPath, "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"), line);
            }
        }
    }
}
