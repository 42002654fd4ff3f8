/*
 * Downloads a zip archive from a configured URL with Chilkat's HTTP GET, unpacks its first entry
 * in memory and writes that entry to a target file. The URL is read once from the registry
 * settings in the constructor. Each GetFile call uses a fresh Http object and records the outcome
 * in errMsg, which ErrMsg exposes read-only. GetCheck runs the same download into a temporary
 * file, deletes it afterwards and returns only the success flag.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PRAXIS
{
    public class online
    {

        public string ErrMsg
        {
            get { return errMsg; }
        }


        private string Url = string.Empty;
       

        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The URL is captured once, so a registry change only takes effect for a newly
            // constructed instance.
            Url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PRAXISUrl", true, Conn);
        }

        /// <summary>
        /// Returns false when the server answers with anything other than 200, or when any
        /// exception is thrown, including a failed write. On a successful download errMsg is
        /// cleared.
        /// </summary>
        public bool GetFile(string _file)
        {
            bool ret = true;
            Chilkat.Http http;
            try
            {
                http = new Chilkat.Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
                {
                    http.UserAgent = webserwisy.UserAgent;
                    // Cookies live only in this Http object's memory, and a new object is created
                    // on every call, so no cookies carry over between calls.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;

                    byte[] compressedBytes;



                    compressedBytes = http.QuickGet(this.Url);
                    // Only an exact 200 counts as success. Any other status keeps the bytes unused
                    // and reports Chilkat's LastErrorText.
                    if (http.LastStatus == 200)
                    {
                        // If the body is not a valid zip or the archive is empty, the helper
                        // returns null. WriteAllBytes then throws ArgumentNullException, which the
                        // catch below turns into false with that exception's message.
                        compressedBytes = GetUnzipedFromMemory(compressedBytes, Encoding.UTF8);
                        // WriteAllBytes creates or overwrites the target file with the unpacked
                        // bytes.
                        System.IO.File.WriteAllBytes(_file, compressedBytes);

                        ret = true;
                        this.errMsg = string.Empty;
                    }
                    else
                    {
                        ret = false;
                        this.errMsg = http.LastErrorText;
                    }
                }
                else
                {
                    ret = true;
                    this.errMsg = string.Empty;
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                http = null;
            };
            return ret;
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file. The finally block removes it whether GetFile
            // returns or throws.
            string temp = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(temp);
            }
            finally
            {
                // Only IOException is swallowed, so a locked temp file does not hide the download
                // result. Other exceptions from Delete, such as UnauthorizedAccessException, still
                // propagate.
                try { File.Delete(temp); }
                catch (IOException) { }
            }
        }

        /// <summary>
        /// Takes the first entry in the archive's entry order and ignores the rest. The whole entry
        /// is buffered in memory. Every exception, such as InvalidDataException for non-zip data,
        /// is swallowed, and the method then returns null, as it also does for an archive with no
        /// entries.
        /// </summary>
        static byte[] GetUnzipedFromMemory(byte[] byteContent, Encoding encoding)
        {
            byte[] unzippedData = null;

            try
            {
                using (MemoryStream compressedStream = new MemoryStream(byteContent))
                {
                    using (ZipArchive zipArchive = new ZipArchive(compressedStream))
                    {
                        // Pobranie pierwszego pliku z archiwum (zakładając, że jest tylko jeden)
                        ZipArchiveEntry zipEntry = zipArchive.Entries.FirstOrDefault();

                        if (zipEntry != null)
                        {
                            using (Stream entryStream = zipEntry.Open())
                            {
                                using (MemoryStream memoryStream = new MemoryStream())
                                {
                                    entryStream.CopyTo(memoryStream);
                                    unzippedData = memoryStream.ToArray();

                                    // Teraz unzippedData zawiera zawartość rozpakowaną z pamięci
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
             }
           
            return unzippedData;

            
        }
    }
}
