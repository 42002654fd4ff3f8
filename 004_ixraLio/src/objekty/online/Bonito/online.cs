/*
 * Downloads three files, a price list plus the Kartoteki and Opisy files, from links read once
 * from the settings registry in the constructor. The price list is fetched as text and rewritten
 * with UTF-8. The other two go through GetBonitoFile, which streams the response bytes to disk
 * unchanged. Each public method returns false on failure and puts the reason in ErrMsg. GetCheck
 * reuses the price-list download against a throwaway temp file.
 */
namespace ixraLio.objekty.online.Bonito
{
    using System;
    using System.IO;
    using System.Text;
    using CsvHelper;
    using CsvHelper.Configuration;
    using ixraLio.Properties;
    using ixraLio.objekty.online.KenoEnergy.ProductList;
    using ixraLio.objekty.online.KenoEnergy.Price;
    using ixraLio.objekty.online.KenoEnergy.Stock;
    using ixraLio.objekty.online.KenoEnergy;

    public class online
    {
        private string linkCennik;
        private string linkKartoteki;
        private string linkOpisy;

        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkCennik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BonitoCennik", true, Conn);
            linkKartoteki = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BonitoKartoteki", true, Conn);
            linkOpisy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BonitoOpisy", true, Conn);
        }

        public bool GetCennik(string fileOut)
        {
            bool _result = true;
            try
            {
                webserwis ws = new webserwis()
                {
                    TimeOut = 600000,
                    Redirect = true,
                    Kodowanie = Encoding.UTF8
                };
                string _body = ws.GET(linkCennik);

                // The body is written only when ws.Error is blank. Because Kodowanie is
                // Encoding.UTF8, File.WriteAllText adds a byte-order mark at the start of the
                // file.
                if (string.IsNullOrWhiteSpace(ws.Error))
                    File.WriteAllText(fileOut, _body, ws.Kodowanie);
                else
                {
                    _result = false;
                    ErrMsg = ws.Error;
                }
            }
            catch (Exception eGeneral)
            {
                ErrMsg = eGeneral.Message;
                _result =  false;
            }

            return _result;
        }

        public bool GetKartoteki(string fileOut)
        {
            return GetBonitoFile(fileOut, linkKartoteki);
        }

        public bool GetOpisy(string fileOut)
        {
            return GetBonitoFile(fileOut, linkOpisy);
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, which GetCennik overwrites. The file is
            // deleted whatever the outcome, because GetCennik catches its own exceptions.
            string tempFile = Path.GetTempFileName();
            bool result = GetCennik(tempFile);
            File.Delete(tempFile);
            return result;
        }

        private bool GetBonitoFile(string _fileOut, string fileUrl)
        {
            bool _result = true;
            try
            {
                webserwis ws = new webserwis {TimeOut = 600000, Redirect = true};
                // The response bytes are copied as received, with no decoding, and File.Create
                // replaces any existing file at _fileOut.
                using (System.Net.WebResponse response = ws.GETResponse(fileUrl))
                using (Stream decompressedFileStream = response.GetResponseStream())
                    using (Stream outputFileStream = File.Create(_fileOut))
                        decompressedFileStream.CopyTo(outputFileStream);
            }
            catch (System.Net.WebException eWebException)
            {
			    // Network and HTTP errors get a prefixed message; every other exception is passed
			    // on with its own text.
			    ErrMsg = "Błąd podczas pobierania pliku. Szczegóły: " + eWebException.Message;
                _result = false;
            }
            catch (Exception eGeneral)
            {
                ErrMsg = eGeneral.Message;
                _result = false;
            }

            return _result;
        }
    }
}
