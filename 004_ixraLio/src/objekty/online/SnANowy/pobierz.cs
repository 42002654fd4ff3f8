/*
 * Downloads two SnANowy files from addresses stored in rejestry. A response starting with <html>
 * is treated as an error page and reduced to plain text in ErrMsg. GetMaly also replaces the first
 * line with a fixed header that matches ItemMap. Each method returns false on failure instead of
 * throwing.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.SnANowy
{
    public class pobierz
    {
        private string linkDuzy = "";
        private string linkMaly = "";
        public string ErrMsg { get; private set; }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SnANowyLinkDuzy", true, Conn);
            linkMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SnANowyLinkMaly", true, Conn);
        }

        /// <summary>
        /// Removes tags and &amp;nbsp;, trims, then turns each run of two or more whitespace
        /// characters into one space: "&lt;b&gt;Error&lt;/b&gt;   text" becomes "Error text".
        /// </summary>
        private string UsunHtml(string value) =>
            System.Text.RegularExpressions.Regex.Replace(
                System.Text.RegularExpressions.Regex.Replace(value, "<[^>]+>|&nbsp;", "").Trim(),
                "\\s{2,}", " ");

        private bool GetFile(string fileOut, string url)
        {
            bool result = true;
            try
            {
                webserwis webserwis = new webserwis()
                {
                    Kodowanie = Encoding.UTF8
                };
                string ret = webserwis.GET(url);

                if (string.IsNullOrWhiteSpace(webserwis.Error))
                {
                    // Case-sensitive prefix test, so a body starting with <HTML> or with leading
                    // whitespace is saved as data.
                    if (ret.StartsWith("<html>"))
                    {
                        result = false;
                        ErrMsg = UsunHtml(ret.ToString());
                    }
                    else
                    {
                        System.IO.File.WriteAllText(fileOut, ret);
                    }
                }
                else
                {
                    result = false;
                    ErrMsg = webserwis.Error;
                }
            }
            catch (System.Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Writes the linkDuzy response as it arrives, with no header change.
        /// </summary>
        public bool GetDuzy(string fileOut)
        {
            return GetFile(fileOut, linkDuzy);
        }

        public bool GetMaly(string fileOut)
        {
            bool result;
            try
            {
                result = GetFile(fileOut, linkMaly);
                if (result)
                {
                    // An empty download has no lines[0], so this step throws. The exception is
                    // caught below and returns false.
                    string[] lines = System.IO.File.ReadAllLines(fileOut);
                    // The ninth header name is the one ItemMap skips by reading index 8. The
                    // trailing semicolon adds an empty tenth column.
                    lines[0] = "Product ID;Wholesale gross price;Wholesale net price;Promotion;Discount;Distinguished;Special;Availability;Parser_Unknown_Field9;";
                    System.IO.File.WriteAllLines(fileOut, lines);
                }
            }
            catch (System.Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Deletes the temporary file whether or not GetMaly succeeded.
        /// </summary>
        public bool GetCheck()
        {
            var sciezka = Path.GetTempFileName();
            var res = GetMaly(sciezka);
            File.Delete(sciezka);
            return res;
        }

    }
}
