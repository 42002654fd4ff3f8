/*
 * Downloads CSV files from a fixed HTTP address; the typ and id parameters choose the file, and
 * two values read in the constructor go in as user and wer. GetDuzyCSV and GetDostepnosciCSV save
 * straight to disk with WebClient. GetCheck requests the first file through webserwis. It fails
 * when klient.Error is set or the reply is empty, and it writes nothing.
 */
using System;
using System.Text;
using System.Net;
using System.Xml;


namespace ixraLio.objekty.online.g3poland
{
	public class online
	{
		private string errMsg;
		public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
		private string id = string.Empty;
		private string verify = string.Empty;

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{

			id = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "userG3Poland", true, Conn);
			verify = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "werG3Poland", true, Conn);

		}

		/// <summary>
		/// Plik CSV w wersji b. dużej
		/// </summary>
		/// <param name="_file">Ścieżka wyjściowa pliku</param>
		/// <returns>prawda/fałsz</returns>
		public bool GetDuzyCSV(string _file)
		{
			bool wynik = true;
			try
			{
				WebClient client = new WebClient();
				// WebClient applies Encoding only to string-based calls. DownloadFile stores the
				// raw bytes, so the file keeps the server's encoding.
				client.Encoding = System.Text.Encoding.GetEncoding("ISO-8859-2");
				// typ=opis with id=1 selects the file that GetCheck also probes.
				string _http = string.Format("http://www.g3poland.com/csv_pobierz.php?user={0}&wer={1}&typ=opis&id=1", id, verify);
				client.DownloadFile(_http, _file);
				this.errMsg = string.Empty;
				wynik = true;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				
			}
			return wynik;
		}

		/// <summary>
		/// Plik CSV z dostępnościami towarów
		/// </summary>
		/// <param name="_file">Ścieżka wyjściowa pliku</param>
		/// <returns>prawda/fałsz</returns>
		public bool GetDostepnosciCSV(string _file)
		{
			bool wynik = true;
			try
			{
				WebClient client = new WebClient();
				client.Encoding = System.Text.Encoding.GetEncoding("ISO-8859-2");
			
				// typ=magazyn with id=41 selects this file. Only these two parameters differ from
				// GetDuzyCSV.
				string _http = string.Format("http://www.g3poland.com/csv_pobierz.php?user={0}&wer={1}&typ=magazyn&id=41", id, verify);
				client.DownloadFile(_http, _file);
				this.errMsg = string.Empty;
				wynik = true;
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				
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
			XmlDocument doc = new XmlDocument();
			// ErrMsg is cleared first so that a passing check leaves it empty.
			this.errMsg = string.Empty;
			webserwis klient;
			try
			{
				klient = new webserwis();
				klient.Kodowanie = System.Text.Encoding.GetEncoding("iso-8859-2");
				string _http = string.Format("http://www.g3poland.com/csv_pobierz.php?user={0}&wer={1}&typ=opis&id=1", id, verify);
				klient.Redirect = true;
				string wyn = klient.GET(_http);
				if (klient.Error != string.Empty)
				{
					this.errMsg = klient.Error;
					wynik = false;
				}
				else if (wyn == string.Empty)
				{
					wynik = false;
					this.errMsg = "Strona nie zawiera danych CSV.";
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
	}
}
