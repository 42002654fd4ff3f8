/*
 * Downloads a dated CSV file over FTP from a fixed host. The login, password and passive-mode flag
 * are read once in the constructor through rejestry.GetRejestry. GetCheck and GetFile both refuse
 * to connect when the login or password is empty. Both report the outcome through their boolean
 * result and through ErrMsg, which keeps its last value between calls.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Bard
{
	public class pobierz
	{
		public string ErrMsg { get { return errMsg; } }
		private string login = string.Empty;
		private string pwd = string.Empty;
		private string host = "bard.pl";
		private bool tryb = false;
		private string errMsg = string.Empty;


		public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{

			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LBard", true, Conn);
			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PBard", true, Conn);
			// The flag is true only for the exact text "True". Any other value, including "true"
			// or an empty string, leaves passive mode off.
			tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybBard", true, Conn) == "True" ? true : false;
		}

		public bool GetCheck()
		{
			bool wynik = true;
			string temp = string.Empty;
			ftpconnect f;
			try
			{
				if (login==string.Empty || pwd==string.Empty)
				{
					errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
					wynik = false;
				}
				else
				{
					f = new ftpconnect();
					f.Host = host;
					f.User = login;
					f.Password = pwd;
					f.UsePasive = tryb;
					// TestPolaczenia decides success on its own: a list with at least one entry
					// means the connection works. An empty list means failure, and the message is
					// taken from f.Error.
					List<string> poloczenie = f.TestPolaczenia();

					if (poloczenie.Count > 0) wynik = true;
					else
					{
						errMsg = f.Error;
						wynik = false;
					}
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				f = null;
				temp = string.Empty;
			}
			return wynik;
		}

		public bool GetFile(string _fileOut)
		{
			bool wynik = false;
			string tempSciezki = string.Empty;
			ftpconnect f;
			try
			{
				if (login == string.Empty || pwd == string.Empty)
				{
					errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
					wynik = false;
				}
				else
				{
					f = new ftpconnect();
					f.UseBinary = true;
					f.Host = host;
					f.User = login;
					f.Password = pwd;
					f.UsePasive = tryb;
					// The remote name comes from the local date, with month and day padded to two
					// digits. For example, year Y, month 3 and day 5 give "/bard_Y_03_05.csv".
					string _plik_http_do_pobrania = string.Format("/bard_{0}_{1}_{2}.csv",
																				DateTime.Now.Year.ToString(),
																				DateTime.Now.Month.ToString().PadLeft(2, Convert.ToChar("0")),
																				DateTime.Now.Day.ToString().PadLeft(2, Convert.ToChar("0")));
					f.Download(_plik_http_do_pobrania, _fileOut);
					// Download reports its outcome through f.Error rather than an exception. Any
					// non-empty text counts as failure and is stored with the prefix "FTP: ".
					if (f.Error != string.Empty)
					{
						errMsg = "FTP: " + f.Error;
						wynik = false;
					}
					else
					{
						errMsg = string.Empty;
						wynik = true;
					}
				}
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				wynik = false;
			}
			finally
			{
				f = null;
				tempSciezki = string.Empty;
			}
			return wynik;
		}
	}
}
