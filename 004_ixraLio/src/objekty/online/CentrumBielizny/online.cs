/*
 * Fetches XML offers from three fixed HTTP addresses. Each method parses the reply with
 * XmlDocument and then saves it to the given path, so only text that parses as XML reaches disk.
 * GetCheck runs GetXMLshort into a temporary file and deletes it afterwards, so the check succeeds
 * exactly when GetXMLshort does. Every method catches all exceptions, returns false and puts the
 * exception message in ErrMsg.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace ixraLio.objekty.online.CentrumBielizny
{
	public class online
	{
		public string ErrMsg { get { return errMsg; } }
		private string login = string.Empty;
		private string pwd = string.Empty;
		private string errMsg = string.Empty;


		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{

			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LCentrum", true, Conn);
			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PCentrum", true, Conn);

		}


		
		/// <summary>
		/// Pobranie towarów
		/// </summary>
		/// <param name="_fileOut">Ścieżka pliku wyjściowego</param>
		/// <returns></returns>
		public bool GetTowary(string _fileOut)
		{
			bool wynik = true;
			string temp = string.Empty;
			try
			{
				XmlDocument doc = new XmlDocument();
				webserwis klient = new webserwis();
				klient.Kodowanie = Encoding.UTF8;
				string _http = string.Format("http://bieliznacentrum.pl/oferta.xml");
				temp = klient.GET(_http);
				// klient.Error is not checked here. A failed request is detected only through an
				// exception from GET, LoadXml or Save.
				doc.LoadXml(temp);
				// Save re-serializes the parsed document, so the file reflects the DOM rather than
				// the exact bytes the server sent.
				doc.Save(_fileOut);
				wynik = true;
				this.errMsg = string.Empty;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				temp = string.Empty;
			}
			return wynik;
		}
		/// <summary>
		/// Pobranie oferty XML pelna, toWar
		/// </summary>
		/// <param name="_fileOut">Ścieżka pliku wyjściowego</param>
		/// <returns></returns>
		public bool GetXMLfull(string _fileOut)
		{
			bool wynik = true;

			string temp = string.Empty;
			try
			{
				XmlDocument doc = new XmlDocument();
				webserwis klient = new webserwis();
				klient.Kodowanie = Encoding.UTF8;
				string _http = string.Format("http://bieliznacentrum.pl/ofertaxml_full.php");
				temp = klient.GET(_http);
				// The same parse-then-save step as GetTowary applies: text that is empty or
				// malformed throws before anything is written to _fileOut.
				doc.LoadXml(temp);
				doc.Save(_fileOut);
				wynik = true;
				this.errMsg = string.Empty;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				temp = string.Empty;
			}
			return wynik;
		}
		/// <summary>
		/// Pobranie oferty XML krotkie, toWarSzcz
		/// </summary>
		/// <param name="_fileOut">Ścieżka pliku wyjściowego</param>
		/// <returns></returns>
		public bool GetXMLshort(string _fileOut)
		{
			bool wynik = true;

			string temp = string.Empty;
			try
			{
				XmlDocument doc = new XmlDocument();
				webserwis klient = new webserwis();
				klient.Kodowanie = Encoding.UTF8;
				string _http = string.Format("http://bieliznacentrum.pl/ofertaxml_short.php");
				temp = klient.GET(_http);
				// This is the same parse-then-save step, and GetCheck depends on it as its probe.
				doc.LoadXml(temp);
				doc.Save(_fileOut);
				wynik = true;
				this.errMsg = string.Empty;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				temp = string.Empty;
			}
			return wynik;
		}
		/// <summary>
		/// Test połączenia i commnunikacji ze strona producenta.
		/// </summary>
		/// <returns>Dostęp</returns>
		public bool GetCheck()
		{
			string temp = System.IO.Path.GetTempFileName();
			try
			{
				// The temporary file is removed whatever the outcome. An IOException during
				// removal is ignored so it does not hide the result.
				return GetXMLshort(temp);
			}
			finally
			{
				try { File.Delete(temp); }
				catch (IOException) { }
			}
		}
	}
}
