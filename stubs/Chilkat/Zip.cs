// Stand-in for Chilkat.Zip and Chilkat.ZipEntry of the Chilkat .NET library (no registry serves it):
// opens a zip held in memory through System.IO.Compression and gives its entries as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Chilkat
{
    /// <summary>
    /// Reads a whole zip from a byte array with System.IO.Compression and decompresses every entry
    /// into memory when the archive is opened. A failed open leaves no entries and logs the
    /// exception message.
    /// </summary>
    public class Zip : IDisposable
    {
        private readonly CkLog log = new CkLog();
        private readonly List<ZipEntry> entries = new List<ZipEntry>();

        public bool OpenBd(BinData binData) => Open("OpenBd", binData?.Data);

        public bool OpenFromMemory(byte[] inData) => Open("OpenFromMemory", inData);

        public void Dispose() => entries.Clear();

        private bool Open(string method, byte[] data)
        {
            log.Begin(method);
            entries.Clear();
            try
            {
                using (var archive = new ZipArchive(new MemoryStream(data ?? new byte[0]), ZipArchiveMode.Read))
                    foreach (var e in archive.Entries)
                    {
                        var ms = new MemoryStream();
                        using (var s = e.Open()) s.CopyTo(ms);
                        entries.Add(new ZipEntry(e.FullName, ms.ToArray()));
                    }
                return log.End(true);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return log.End(false);
            }
        }

        public int NumEntries => entries.Count;

        public ZipEntry FirstEntry() => entries.Count > 0 ? entries[0] : null;

        public ZipEntry GetEntryByIndex(int index) => index >= 0 && index < entries.Count ? entries[index] : null;

        public string LastErrorText => log.Text;
        public string LastErrorXml => log.Xml;
    }

    public class ZipEntry
    {
        private readonly byte[] data;

        internal ZipEntry(string fileName, byte[] data)
        {
            this.data = data;
            FileName = fileName;
        }

        public string FileName { get; }

        public bool IsDirectory => FileName.EndsWith("/") || FileName.EndsWith("\\");

        /// <summary>
        /// The entry's text read in srcCharset; lineEndingBehavior 0 keeps line endings,
        /// 1 turns them into LF, 2 into CRLF.
        /// </summary>
        public string UnzipToString(int lineEndingBehavior, string srcCharset)
        {
            var text = Http.GetEncoding(srcCharset).GetString(data);
            if (text.Length > 0 && text[0] == '\uFEFF') text = text.Substring(1);
            if (lineEndingBehavior == 1 || lineEndingBehavior == 2)
            {
                text = text.Replace("\r\n", "\n").Replace("\r", "\n");
                if (lineEndingBehavior == 2) text = text.Replace("\n", "\r\n");
            }
            return text;
        }
    }
}
