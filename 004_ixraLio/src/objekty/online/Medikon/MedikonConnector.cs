/*
 * Downloads Medikon product exports over HTTP with Chilkat and parses the full product XML into a
 * list. The URL for GetDuzyXML comes from stored settings read once in the constructor, while
 * GetDostepnosci uses a fixed address. Each download method returns a bool and puts the reason for
 * a failure, when it has one, in ErrMsg.
 */
using System.Collections.Generic;
using System.Linq;

using ixraLio.Helpers;
using ixraLio.objekty.online.Medikon.DuzyXML;

using System.ComponentModel;
using System;

namespace ixraLio.objekty.online.Medikon
{
	internal class MedikonConnector
	{
		public List<productsProduct> PrzetworzProduktyDuzy(string _file)
		{
			// If the root's product array is null, as when the file has no product elements,
			// ToList throws ArgumentNullException.
			return ConversionHelper.XMLToObject<products>(_file).product.ToList();
		}
	}

    class online
    {
        public string ErrMsg { get; private set; }

        public string MedikonProduktyURL = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.MedikonProduktyURL = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MedikonProduktyXML", false, Conn);
        }

        /// <summary>
        /// The BackgroundWorker argument is not used here. ErrMsg is set only when an exception is
        /// thrown; a failed unlock or a failed download returns false and leaves ErrMsg unchanged.
        /// </summary>
        public Boolean GetDostepnosci(BackgroundWorker backgroundWorker, String _file)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                Boolean flag = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");

                if (flag)
                {
                    http.UrlDecode("iso-8859-2");
                    http.FollowRedirects = true;
                    http.UserAgent = webserwisy.UserAgent;
                    return http.Download("http://sklep.medikon.pl/medikon_export/export/4214", _file);
                }
                else 
                {
                    return flag;
                }
            }
            catch (Exception exception)
            {
                this.ErrMsg = exception.Message;
                
                return false;
            }
        }

        public Boolean GetDuzyXML(String _file)
        {
            return this.GetFile(_file, this.MedikonProduktyURL);
        }

        public Boolean GetFile(String _file, String url)
        {
            // Cleared first, so a false result from the unlock branch, which sets no message,
            // leaves an empty ErrMsg rather than an old one.
            this.ErrMsg = string.Empty;
            
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                Boolean flag = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                
                if (flag)
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.BasicAuth = true;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    Boolean success = http.Download(url, _file);
                    
                    if (success)
                    {
                        return true;
                    }
                    else 
                    {
                        // Appends Chilkat's LastStatusText after the fixed prefix, so the caller
                        // sees the HTTP layer's status.
                        this.ErrMsg = "Błąd w przy pobieraniu. Opis : " + http.LastStatusText;
                        return false;
                    }
                }
                else                
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.ErrMsg = exception.Message;
                return false;
            }
        }
    }
}
