/*
 * Fetches price-list XML through webserwis from the two addresses the constructor loads into duzy
 * and maly. A reply is accepted only if it parses as XML and has at least one product element
 * directly under a CennikYamo root. GetFile and GetFileShort save the raw reply as UTF-8 to the
 * given path, while GetCheck runs the same test on maly without saving anything. Each returns true
 * or false, keeps the failure reason in ErrMsg, and clears ErrMsg on success.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.Yamo
{
	public class pobierz
	{
		public string ErrMsg { get { return errMsg; } }

		#region zmienne

		/// <summary>
		/// opis duzego cennika
		/// </summary>
		private string duzy = string.Empty;
		/// <summary>
		/// opis malego cennika
		/// </summary>
		private string maly = string.Empty;

		/// <summary>
		/// bład programu
		/// </summary>
		private string errMsg = string.Empty;
		#endregion

		#region konstruktor pobierz

		/// <summary>
		/// KONSTRUKTOR
		/// </summary>
		/// <param name="_registry_Logowanie"></param>
		/// <param name="app"></param>
		/// <param name="Conn"></param>
		/// <param name="idUstawienia"></param>
		public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "YAMOBig", true, Conn);
			maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "YAMOShort", true, Conn);
		}
		#endregion

		#region metody

		/// <summary>
		/// ściąganie pliku z cennikiem dużym
		/// </summary>
		/// <returns></returns>
		public bool GetFile(string _fileOut)
		{
			bool wynik = true;
			string plikTemp = string.Empty;

			try
			{
				// An empty address is reported as an error and no request is sent.
				if (duzy == string.Empty)
				{
					errMsg = "Ścieżka do pliku jest pusta.";
					wynik = false;
				}
				else
				{
					// Only this method turns on Redirect; GetFileShort and GetCheck leave it at
					// the webserwis default.
					webserwis http = new webserwis() { Kodowanie = Encoding.UTF8, Redirect = true };
					plikTemp = http.GET(duzy);

					// The server may reply with this exact plain text instead of XML. It is caught
					// here, before LoadXml would throw on it.
					if (plikTemp == "non-existent pricelist")
					{
						errMsg = "Cennik nie istnieje (link do pliku jest błędny).";
						wynik = false;
					}
					else
					{
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(plikTemp);

						// This is an absolute path, so the root must be CennikYamo. Any other
						// root, or a root with no product children, gives a count of 0.
						XmlNodeList wezly = doc.SelectNodes(@"/CennikYamo/product");

						if (wezly.Count > 0)
						{
							// Writes the downloaded text unchanged rather than the parsed
							// document, so its original formatting and declaration are kept.
							System.IO.File.WriteAllText(_fileOut, plikTemp, Encoding.UTF8);
							errMsg = string.Empty;
							wynik = true;
						}
						else
						{
							errMsg = "W pliku brak jest produktów.";
							wynik = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				wynik = false;
			}
			finally { plikTemp = string.Empty; }

			return wynik;
		}

		/// <summary>
		/// ściąganie pliku z cennikiem małym
		/// </summary>
		/// <returns></returns>
		public bool GetFileShort(string _fileOut)
		{
			bool wynik = true;
			string plikTemp = string.Empty;

			try
			{
				if (maly == string.Empty)
				{
					errMsg = "Ścieżka do pliku jest pusta.";
					wynik = false;
				}
				else
				{
					// This method does not check for the non-existent pricelist text. Such a reply
					// fails in LoadXml, and the XmlException message goes into ErrMsg.
					webserwis http = new webserwis() { Kodowanie = System.Text.Encoding.UTF8 };
					plikTemp = http.GET(maly);

					XmlDocument doc = new XmlDocument();
					doc.LoadXml(plikTemp);

					XmlNodeList wezly = doc.SelectNodes(@"/CennikYamo/product");

					if (wezly.Count > 0)
					{
						System.IO.File.WriteAllText(_fileOut, plikTemp, Encoding.UTF8);
						errMsg = string.Empty;
						wynik = true;
					}
					else
					{
						errMsg = "W pliku brak jest produktów.";
						wynik = false;
					}
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				wynik = false;
			}
			finally { plikTemp = string.Empty; }

			return wynik;
		}

		public bool GetCheck()
		{
			bool wynik = true;
			string plikTemp = string.Empty;

			try
			{
				// Only maly is tested, not duzy, so this returns true when maly works even if duzy
				// is broken.
				if (maly == string.Empty)
				{
					errMsg = "Ścieżka do pliku jest pusta.";
					wynik = false;
				}
				else
				{
					webserwis http = new webserwis() { Kodowanie = Encoding.GetEncoding(@"UTF-8") };
					plikTemp = http.GET(maly);

					if (plikTemp == "non-existent pricelist")
					{
						errMsg = "Plik cennika o podanym adresie nie istnieje.";
						wynik = false;
					}
					else
					{
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(plikTemp);
						XmlNodeList wezly = doc.SelectNodes(@"/CennikYamo/product");

						if (wezly.Count > 0)
						{
							errMsg = string.Empty;
							wynik = true;
						}
						else
						{
							errMsg = "W pliku brak jest produktów.";
							wynik = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				wynik = false;
			}
			finally { plikTemp = string.Empty; }

			return wynik;
		}
		#endregion
	}
}
