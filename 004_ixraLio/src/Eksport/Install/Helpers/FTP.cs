/*
 * Holds connection settings for an FTP target (host, port, user, password, type and a passive-mode
 * flag) plus four path strings.
 */
using System;
using System.IO;

namespace ixraLio.Eksport.Install.Helpers
{
    public class FTP
    {

        public string Host { get; set; }
        public string Pwd { get; set; }
        public string User { get; set; }
        public string Type { get; set; }
        public int Port { get; set; }
        public string PathSetup { get; set; }
        public string Path { get; set; }
        public string PathMin { get; set; }
        public string PathAvg { get; set; }

        public bool Pasive { get; set; }
    }
}
