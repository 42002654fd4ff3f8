/*
 * Connects over FTP, or over SFTP when the setting enables it, using the host, port, remote path
 * and credentials read in the constructor. GetCheck tests the connection through
 * ftpconnect.TestPolaczenia. GetFile downloads one remote file in binary mode to a local path.
 * Both refuse to connect when the login, password or host is empty, and both report through their
 * result and ErrMsg.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.online.eet
{
	public class pobierz
	{
		public string ErrMsg { get { return errMsg; } }
		private string login = string.Empty;
		private string pwd = string.Empty;
        private string host = string.Empty;
		private bool tryb = false;
		private bool sftp = false;
		private string errMsg = string.Empty;
		private string sciezka = string.Empty;
		/// <summary>
		/// Default port used when the PortEET setting is missing or not a number.
		/// </summary>
		private int port = 21;

		public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{


			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginEET", true, Conn);
			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdEET", true, Conn);
			host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostEET", true, Conn);
			// This flag, like the SFTP flag below, is true only for the exact text "True".
			tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybEET", true, Conn) == "True" ? true : false;
			sftp = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SFTPEET", true, Conn) == "True" ? true : false;
			sciezka = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkPlikEET", true, Conn);
			int portTemp;
			// For example, "2222" sets port 2222, while "abc" or an empty string keeps 21.
			if (int.TryParse(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortEET", true, Conn), out portTemp)) port = portTemp;
		}

		public bool GetCheck()
		{
			bool wynik = true;
			string temp = string.Empty;
			ftpconnect f;
			try
			{
				if (login==string.Empty || pwd==string.Empty || host == string.Empty)
				{
					errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz Host w Automat->Logowanie.";
					wynik = false;
				}
				else
				{
					f = new ftpconnect();
					f.Host = host;
					f.User = login;
					f.Password = pwd;
					f.UsePasive = tryb;
					// UseSFTP is only ever set to true here. Otherwise it keeps whatever value
					// ftpconnect starts with.
					if (sftp) f.UseSFTP = true;
					f.Port = port;
					List<string> poloczenie = f.TestPolaczenia();

					// Any non-empty list counts as a working connection, and an empty one takes
					// its message from f.Error.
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
				if (login == string.Empty || pwd == string.Empty || host == string.Empty)
				{
					errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz Host w Automat->Logowanie.";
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
					if (sftp) f.UseSFTP = true;
					f.Port = port;
					string _plik_http_do_pobrania = string.Empty;
					// A path that is empty or whitespace falls back to "/eet".
					if (!string.IsNullOrWhiteSpace(sciezka))
						_plik_http_do_pobrania = sciezka;
					else _plik_http_do_pobrania = "/eet";
					f.Download(_plik_http_do_pobrania, _fileOut);
					// Download reports problems through f.Error, and whitespace-only text counts
					// as success. errMsg is not cleared on success, so an earlier message can
					// remain.
					if (!string.IsNullOrWhiteSpace(f.Error))
					{
						errMsg = f.Error;
						wynik = false;
					}
					else
					{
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
