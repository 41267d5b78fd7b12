using System;
using System.IO;
using System.Text;

namespace ObrelioEmuLauncher
{
    // A log of what the launcher did, so a failure that never appeared on screen still leaves
    // something to read. Written to the settings folder.
    static class Log
    {
        static readonly object Gate = new object();
        static string path;

        public static string PathName { get { return path; } }

        /// <summary>
        /// Any failure here leaves path null, which turns every Write into nothing rather than
        /// stopping the launcher.
        /// </summary>
        public static void Start()
        {
            try
            {
                Directory.CreateDirectory(Core.SettingsFolder);
                path = Path.Combine(Core.SettingsFolder, "launcher.log");
                // Kept a bounded size.
                var previous = new FileInfo(path);
                // The log is deleted whole once it passes 512 KB (524288 bytes), so it is never
                // trimmed, only started fresh.
                if (previous.Exists && previous.Length > 512 * 1024) previous.Delete();
                Write("---- " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " +
                      System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + " " +
                      string.Join(" ", System.Linq.Enumerable.Skip(Environment.GetCommandLineArgs(), 1)));
            }
            catch
            {
                path = null;
            }
        }

        public static void Write(string line)
        {
            // One lock covers the null check and the append, so lines from the GPU probe thread
            // don't interleave with others.
            lock (Gate)
            {
                if (path == null) return;
                // Failures while writing are ignored so that logging can never break a launch.
                try { File.AppendAllText(path, line + "\r\n", Encoding.UTF8); } catch { }
            }
        }
    }
}
