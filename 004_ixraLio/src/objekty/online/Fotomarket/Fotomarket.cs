/*
 * Downloads a remote product file and turns it into objects: online reads a login, password and
 * file URL through rejestry.GetRejestry when it is built, GetCheck validates them and probes the
 * URL, GetProduktyXML saves the response to a file, and FotomarketConnector deserializes such a
 * file into a list of mapanPRODUCTS. Failures come back as false plus text in ErrMsg, not as
 * exceptions.
 */
using CsvHelper;
using CsvHelper.Configuration;
using ixraLio.Helpers;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Fotomarket
{
	internal class FotomarketConnector
	{
		 
		/// <summary>
		/// Deserializes the whole file as DuzyXML.mapan and returns only its oferta list, so
		/// nothing else on the root object reaches the caller.
		/// </summary>
		public List<ixraLio.objekty.online.Fotomarket.DuzyXML.mapanPRODUCTS> PrzetworzDuzyXML(string file)
		{			
			return ixraLio.Helpers.ConversionHelper.XMLToObject<DuzyXML.mapan>(file).oferta;
		}
	}

	internal class online
	{
		/// <summary>
		/// Użytkownik
		/// </summary>
		private string User { get; set; }
		/// <summary>
		/// Hasło
		/// </summary>
		private string Password { get; set; }
		/// <summary>
		///  Link  do pliku Duży XML
		/// </summary>
		private string UrlDuzyXML { get; set; }
		/// <summary>
		/// Komunikat błędu dla klasy
		/// </summary>
        public string ErrMsg { get { return errMsg; } }
        /// <summary>
        /// Backing text for ErrMsg. It is written only on failure and never cleared, so after a
        /// success it can still hold an earlier message.
        /// </summary>
        string errMsg = string.Empty;

        #region Konstruktor

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			User = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FotomarketLogin", true, Conn);
			Password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FotomarketHaslo", true, Conn);
			UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FotomarketLinkDoPlikuDuzyXML", true, Conn);
		}
		#endregion

		/// <summary>
		/// Pobranie produktów dużego pliku xml
		/// </summary>
		/// <param name="_fileOut">Wynikowy xml</param>
		/// <returns>True/False</returns>
		public bool GetProduktyXML(string _fileOut)
		{			
			// This overload of DoRequest takes an output path and reports success as its return
			// value. On false, the helper's LastError is copied into ErrMsg.
			if (Eksport.SendHelper.DoRequest(this.UrlDuzyXML, _fileOut, true, this.User, this.Password))
			{
                return true;
			}
			else
			{
				errMsg = Eksport.SendHelper.LastError;
				return false;			
			}
		}
				
		/// <summary>
		/// Test połączenia
		/// </summary>
		/// <returns>True/False</returns>
		public bool GetCheck()
		{
			if (string.IsNullOrWhiteSpace(this.UrlDuzyXML))
			{
				this.errMsg = "Linki do plików nie mogą być puste";
				return false;
			}
						
			if (string.IsNullOrWhiteSpace(this.User) || string.IsNullOrWhiteSpace(this.Password))
			{
				this.errMsg = "Użytkownik bądź hasło nie mogą być puste.";
				return false;
			}
						
			// The return value of this overload is ignored. The check passes only if
			// LastStatusCode equals 200 afterwards, so any other status code fails it.
			ixraLio.Eksport.SendHelper.DoRequest(this.UrlDuzyXML, true, this.User, this.Password);

			if (200 != ixraLio.Eksport.SendHelper.LastStatusCode)
			{
				this.errMsg = $"Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {Eksport.SendHelper.LastStatusCode}";				

				if (!string.IsNullOrWhiteSpace(Eksport.SendHelper.LastError))
				{
					this.errMsg += $"{Environment.NewLine}Opis błędu: {Eksport.SendHelper.LastError}";
				} 
				return false;
			}	
			return true;
		}
	}
}
