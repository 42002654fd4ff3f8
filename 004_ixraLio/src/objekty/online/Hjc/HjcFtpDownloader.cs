using ixraLio.objekty.online.Downloaders.Ftp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ixraLio.objekty.online.Hjc
{
    public class HjcFtpDownloader : IFtpFileDownloader
    {
        private string filesPath;
        private int csvColumnCount;

        public HjcFtpDownloader(string filesPath, int csvColumnCount)
        {
            this.filesPath = filesPath;
            this.csvColumnCount = csvColumnCount;
        }

        /// <summary>
        /// Merges every CSV in the remote folder into fileOut, keeping only the header of the first
        /// file that contributed lines. It returns an empty string on success, or the FTP error of
        /// the first file that fails to download.
        /// </summary>
        public string DownloadFile(ftpconnect ftp, string fileOut)
        {
            Encoding enc = Encoding.GetEncoding("windows-1250");
            // One temp file is reused for every download and is deleted only after the loop, so an
            // exception leaves it behind.
            string tempfile = System.IO.Path.GetTempFileName();
            // listuje pliki w katalogu, filtruje je po rozszerzeniu 
            var files = ftp.TestPolaczenia()
                .Where(item => item.Split('.').Last() == "csv")
                .Select(item => filesPath + item); //dodaje ścieżkę do katalogu
            // Stays true until some file adds lines, so if the first file is all rejected, the
            // next file's header row is still kept.
            bool isFirst = true;//warunek czy jest to pierwszy przebieg
            foreach (var file in files)
            {
                ftp.Download(file, tempfile);
                // A file whose download reports an error stops the merge and the error is returned.
                if (ftp.Error != string.Empty)
                {
                    File.Delete(tempfile);
                    return ftp.Error;
                }
                if (ftp.Error == string.Empty)
                {
                    IEnumerable<string> lines;
                    if (isFirst)
                        lines = File.ReadAllLines(tempfile, enc);
                    else lines = File.ReadAllLines(tempfile, enc).Skip(1);//jeżeli nie jest to pierwszy przebieg, pomijam pierwszy wiersz          
                    // Counts columns by a plain comma split, so a quoted field containing a comma
                    // makes the row look too long and it is dropped. With csvColumnCount 0 every
                    // line is rejected.
                    var linesToAdd = lines.Where(line => !string.IsNullOrWhiteSpace(line) && line.Split(',').Length == csvColumnCount); //wczytuje linie, dla których liczba kolumn jest zgodna z ustawieniem  
                    if (linesToAdd.Count() != 0)
                    {
                        // Appends rather than overwrites, so fileOut must be empty or new before
                        // the call.
                        File.AppendAllLines(fileOut, linesToAdd, Encoding.GetEncoding("windows-1250"));
                        isFirst=false;
                    }                    
                }                        
            }
            File.Delete(tempfile);
            return string.Empty;
        }
    }
}
