/*
 * Downloads a ZIP archive over HTTP from a link read from settings and extracts its cennik.xml
 * entry to the target file. GetFile stores the response in a temp file and hands it to UnzipFile;
 * the temp file is deleted whether or not the download succeeded. GetCheck runs the whole path
 * into another temp file and deletes that one too.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace ixraLio.objekty.online.StreetSportPl
{
    public class online
    {
        #region Właściwości 
        
        public string ErrMsg
        {
            get { return errMsg; }
        }

        private string link = string.Empty;
        private string errMsg = string.Empty;

        #endregion

        #region Funkcje Publiczne
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "StreetSportPlLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            var result = true;
            var _tmpFile = System.IO.Path.GetTempFileName();
                try
                {
                    var web = new webserwis();
                    web.Kodowanie = System.Text.Encoding.Default ;
                    var xml = web.GET(link);
                    if (web.Error != string.Empty)
                    {
                        errMsg = web.Error;
                        result = false;
                    }
                    else
                    {
                        // The body comes back from webserwis as text decoded with Encoding.Default
                        // and is written back with the same encoding. The archive file is
                        // therefore rebuilt from that text before it is opened.
                        System.IO.File.WriteAllText(_tmpFile, xml, web.Kodowanie);
                        UnzipFile(_tmpFile, _file);
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    result = false;
                }
            System.IO.File.Delete(_tmpFile);
            return result;
        }

        public bool GetCheck()
        {
            var _file = System.IO.Path.GetTempFileName();
            bool result = GetFile(_file);
            File.Delete(_file);
            return result;
        }

        #endregion

        #region Funkcje Prywatne

        private  void UnzipFile(string srcZip, string outputFile)
        {
            using (FileStream zipFile = File.OpenRead(srcZip)) 
            {
                using (ZipArchive zip = new ZipArchive(zipFile))
                {
                    // GetEntry returns null when the archive has no cennik.xml entry, and calling
                    // Open on null throws; GetFile's handler turns that into false with the
                    // exception text.
                    var fileStream = zip.GetEntry("cennik.xml").Open();
                    using (FileStream writeStream = File.Create(outputFile))
                    {
                        fileStream.CopyTo(writeStream);
                        writeStream.Flush();
                        return;
                    }
                }
            }
        }
        
        #endregion

    }
}
