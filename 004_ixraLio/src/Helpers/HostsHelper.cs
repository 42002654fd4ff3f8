using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ixraLio.Helpers
{
    public static class HostsHelper
    {
        /// <summary>
        /// Replaces any earlier entry for hostName with one "ip&lt;TAB&gt;hostName" line. Writing
        /// this file needs administrator rights.
        /// </summary>
        public static void EnsureHostsEntry(string hostName, string ip)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System),
                "drivers\\etc\\hosts");

            List<string> lines = File.ReadAllLines(path, Encoding.UTF8).ToList();
            // Removes every line that contains hostName anywhere, case-insensitively, including
            // comment lines and longer names that contain it.
            lines.RemoveAll(l => l.IndexOf(hostName, StringComparison.OrdinalIgnoreCase) >= 0);
            lines.Add(ip + "\t" + hostName);

            // The whole file is rewritten as UTF-8.
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }
    }
}
