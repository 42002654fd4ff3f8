/*
 * Keeps two file URLs from settings, UrlDuzyXML and UrlMalyXML, and downloads either one to a
 * given path through the static SendHelper. On a failed download, SendHelper.LastError is copied
 * into the read-only ErrMsg.
 */
using System;

namespace ixraLio.objekty.online.markARTUR
{
	class online
	{
		string UrlDuzyXML { get; set; }
		string UrlMalyXML { get; set; }

		string errMsg = string.Empty;

		public string ErrMsg { get { return errMsg; } }

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "markARTURLinkDoPlikuDuzyXML", true, Conn);
			UrlMalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "markARTURLinkDoPlikuMalyXML", true, Conn);
		}

		public bool GetProduktyXML(string _fileOut)
		{
			if (!Eksport.SendHelper.DoRequest(UrlDuzyXML, _fileOut))
			{
				errMsg = Eksport.SendHelper.LastError;
				return false;
			}

			return true;
		}

		public bool GetMalyXML(string _fileOut)
		{
			if (!Eksport.SendHelper.DoRequest(UrlMalyXML, _fileOut))
			{
				errMsg = Eksport.SendHelper.LastError;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Only UrlMalyXML is probed. A blank or unreachable UrlDuzyXML still passes this check.
		/// </summary>
		public bool GetCheck()
		{
			if (String.IsNullOrWhiteSpace(UrlMalyXML))
			{
				errMsg = "Link do pliku nie może być pusty";
				return false;
			}

			// The return value is ignored. The check relies on the static LastStatusCode this call
			// leaves behind and fails on anything other than 200.
			Eksport.SendHelper.DoRequest(UrlMalyXML);

			//sprawdzenie czy plik jest pobierany prawidłowo
			if (Eksport.SendHelper.LastStatusCode != 200)
			{
				errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", Eksport.SendHelper.LastStatusCode);
				return false;
			}

			return true;
		}
	}
}
