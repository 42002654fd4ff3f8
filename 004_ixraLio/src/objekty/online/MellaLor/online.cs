/*
 * Downloads product feeds from one fixed HTTPS host with Chilkat. GetFile posts a password as a
 * form field to a relative path and saves the response body to a file. URLs and passwords come
 * from settings in the constructor. GetB1XML and GetGoodsLineXML reduce a full URL to that path
 * and pick the matching password. GetCheck runs one download into a temporary file.
 */
using Chilkat;
using ixraLio.objekty.online.MellaLor.XML;
using System;
using System.IO;

namespace ixraLio.objekty.online.MellaLor
{
	class online
	{
		string errMsg;
		public string ErrMsg { get => errMsg; set => errMsg = value; }

		string HappyBrandsUrl = string.Empty;
		string HappyBrandsPass = string.Empty;

		string GoodsLineUrl = string.Empty;
		string GoodsLinePass = string.Empty;

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			HappyBrandsUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HappyBrandsUrl", false, Conn);
			HappyBrandsPass = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HappyBrandsPass", true, Conn);

			GoodsLineUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GoodsLineUrl", false, Conn);
			GoodsLinePass = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GoodsLinePass", true, Conn);
		}

		public bool GetFile(string _file, string _pass, string _path)
		{
			bool success;
			try
			{
				Http http = new Http();

				// Chilkat must be unlocked before any request is sent. If unlocking fails, the
				// method stops with a generic error.
				success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
				if (!success)
				{
					this.ErrMsg = "Błąd Chilkat";
					return false;
				}

				HttpRequest req = new HttpRequest();
				http.UserAgent = webserwisy.UserAgent;
				// Cookies are kept in memory only, for the lifetime of this Http object.
				http.CookieDir = "memory";
				http.SendCookies = true;
				http.SaveCookies = true;
				http.ConnectTimeout = 0;
				http.UseIEProxy = true;
				http.ReadTimeout = 0;

				req.HttpVerb = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				req.Charset = "UTF-8";
				req.Path = _path;
				req.AddParam("pass", _pass);

				HttpResponse resp = http.SynchronousRequest("mellalor.com.pl", 443, true, req);

				// Success needs both status 200 and a non-empty body, so an empty 200 reply is
				// reported as an error. WriteAllText overwrites any existing file.
				if ((resp.BodyStr != string.Empty) && (resp.StatusCode == 200))
				{
					File.WriteAllText(_file, resp.BodyStr);
					return true;
				}
				else
				{
					this.ErrMsg = "Błąd podczas pobierania oferty. Opis: " + resp.LastErrorText;
					return false;
				}
			}
			catch (Exception e)
			{
				this.ErrMsg = e.Message;
				return false;
			}
		}

		public bool GetB1XML(string fileOut)
		{
			string tmpLink = string.Empty;
			// Replace drops the site prefix wherever it occurs, so a URL without that prefix is
			// passed to GetFile unchanged.
			tmpLink = HappyBrandsUrl.Replace("https://mellalor.com.pl/", string.Empty);
			return GetFile(fileOut, HappyBrandsPass, tmpLink);
		}

		public bool GetGoodsLineXML(string fileOut, string _urlXML)
		{
			string tmpLink = string.Empty;
			tmpLink = _urlXML.Replace("https://mellalor.com.pl/", string.Empty);
			return GetFile(fileOut, GoodsLinePass, tmpLink);
		}

		public bool GetCheck()
		{
			// GetTempFileName creates an empty file. The download writes into it, and it is
			// deleted after the attempt, so only the status is returned.
			string tmp = System.IO.Path.GetTempFileName();
			bool status = GetB1XML(tmp);
			System.IO.File.Delete(tmp);
			return status;
		}
	}
}
