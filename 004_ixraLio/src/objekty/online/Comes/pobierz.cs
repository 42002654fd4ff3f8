/*
 * Fetches XML from a link read in the constructor and trimmed, checks klient.Error, then parses
 * the reply with XDocument and saves it. GetCheck runs GetFile into a temporary file and deletes
 * that file afterwards.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Text;
using System.IO;

namespace ixraLio.objekty.online.Comes
{
	public class pobierz
	{
		public string ErrMsg { get; private set; }

		private string link;

		public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ComesLink", true, Conn).Trim();
		}

		public bool GetFile(string _fileOut)
		{
			bool wynik = true;

			try
			{
				webserwis klient = new webserwis() { Kodowanie = Encoding.UTF8 };
				string response = klient.GET(link);

				// An error text that is only whitespace counts as no error. Only real text marks a
				// failure.
				if (string.IsNullOrWhiteSpace(klient.Error))
				{
					XDocument xdoc = XDocument.Parse(response);
					xdoc.Save(_fileOut);
				}
				else
				{
					wynik = false;
					ErrMsg = klient.Error;
				}
			}			
			catch (XmlException e)
			{
				ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + e.Message;
				wynik = false;
			}
			catch (Exception e)
			{
				ErrMsg = e.Message;
				wynik = false;
			}
			
			return wynik;
		}

		public bool GetCheck()
		{
			string temp = Path.GetTempFileName();
			bool wynik = GetFile(temp);
			// An exception from File.Delete is not caught here, so it propagates to the caller.
			File.Delete(temp);

			return wynik;
		}
	}
}
