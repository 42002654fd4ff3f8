/*
 * Makes the Windows hosts file map a host name to one IP. It strips that name from every existing
 * entry, appends a new "ip<TAB>name" line and rewrites the whole file as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ixraLio.Helpers
{
    public static class HostsHelper
    {
        public static void EnsureHostsEntry(string hostName, string ip)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System),
                "drivers\\etc\\hosts");

            List<string> lines = File.ReadAllLines(path, Encoding.UTF8).ToList();
            // Removes hostName where it appears as a whole host name on an entry line, keeping
            // other aliases on that line; lines left with no names are dropped.
            lines = lines.Select(l => RemoveHostName(l, hostName)).Where(l => l != null).ToList();
            // Appended even when the same mapping already existed, because the removal above
            // leaves only this one entry.
            lines.Add(ip + "\t" + hostName);

            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        private static string RemoveHostName(string line, string hostName)
        {
            int hash = line.IndexOf('#');
            string data = hash >= 0 ? line.Substring(0, hash) : line;
            string[] parts = data.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // Lines with fewer than two fields, including whole-comment lines, are kept as they
            // are.
            if (parts.Length < 2 || !parts.Skip(1).Any(p => string.Equals(p, hostName, StringComparison.OrdinalIgnoreCase)))
                return line;
            List<string> names = parts.Skip(1).Where(p => !string.Equals(p, hostName, StringComparison.OrdinalIgnoreCase)).ToList();
            if (names.Count == 0)
                return null;
            string rebuilt = parts[0] + "\t" + string.Join(" ", names);
            return hash >= 0 ? rebuilt + " " + line.Substring(hash) : rebuilt;
        }
    }
}
