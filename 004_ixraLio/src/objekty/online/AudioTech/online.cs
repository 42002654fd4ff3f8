/*
 * Logs in to the AudioTech site using a link, login and password read from the registry. It then
 * either downloads the file at that link or only confirms that the login works. Both public
 * methods create a fresh Chilkat Http, unlock the component, run LogIn twice on the same objects,
 * and treat an empty FinalRedirectUrl as wrong credentials. The outcome is a bool, and the reason
 * is kept in ErrMsg, which is emptied on success.
 */
using Chilkat;
using System;

namespace ixraLio.objekty.online.AudioTech
{
	public class online
	{
		private string login;
		private string haslo;
		private string url;
		private string errMsg;

		public string ErrMsg { get => errMsg; set => errMsg = value; }

		/// <summary>
		/// All three values are read with the same idUstawienia, _registry_Logowanie and Conn. The
		/// link serves as both the login page and the download source.
		/// </summary>
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
            url = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "AudioTechLink", true, Conn);
			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AudioTechLogin", true, Conn);
			haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AudioTechHaslo", true, Conn);
		}

		public bool GetFile(string _file)
		{
			bool _return = false;
			Http http;
			HttpRequest req;
			try
			{
				http = new Chilkat.Http();

				if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
				{
					req = new Chilkat.HttpRequest();
					LogIn(http, req);

					LogIn(http, req);
					string finalUrl = http.FinalRedirectUrl;

					// The only success test is a non-empty FinalRedirectUrl left by the second
					// login GET. No redirect counts as a failed login.
					if (finalUrl != string.Empty)
					{
						// Downloads from the same url used for login and writes it to the path in
						// _file. The in-memory cookies from LogIn go with it.
						if (http.Download(url, _file) == true)
						{
							errMsg = string.Empty;
							_return = true;
						}
						else
						{
							errMsg = "Błąd podczas pobierania pliku";
							_return = false;
						}
					}
					else
					{
						_return = false;
						errMsg = "Błędne dane logowania";
					}
				}
				else
				{
					_return = false;
					errMsg = "Błąd komponentu Chilkat.";
				}
			}
			catch (Exception exc)
			{
				errMsg = exc.Message;
				_return = false;
			}
			finally
			{
				http = null;
				req = null;
			}
			return _return;
		}

		/// <summary>
		/// Sets basic credentials and in-memory cookies that are both saved and sent, so a second
		/// call reuses the first call's session. It also sets 10-minute connect and read timeouts,
		/// then GETs url. Finally it sets req to a form-encoded POST to "/".
		/// </summary>
		private void LogIn(Chilkat.Http http, Chilkat.HttpRequest req)
		{
			//	Any string automatically begins a fresh cookie collection.
			http.UserAgent = webserwisy.UserAgent;
			http.Login = login;
			http.Password = haslo;
			http.CookieDir = "memory";
			http.SendCookies = true;
			http.SaveCookies = true;
			http.ConnectTimeout = 600000;// czeka 10 minut
			http.ReadTimeout = 600000;// czeka 10 minut
									  //	First download the HTML of the main page.
			string html;
			html = http.QuickGetStr(url);

			req.HttpVerb = "POST";
			req.ContentType = "application/x-www-form-urlencoded";
			req.Path = "/";
		}

		/// <summary>
		/// Same login sequence and redirect test as GetFile, without the download.
		/// </summary>
		public bool GetCheck()
		{
			bool _return = false;
			Http http;
			HttpRequest req;
			try
			{
				http = new Chilkat.Http();

				if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
				{
					req = new Chilkat.HttpRequest();
					LogIn(http, req);
					LogIn(http, req);
					string finalUrl = http.FinalRedirectUrl;

					if (finalUrl != string.Empty)
					{
						_return = true;
						errMsg = string.Empty;
					}
					else
					{
						_return = false;
						errMsg = "Błędne dane logowania";
					}
				}
				else
				{
					_return = false;
					errMsg = "Błąd komponentu Chilkat.";
				}
			}
			catch (Exception exc)
			{
				errMsg = exc.Message;
				_return = false;
			}
			finally
			{
				http = null;
				req = null;
			}
			return _return;
		}
	}
}
