/*
 * Reads the product file URL from settings and downloads or probes it through the static
 * SendHelper. Errors are copied into the read-only ErrMsg.
 */
using System;
using ixraLio.Eksport;

namespace ixraLio.objekty.online.hurtCrosso
{
	class online
	{
		string UrlDuzyXML { get; set; }

		string errMsg = string.Empty;

		public string ErrMsg { get { return errMsg; } }

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "hurtCrossoLinkDoPlikuDuzyXML", true, Conn);
		}

		public bool GetProduktyXML(string _fileOut)
		{
			// The URL is passed on without the blank check that GetCheck makes. On failure,
			// SendHelper.LastError becomes ErrMsg.
			if (!Eksport.SendHelper.DoRequest(UrlDuzyXML, _fileOut))
			{
				errMsg = Eksport.SendHelper.LastError;
				return false;
			}

			return true;
		}

		public bool GetCheck()
		{
			if (String.IsNullOrWhiteSpace(UrlDuzyXML))
			{
				errMsg = "Link do pliku nie może być pusty";
				return false;
			}

			// The return value is ignored. Only the static LastStatusCode from this call decides
			// the result, and anything other than 200 fails.
			Eksport.SendHelper.DoRequest(UrlDuzyXML);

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
