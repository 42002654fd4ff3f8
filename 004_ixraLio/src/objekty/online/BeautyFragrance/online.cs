/*
 * Fetches a product feed over HTTP from a fixed address whose query carries the password read in
 * the constructor, escaped with Uri.EscapeDataString. GetFile passes the reply through
 * zleZnaki.XmlString and writes it as UTF-8 to the given path. GetCheck fetches the same address
 * and only tests whether the reply parses as XML. Both methods check klient.Error before using the
 * reply, and both signal failure through the return value and ErrMsg.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace ixraLio.objekty.online.BeautyFragrance
{
	public class online
	{
		private string errMsg;
		public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
		private string pwd = string.Empty;

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{

			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BeautyFragranceHaslo", true, Conn);
		}
		/// <summary>
		/// Pobranie pliku xml produktów z cennika
		/// </summary>
		/// <param name="_file">Ścieżka wyjściowa pliku</param>
		/// <returns></returns>
		public bool GetFile(string _file)
		{
			bool wynik = true;
			webserwis klient;
			try
			{
				klient = new webserwis();
				klient.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
				string _http = string.Format("http://beauty-fragrance.pl/components/com_esklep/integracja.php?type=ceneo&pass={0}", Uri.EscapeDataString(pwd));
				klient.Redirect = true;
				string wyn = klient.GET(_http);
				// A non-empty klient.Error counts as failure, so nothing is written and the target
				// file is left as it was.
				if (klient.Error != string.Empty)
				{
					this.errMsg = klient.Error;
					wynik = false;
				}
				else
				{
					File.WriteAllText(_file, zleZnaki.XmlString(wyn), System.Text.Encoding.GetEncoding("UTF-8"));
					this.errMsg = string.Empty;
					wynik = true;
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				klient = null;
			}
			return wynik;
		}

		/// <summary>
		/// Pobranie katalogu produktów.
		/// </summary>
		/// <returns></returns>
		public bool GetCheck()
		{
			bool wynik = true;
			webserwis klient;
			XmlDocument doc = new XmlDocument();
			// ErrMsg is cleared first so that a passing check leaves it empty even after an
			// earlier failure.
			this.errMsg = string.Empty;
			try
			{
				klient = new webserwis();
				klient.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");

				string _http = string.Format("http://beauty-fragrance.pl/components/com_esklep/integracja.php?type=ceneo&pass={0}", Uri.EscapeDataString(pwd));
				klient.Redirect = true;
				string wyn = klient.GET(_http);
				if (klient.Error != string.Empty)
				{
					this.errMsg = klient.Error;
					wynik = false;
				}
				else
				{
					// LoadXml throws on malformed content, and the catch turns that into false
					// with the parser's message. Parsing is the real test here, and the parsed
					// document is thrown away.
					doc.LoadXml(wyn);
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				klient = null;
				doc = null;
			}
			return wynik;
		}
	}
}
