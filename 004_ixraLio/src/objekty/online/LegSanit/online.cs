/*
 * Reads one file URL from settings and uses the static SendHelper to download or probe it, copying
 * SendHelper's error state into ErrMsg.
 */
using System;
using System.Collections.Generic;
using ixraLio.Eksport;

namespace ixraLio.objekty.online.LegSanit
{
	class online : IOnline
	{
		string errMsg { get; set; }
		public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
		string DuzyXML { get; set; }

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LegSanitLinkDoPlikuDuzyXML", true, Conn);
		}

		public bool GetProdukty(string _fileOut)
		{
			// A blank URL stops here with a message saying the file link cannot be empty.
			if (String.IsNullOrWhiteSpace(DuzyXML))
			{
				errMsg = "Link do pliku nie może być pusty";
				return false;
			}

			// The list stays empty, so no Params are passed to DoRequest along with the URL.
			var linksList = new List<Eksport.SendHelper.Params>();

			if (!SendHelper.DoRequest(DuzyXML, linksList, _fileOut))
			{
				errMsg = SendHelper.LastError;
				return false;
			}

			return true;

		}

		public bool GetCheck()
		{
			if (String.IsNullOrWhiteSpace(DuzyXML))
			{
				errMsg = "Link do pliku nie może być pusty";
				return false;
			}

			// The return value is ignored. Success is judged only from the static LastStatusCode
			// this call leaves, so anything other than 200 fails the check.
			SendHelper.DoRequest(DuzyXML);

			//sprawdzenie czy plik jest pobierany prawidłowo
			if (SendHelper.LastStatusCode != 200)
			{
				errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", SendHelper.LastStatusCode);
				return false;
			}

			return true;
		}
	}
}
