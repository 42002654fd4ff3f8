/*
 * Downloads one of three zipped supplier feeds whose URLs are read from settings in the
 * constructor. Each Get method passes its URL to Download. Download fetches the archive over HTTP
 * into a temp file, unpacks it into a fresh temp folder and copies the unpacked file to the output
 * path. Failures return false with a message in ErrMsg. GetCheck first requires all three URLs to
 * be set, then test-downloads only the short feed.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.ScorpioPolska.DuzyXML;
using ixraLio.objekty.online.ScorpioPolska.MalyXML;
using System;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska
{
	class online
	{
		string urlDuzyXML { get; set; }
		string urlMalyXML { get; set; }
		string urlCennikXML { get; set; }
		/// <summary>
		/// Starts empty and is overwritten by each GetCheck or Download call; read it after a false
		/// result.
		/// </summary>
		public string ErrMsg { get => errMsg; }
		private string errMsg = string.Empty;

		public online(String _registry_Logowanie, String app, String Conn, string idUstawienia)
		{
			this.urlDuzyXML = (rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ScorpioPolskaDuzyXML", true, Conn));
			this.urlMalyXML = (rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ScorpioPolskaMalyXML", true, Conn));
			this.urlCennikXML = (rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ScorpioPolskaCenyXML", true, Conn));
		}

		public bool GetCheck()
		{
			bool errorPrompt = true;
			 
			try
			{
				// One blank URL is enough to fail the check, even though only the short feed is
				// fetched afterwards.
				if (String.IsNullOrWhiteSpace(urlDuzyXML) || String.IsNullOrWhiteSpace(urlMalyXML) || String.IsNullOrWhiteSpace(urlCennikXML))
				{
					errMsg = "Proszę podać ścieżkę do pliku \"Eksport\" XML oraz \"Cennik\" XML oraz \"Mały\" XML";
					errorPrompt = false;
				}
				else
				{
					return GetMalyXML(System.IO.Path.GetTempFileName());
				}
			}
			catch (Exception Ex)
			{
				errMsg = Ex.Message;
				errorPrompt = false;
			}

			return errorPrompt;
		}

		public bool GetDuzyXML(string _fileOut)
		{
			return Download(urlDuzyXML, _fileOut);
		}

		public bool GetMalyXML(string _fileOut)
		{
			return Download(urlMalyXML, _fileOut);
		}

		public bool GetCenyXML(string _fileOut)
		{
			return Download(urlCennikXML, _fileOut);
		}

		/// <summary>
		///  Uniwersalna funkcja pobierania plików
		/// </summary>
		/// <param name="url"></param>
		/// <param name="_fileOut"></param>
		/// <returns></returns>
		public bool Download(string url, string _fileOut)
		{
			bool errorPrompt = false;
			 
			try
			{
				Chilkat.Http http = new Chilkat.Http();
				bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
				// If unlock fails, nothing is downloaded and the failure is reported.
				if (success != true) { errMsg = "Błąd komponentu Chilkat."; return false; }

				
				string tempfile = System.IO.Path.GetTempFileName();

				// The folder name is the current tick count under the system temp path. For
				// example, ticks 638000000000000000 give <temp>\638000000000000000\, so each call
				// unpacks into its own new folder.
				string dirExtractPath = String.Format("{0}{1}\\", System.IO.Path.GetTempPath(), DateTime.Now.Ticks.ToString());

				http.UserAgent = webserwisy.UserAgent;

				// With CookieDir set to memory, cookies are kept only inside this Http object,
				// which exists just for this call.
				http.CookieDir = "memory";
				// Tell the HTTP object to automatically send cookies in subsequent HTTP requests.
				http.SendCookies = true;
				// Tell the HTTP object to automatically save cookies received in HTTP responses for use in subsequent requests.
				http.SaveCookies = true;
				// HTTP requests automatically send the matching cookies
				if (http.Download(url, tempfile) != true)
				{
					errMsg = "Błąd podczas pobierania pliku " + http.LastErrorText;
					return false;
				}
				else
				{
					// From here the result stays false unless the loop below finds at least one
					// unpacked file.
					errorPrompt = false;
					errMsg = string.Empty;

					// Po pobraniu pliku wypakowywuje
					if (!System.IO.Directory.Exists(dirExtractPath))
						System.IO.Directory.CreateDirectory(dirExtractPath);

					rozpakuj.UnZip(dirExtractPath, tempfile);

					// Wyszukiwanie pliku i przerzucenie go na miesce _fileOut
					foreach (var files in System.IO.Directory.GetFiles(dirExtractPath, "*"))                                                    
					{
						// Each unpacked file is copied over _fileOut with overwrite allowed, so
						// when the archive holds several files the last one copied wins. Each file
						// is deleted after copying.
						System.IO.File.Copy(files, _fileOut, true);
						if (System.IO.File.Exists(files)) { System.IO.File.Delete(files); }
						errorPrompt = true;
						errMsg = string.Empty;
					}

					if (System.IO.Directory.Exists(tempfile)) { System.IO.Directory.Delete(tempfile, true); }

					if (errorPrompt) { errMsg = string.Empty; }
					else { errMsg = "Nie znaleziono pliku."; }
				}
			}
			catch (Exception Exc)
			{
				errMsg = Exc.Message;
				errorPrompt = false;
			}

			return errorPrompt;
		}
	}
}
