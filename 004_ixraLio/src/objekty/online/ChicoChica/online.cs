/*
 * Downloads an XML feed from a fixed HTTP address whose query holds the password read in the
 * constructor, trimmed and escaped. GetChicoChica parses the reply and saves it to the given path.
 * GetCheck fetches the same address and also rejects a document whose root element is noxml. Both
 * methods report failure as false, with the message in ErrMsg.
 */
using System;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.ChicoChica
{
	public class online
	{
		public string ErrMsg { get { return errMsg; } }
		private string xml = string.Empty;
		private string pwd = string.Empty;
		private string errMsg = string.Empty;


		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{

			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ChicoChicaPwd", true, Conn);

		}
		/// <summary>
		/// Pobranie pliku xml 
		/// </summary>
		/// <param name="_fileOut">Ścieżka pliku wyjściowego</param>
		/// <returns></returns>
		public bool GetChicoChica(string _fileOut)
		{
			bool wynik = true;
			string warTemp = string.Empty;
			// The password is trimmed before escaping, so leading or trailing spaces in the
			// setting never reach the query.
			string _http = string.Format("http://www.chicochica.pl/Integracje/Chicochica.aspx?pass={0}"
										, Uri.EscapeDataString(pwd.Trim()));
			try
			{
				XmlDocument doc = new XmlDocument();
				webserwis klient = new webserwis();
				klient.Kodowanie = Encoding.UTF8;
				warTemp = klient.GET(_http);
				doc.LoadXml(warTemp);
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
				warTemp = string.Empty;
			}
			return wynik;
		}
		/// <summary>
		/// Pobranie xml na potrzeby sprawdzenia 
		/// </summary>		
		/// <returns></returns>
		public bool GetCheck()
		{
			bool wynik = true;
			string warTemp = string.Empty;
			string _http = string.Format("http://www.chicochica.pl/Integracje/Chicochica.aspx?pass={0}"
										, Uri.EscapeDataString(pwd.Trim()));
			try
			{
				XmlDocument doc = new XmlDocument();
				webserwis klient = new webserwis();
				klient.Kodowanie = Encoding.UTF8;
				warTemp = klient.GET(_http);
				doc.LoadXml(warTemp);
				// The path "/noxml" matches only a root element with that name. Such a reply is
				// valid XML, but the check treats it as a refusal.
				XmlNode wezel = doc.SelectSingleNode("/noxml");
				if (wezel != null)
				{
					// wezel.Name can only be "noxml" here, so the message carries the element name
					// and not any text from the server.
					errMsg = string.Format(" Błąd w czasie pobierania pliku xml- {0}", wezel.Name);
					wynik = false;
				}
				else
				{
					wynik = true;
					errMsg = string.Empty;
				}

			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				warTemp = string.Empty;
			}
			return wynik;
		}


	}
}
