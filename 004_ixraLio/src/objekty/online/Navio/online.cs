/*
 * Downloads the offer file from a URL read through rejestry.GetRejestry and can test that URL,
 * copying SendHelper's last error into ErrMsg on failure.
 */
using ixraLio.Eksport;
using System;

namespace ixraLio.objekty.online.Navio
{
	class online
	{
		private string UrlDuzyXML { get; set; }
		public string ErrMsg { get { return errMsg; } }
		private string errMsg = string.Empty;

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NavioLinkDoPlikuDuzyXML", true, Conn);
		}

		public bool GetProduktyXML(string _fileOut)
		{ 
			// The longer wait is switched on only for this request and switched off again on both
			// outcomes, because the setting is held on SendHelper rather than on this object.
			SendHelper.ExtendWaitingTime = true;
			if (SendHelper.DoRequest(this.UrlDuzyXML, _fileOut, true, "", ""))
			{
				SendHelper.ExtendWaitingTime = false;
				return true;
			}
			else
			{
				SendHelper.ExtendWaitingTime = false;
				this.errMsg = SendHelper.LastError;
				return false;
			}
		}

		public bool GetCheck()
		{
			if (string.IsNullOrWhiteSpace(UrlDuzyXML))
			{
				this.errMsg = "Linki do plików nie mogą być puste";
				return false;
			}

			SendHelper.ExtendWaitingTime = true;
			SendHelper.DoRequest(this.UrlDuzyXML, true, "", "");
			SendHelper.ExtendWaitingTime = false;

			// Success is judged only by the status code, not by the request's return value; for
			// example, a 404 gives a message with the code, plus the helper's error text on a new
			// line when there is any.
			if (200 != SendHelper.LastStatusCode)
			{
				this.errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", SendHelper.LastStatusCode);

				if (!string.IsNullOrWhiteSpace(SendHelper.LastError))
				{
					this.errMsg += string.Format("{0}Opis błędu: {1}", Environment.NewLine, SendHelper.LastError);
				}

				return false;
			}

			return true;
		}
	}
}
