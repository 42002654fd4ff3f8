using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.Wlasny
{
	/// <summary>
	/// Generic source configured per distributor: every setting key ends with the distributor
	/// number, for example WlasnyLink_7 when the number is 7.
	/// </summary>
	public class online
	{
		#region zmienne
		private string errMsg;

		public string ErrMsg
		{
			get { return errMsg; }
			set { errMsg = value; }
		}

		/// <summary>
		/// adres cennika dużego
		/// </summary>
		private string link = string.Empty;
		/// <summary>
		/// lista parametrów cennika dużego
		/// </summary>
		private string post = string.Empty;
		/// <summary>
		/// adres rozmiarów
		/// </summary>
		private string wielkosci = string.Empty;
		/// <summary>
		/// adres cennika małego
		/// </summary>
		private string maly = string.Empty;
		/// <summary>
		/// login
		/// </summary>
		private string login = string.Empty;
		/// <summary>
		/// hasło
		/// </summary>
		private string haslo = string.Empty;
		/// <summary>
		/// flaga określająca, czy do pobrania cennika wymagana jest autoryzacja AbStore
		/// </summary>
		private bool czyLogowanieAbStore;
		#endregion

		#region konstruktor online

		/// <summary>
		/// KONSTRUKTOR
		/// </summary>
		/// <param name="_registry_Logowanie"></param>
		/// <param name="_dystrybutor"></param>
		/// <param name="Conn"></param>
		/// <param name="idUstawienia"></param>
		public online(string _registry_Logowanie, int _dystrybutor, string Conn, string idUstawienia)
		{
			link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, @"WlasnyLink_" + _dystrybutor.ToString(), true, Conn);
			post = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, @"WlasnyPost_" + _dystrybutor.ToString(), true, Conn);
			maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, @"WlasnyLink_Dostepnosc_" + _dystrybutor.ToString(), true, Conn);
			wielkosci = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, @"WlasnyLink_Rozmiar_" + _dystrybutor.ToString(), true, Conn);
			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, @"WlasnyLogin_" + _dystrybutor.ToString(), true, Conn);
			haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, @"WlasnyHaslo_" + _dystrybutor.ToString(), true, Conn);
			// The check runs the query in the constructor, so a database error is swallowed and
			// counts as no AbStore login.
			czyLogowanieAbStore = CzyAbStoreAuth(_dystrybutor, Conn);
		}
		#endregion

		#region metody

		/// <summary>
		/// sprawdza ustawienie w bazie danych, czy do pobrania pliku z cennikiem wymagana jest autoryzacja AbStore
		/// </summary>
		/// <param name="_dystrybutor"></param>
		/// <param name="ConnStr"></param>
		/// <returns></returns>
		private bool CzyAbStoreAuth(int _dystrybutor, string ConnStr)
		{
			try
			{
				using (SqlConnection conn = new SqlConnection(ConnStr))
				{
					conn.Open();

					DataTable data = new DataTable();
					// tworzymy obiekt polecenia
					SqlCommand cmdQuery = new SqlCommand(@"SELECT dysc_Plik FROM dystrybutor_plik WHERE dysc_Dystrybutor = @dystrybutor;", conn);
					cmdQuery.CommandType = System.Data.CommandType.Text;
					cmdQuery.Parameters.Add(@"@dystrybutor", SqlDbType.Int).Value = _dystrybutor;
					cmdQuery.ExecuteNonQuery();
					SqlDataAdapter daQuery = new SqlDataAdapter(cmdQuery);
					daQuery.Fill(data);
					int id = 0;
					foreach (DataRow DR in data.Rows)
					{
						id = int.Parse(DR[0].ToString());
						break;
					}

					if (41 == id)
						return true;
					else
						return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
		/// <summary>
		/// pobiera plik z cennikiem dużym
		/// </summary>
		/// <returns></returns>
		public bool GetFile(string _file)
		{
			// Priority: AbStore auth first, then GET when no POST parameters are set, otherwise
			// POST.
			if (czyLogowanieAbStore == true)
				return FileAbStoreAuth(_file, link);
			else if (post == string.Empty)
				return FileGET(_file, link);
			else
				return FilePOST(_file);
		}

		/// <summary>
		/// pobiera plik z informacjami o rozmiarach
		/// </summary>
		/// <returns></returns>
		public bool GetRozmiar(string _file)
		{
			return FileGET(_file, wielkosci);
		}

		/// <summary>
		/// pobiera plik z informacjami o dostępności
		/// </summary>
		/// <returns></returns>
		public bool GetDostepnosc(string _file)
		{
			return FileGET(_file, maly);
		}

		/// <summary>
		/// zwraca odpowiedź z metodą POST
		/// </summary>
		/// <param name="_file"></param>
		/// <returns></returns>
		private bool FilePOST(string _file)
		{
			bool wynik = false;
			Chilkat.Http rqs_pobierz_plik;
			Chilkat.HttpRequest req;
			Chilkat.HttpResponse respOne = null;

			try
			{
				rqs_pobierz_plik = new Chilkat.Http();
				bool autoryzacja = ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE");

				if (autoryzacja == true)
				{
					req = new Chilkat.HttpRequest();

					rqs_pobierz_plik.UserAgent = webserwisy.UserAgent;
					rqs_pobierz_plik.CookieDir = @"memory";
					rqs_pobierz_plik.SendCookies = true;
					rqs_pobierz_plik.SaveCookies = true;

					Uri uri = new Uri(link);

					// Zainicjowanie pól zapytania
					req.HttpVerb = @"POST";
					req.ContentType = @"application/x-www-form-urlencoded";
					req.Path = uri.AbsolutePath;

					// Parameters use the form a=1&b=2; a pair without exactly one '=' is skipped,
					// so values that contain '=' are dropped.
					string[] pamety = post.Split(Convert.ToChar(@"&"));

					foreach (var param in pamety)
					{
						string[] v = param.Trim().Split(Convert.ToChar(@"="));

						if (v.Length == 2)
							req.AddParam(v[0].Trim(), v[1].Trim());
					}

					// TLS is switched on only for port 443; an https address on any other port is
					// sent without TLS.
					respOne = rqs_pobierz_plik.SynchronousRequest(uri.Host, uri.Port, uri.Port == 443, req);

					if (respOne != null)
					{
						// The DOCTYPE is removed so the saved XML does not point to an external
						// DTD, and the file is written in the charset the response reports, or in
						// UTF-8 when none is reported.
						File.WriteAllText(_file, zleZnaki.XmlString(respOne.BodyStr.Replace("<!DOCTYPE pasaz:Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)), string.IsNullOrWhiteSpace(respOne.Charset) ? Encoding.UTF8 : Encoding.GetEncoding(respOne.Charset));
						errMsg = string.Empty;
						wynik = true;
					}
					else
					{
						errMsg = "Błąd podczas pobierania pliku";
						wynik = false;
					}
				}
				else
				{
					wynik = false;
					errMsg = "Błąd komponentu Chilkat.";
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				wynik = false;
			}
			finally
			{
				rqs_pobierz_plik = null;
				req = null;
				respOne = null;
			}

			return wynik;
		}

		/// <summary>
		/// pobiera plik cennika metodą GET
		/// </summary>
		/// <returns></returns>
		private bool FileGET(string _file, string _url)
		{
			bool wynik = true;
			Chilkat.Http http;
			try
			{
				http = new Chilkat.Http();
				bool autoryzacja = ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE");

				if (autoryzacja == true)
				{
					http.UserAgent = webserwisy.UserAgent;
					http.CookieDir = @"memory";
					http.SendCookies = true;
					http.SaveCookies = true;
					http.UseIEProxy = true;
					// The read timeout is in seconds with Chilkat, so a slow large feed gets about
					// five minutes.
					http.ReadTimeout = 320;

					string xmlCennik = http.QuickGetStr(_url);
					// Null means the request failed; the status text is taken from Chilkat's XML
					// log to describe the failure.
					if (xmlCennik == null)
					{
						wynik = false;
						errMsg = "Błąd autoryzacji. Opis: " + sftp.ErrorXml("QuickGetStr", http.LastErrorXml, "/ChilkatLog/QuickGetStr/httpRequestStr/a_quickReq/quickHttpRequest/statusText");
					}
					else
					{
						// Parsing is only used to validate the body and read the declared
						// encoding; the file keeps the raw text with DOCTYPEs stripped and invalid
						// XML characters removed.
						System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(xmlCennik));
						// Without a declaration or with an empty encoding, UTF-8 is used.
						Encoding encoding = doc.Declaration != null && !string.IsNullOrWhiteSpace(doc.Declaration.Encoding) ? Encoding.GetEncoding(doc.Declaration.Encoding) : Encoding.UTF8;
						File.WriteAllText(_file, zleZnaki.RemoveInvalidXmlChars(xmlCennik.Replace("<!DOCTYPE pasaz:Envelope SYSTEM \"loadOffers.dtd\">", string.Empty).Replace("<!DOCTYPE Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)), encoding);
					}
				}
				else
				{
					wynik = false;
					errMsg = "Błąd komponentu Chilkat.";
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				wynik = false;
			}
			finally
			{
				http = null;
			}

			return wynik;
		}

		public bool GetCheck()
		{
			string plikTemp = Path.GetTempFileName();
			var wynik = GetFile(plikTemp);

			File.Delete(plikTemp);
			return wynik;
		}

		/// <summary>
		/// pobiera plik XML za pomocą autoryzacji basic AbStore
		/// </summary>
		/// <param name="_file"></param>
		/// <param name="_url"></param>
		/// <returns></returns>
		public bool FileAbStoreAuth(string _file, string _url)
		{
			// Both login and password must be set; otherwise no request is sent.
			if (!string.IsNullOrWhiteSpace(login) && !string.IsNullOrWhiteSpace(haslo))
			{
				bool wynik = true;
				try
				{
					HttpHelpers.output r = HttpHelpers.GetAbStoreAuthHttp(_url, login, haslo, @"-");

					if (r.Wynik == false)
					{
						errMsg = r.ErrMsg;
						wynik = false;
					}
					else
					{
						// The content is always saved as UTF-8, whatever encoding the source
						// declares.
						File.WriteAllText(_file, r.Content, Encoding.UTF8);
						errMsg = string.Empty;
						wynik = true;
					}
				}
				catch (Exception ex)
				{
					errMsg = ex.Message;
					wynik = false;
				}

				return wynik;
			}
			else
			{
				errMsg = "Brak loginu i/lub hasła. Pobieranie pliku zakończyło się niepowodzeniem.";
				return false;
			}
		}
		#endregion
	}
}
