/*
 * Parses two supplier XML formats, a full product list and a variants list, into their generated
 * model types, and downloads such files over HTTP with Chilkat. Parsing and downloading live in
 * separate classes: a caller downloads to a path with online.GetFile, then passes that path to the
 * matching Przetworz method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ixraLio.Helpers;
using ixraLio.objekty.online.MediaDisplay;
using ixraLio.objekty.online.MediaDisplay.DuzyXML;

namespace ixraLio.objekty.online.MediaDisplay
{
	internal class MediaDisplayConnector
	{
		public List<ProduktyProdukt> PrzetworzDuzyXML(string file)
		{
			// If the deserialized root carries a null Produkt array, ToList throws
			// ArgumentNullException rather than returning an empty list. The same holds for
			// PrzetworzWarianty below.
			return ConversionHelper.XMLToObject<Produkty>(file).Produkt.ToList();
		}

		public List<WariantyXML.ProduktyProdukt> PrzetworzWarianty(string file)
		{
			return ConversionHelper.XMLToObject<WariantyXML.Produkty>(file).Produkt.ToList();
		}
	}

    class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }


        private string urlWarianty = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.urlWarianty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MediaDisplayWariantyLink", true, Conn);
        }
        public bool GetFile(string _file, string link)
		{
			try
			{
				using (var http = new Chilkat.Http())
				{
					Boolean success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
					if (success)
					{
						success = http.Download(link, _file);
						if (success)
						{
							return true;
						}

						// Reached only when the download itself failed; a failed unlock takes the
						// else branch and sets its own fixed message.
						this.ErrMsg = http.LastErrorText;

						return false;
					}
						
					else
					{
						this.ErrMsg = "Błąd Chilkat";

						return false;
					}
				}
			}
			catch (Exception ex)
			{
				ErrMsg = ex.Message;
				return false;
			}
		}
    }
}
