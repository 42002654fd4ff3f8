/*
 * Downloads files with WebClient from three addresses, read in the constructor under the keys
 * eHurtowniaSportowa, eHurtowniaSportowaStany and eHurtowniaSportowaKategorie, saving each
 * straight to disk. GetCheck downloads the first address into a temporary file. The static
 * GetKategorie works with any address and returns its message through an out parameter. The
 * instance overload supplies its stored address and the errMsg field.
 */
using System;
using System.Net;

namespace ixraLio.objekty.online.eHSport
{
	public class online
	{
		public string ErrMsg { get { return errMsg; } }
		private string duzy = string.Empty;
		private string stany = string.Empty;
		private string kategorie = string.Empty;
		private string errMsg = string.Empty;
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{

			duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "eHurtowniaSportowa", true, Conn);
			stany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "eHurtowniaSportowaStany", true, Conn);
			kategorie = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "eHurtowniaSportowaKategorie", true, Conn);
		}
		public bool GetCheck()
		{
			bool wynik = false;
			string adres = string.Empty;
			string result = string.Empty;
			try
			{

				// When duzy is empty, adres stays empty and DownloadFile gets an empty address.
				// Any exception that raises becomes false with its message.
				if (duzy != string.Empty) adres = duzy;
				string temp = System.IO.Path.GetTempFileName();
				WebClient w = new WebClient();
				w.DownloadFile(adres, temp); 

				// GetTempFileName already creates the file, so this test holds whenever
				// DownloadFile returns. Failures show up as exceptions instead.
				if (System.IO.File.Exists(temp))
				{
					wynik = true;
					System.IO.File.Delete(temp);
				}
				else
				{
					wynik = false;
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{

				result = string.Empty;
			}
			return wynik;
		}
		/// <summary>
		/// Pobranie kategorii
		/// </summary>
		/// <param name="_fileOut"></param>
		/// <returns></returns>
		public bool GetKategorie(string _fileOut)
		{
            // errMsg is passed as out, so every call resets it to empty before the download
            // starts.
            return GetKategorie(_fileOut, kategorie, out errMsg);
        }

        public static bool GetKategorie(string _fileOut, string _kategorie, out string errMsg) 
        {
        
            bool wynik = false;
            string result = string.Empty;
            // The out parameter must be assigned on every path. It starts empty and is replaced
            // only by an exception message.
            errMsg = string.Empty;
			try
			{
				WebClient w = new WebClient();
				w.DownloadFile(_kategorie, _fileOut);
				wynik = true;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{

				result = string.Empty;
			}
			return wynik;
		}
		/// <summary>
		/// Pobiera plik xml, wersja duży katalog
		/// </summary>
		/// <param name="_fileOut"></param>
		/// <returns></returns>
		public bool GetDuzyXML(string _fileOut)
		{
			bool wynik = false;
			string result = string.Empty;
			try
			{
				WebClient w = new WebClient();
				// errMsg is set only on failure and not cleared on success, so an older message
				// can remain after a good download.
				w.DownloadFile(duzy, _fileOut); //pobranie produktów
				wynik = true;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
               
                result = string.Empty;
			}
			return wynik;
		}

		/// <summary>
		/// Pobranie xml stanów magazynowych
		/// </summary>
		/// <param name="_fileOut"></param>
		/// <returns></returns>
		public bool GetStany(string _fileOut)
		{
			bool wynik = false;
			string result = string.Empty;
			try
			{
				WebClient w = new WebClient();
				// This works like GetDuzyXML, but downloads from the stany address.
				w.DownloadFile(stany, _fileOut);
				wynik = true;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{

				result = string.Empty;
			}
			return wynik;
		}
	}
}
