/*
 * Downloads a product CSV from a URL into a local file, and turns such a file into a list of Item
 * rows. online fetches the URL once in its constructor through rejestry.GetRejestry under the key
 * WmMotorProduktyCSV. GetFile, GetDuzyCSV and GetCheck report success as a bool and leave any
 * error text in ErrMsg. WmMotorConnector drops the file's first line, passes the rest to a CSV
 * transformer set up for ItemMap and Item, and returns null on any failure.
 */
using System.Linq;

namespace ixraLio.objekty.online.WmMotor
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }


        string WmMotorProduktyCSV = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Read once here; GetDuzyCSV and GetCheck both reuse this URL for the object's whole
            // lifetime.
            WmMotorProduktyCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WmMotorProduktyCSV", false, Conn);
        }


        public bool GetDuzyCSV(string _file)
        {

            return GetFile(_file, WmMotorProduktyCSV);
        }

        /// <summary>
        /// Zapytanie HTTP albo HTTPS i zapis pod wskazaną lokalizację pliku
        /// </summary>
        /// <param name="_file">plik gdzie zapisac</param>
        /// <param name="url">the url</param>
        public bool GetFile(string _file, string url)
        {

            // Cleared first so that a successful call carries no message left over from an earlier
            // one.
            errMsg = string.Empty;
            try
            {

                Chilkat.Http http = new Chilkat.Http();

                // Unlock the component.
                if (!ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    // ErrMsg stays empty on this path even though false is returned.
                    return false;
                }





                http.UrlDecode("UTF-8");
                http.UrlEncode("UTF-8");
                http.FollowRedirects = true;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.BasicAuth = false;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;


              

                bool success;



                // Saves the response body to _file; when this returns false, Chilkat's
                // LastStatusText is copied into ErrMsg.
                success = http.Download(url, _file);

                if (!success)
                {
                    errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastStatusText;
                    return false;
                }



                return true;
            }
            catch (System.Exception e)
            {
                // Any exception becomes a false result with its message in ErrMsg, so callers only
                // need to check the bool.
                ErrMsg = e.Message;
                return false;

            }

        }

        public bool GetCheck()
        {
            // Probes the configured URL by downloading into a temporary file, deleting that file,
            // and returning only whether the download worked.
            string file = System.IO.Path.GetTempFileName();
            bool output = GetFile(file, WmMotorProduktyCSV);
            System.IO.File.Delete(file);
            return output;
        }

    }

    class WmMotorConnector
    {
        public System.Collections.Generic.List<DuzyCSV.Item> PrzetworzDuzyCSV(string _file, int chunk)
        {

            try
            {
                TranformtionHelper.CSV transform = new TranformtionHelper.CSV();
                transform.DefineRootElement("ItemMap");
                transform.DefineItemElement("Item");
                transform.DefineEncoding("UTF-8");
                transform.DefineFirstRowHeader(true);
                transform.DefineDelimiter(";");
                transform.DefineNamespace("ixraLio.objekty.online.WmMotor.DuzyCSV");

                // The whole file is read into memory here and then written again without its first
                // line.
                var linesincsv = System.IO.File.ReadLines(_file).ToArray();
                var _tempFileCsv = System.IO.Path.GetTempFileName();
                // Skip(1) removes the first line, and the transformer treats the first remaining
                // row as the header, so for lines A, B, C the line B supplies the column names and
                // only C becomes data.
                System.IO.File.WriteAllLines(_tempFileCsv, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(linesincsv, 1)));

                // The transformer's XMLObject is cast element by element to Item, and a list is
                // built from the result; an element of any other type throws here and ends in the
                // null return.
                var _itemsOne = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<DuzyCSV.Item>(((System.Collections.IEnumerable)transform.GetTransformatedObject(System.IO.File.ReadAllText(_tempFileCsv)).XMLObject)));
                System.IO.File.Delete(_tempFileCsv);
                return _itemsOne;
            }
            catch (System.Exception)
            {

                // Any failure, from reading the file to casting the rows, yields null instead of a
                // partial list, so callers must check for null.
                return null;
            }
        }
    }
}
