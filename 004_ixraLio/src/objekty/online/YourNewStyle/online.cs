/*
 * Downloads one XML feed whose address is built from a stored login and password, checks that the
 * reply is well-formed XML, and saves it to the given path. GetCheck calls GetFile with a
 * temporary file and deletes that file afterwards. Both return true or false and give the reason
 * in ErrMsg.
 */
using System;
using System.Text;
using System.Xml.Linq;

namespace ixraLio.objekty.online.YourNewStyle
{
	public class online
	{
		#region zmienne

		/// <summary>
		/// Login
		/// </summary>
		private string login = string.Empty;
		/// <summary>
		/// hasło
		/// </summary>
		private string pwd = string.Empty;
		/// <summary>
		/// Błąd
		/// </summary>
		public string ErrMsg { get; private set; }

		#endregion

		#region konstruktor

		/// <summary>
		/// KONSTRUKTOR
		/// </summary>
		/// <param name="_registry_Logowanie"></param>
		/// <param name="app"></param>
		/// <param name="Conn"></param>
		/// <param name="idUstawienia"></param>
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginYNS", true, Conn);
			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HasloYNS", true, Conn);
		}

		#endregion

		#region metody

		public bool GetFile(string fileOut)
		{
			bool wynik = true;

			try
			{
				webserwis http = new webserwis() { Kodowanie = Encoding.UTF8, Redirect = true };
				// Both credentials are escaped as path segments, so a login such as a/b becomes
				// a%2Fb and cannot add an extra segment.
				var odpowiedz = http.GET(string.Format("https://yournewstyle.pl/xml/{0}/{1}", Uri.EscapeDataString(login), Uri.EscapeDataString(pwd)));

				if (string.IsNullOrWhiteSpace(http.Error))
				{
					// Parsing rejects a reply that is not XML. The file is written by
					// XDocument.Save, so it is re-serialized rather than a copy of the raw text.
					XDocument parsedDoc = XDocument.Parse(odpowiedz);
					parsedDoc.Save(fileOut);
				}
				else
				{
					ErrMsg = http.Error;
					wynik = false;
				}
			}
			catch (System.Xml.XmlException ex)
			{
				ErrMsg = string.Format(@"Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: {0}", ex.Message);
				wynik = false;

			}
			catch (Exception ex)
			{
				ErrMsg = ex.Message;
				wynik = false;
			}

			return wynik;
		}

		public bool GetCheck()
		{
			string plikTemp = System.IO.Path.GetTempFileName();
			var wynik = GetFile(plikTemp);
			System.IO.File.Delete(plikTemp);

			return wynik;
		}
		#endregion
	}
}
