/*
 * Downloads a fixed MadTech XML address with Basic authentication through
 * HttpHelpers.GetBasicHttp, using a login and password from settings. GetFile writes the returned
 * content to the given path, while GetCheck makes the same request and discards the content. Both
 * report failures in ErrMsg, taken either from the helper's message or from an exception.
 */
using System;
using System.IO;
using System.Text;
using System.Web.Services.Description;

namespace ixraLio.objekty.online.MadTech
{
	public class online
	{
		private string errMsg;

		public string ErrMsg
		{
			get { return errMsg; }
			set { errMsg = value; }
		}

		private string login = String.Empty;
		private string pwd = String.Empty;
		private string ID = String.Empty;

		private const string url = "http://system.caseking-b2b.pl/xml/elralin/elralin.xml";

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LMadTech", true, Conn);
			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PMadTech", true, Conn);
		}

		public bool GetFile(string _file)
		{
			bool result = true;

			try
			{
				HttpHelpers.output o = HttpHelpers.GetBasicHttp(url, login, pwd, "-");

				// A false Wynik means the request failed inside the helper; its message is passed
				// on and nothing is written.
				if (o.Wynik == false)
				{
					this.errMsg = o.ErrMsg;
					result = false;
				}
				else
				{
					// Encoding.UTF8 has a preamble, so File.WriteAllText starts the file with a
					// UTF-8 byte order mark.
					File.WriteAllText(_file, o.Content, Encoding.UTF8);
					this.errMsg = String.Empty;
					result = true;
				}
			}
			catch (Exception e)
			{
				this.errMsg = e.Message;
				result = false;
			}

			return result;
		}

		public bool GetCheck()
		{
			bool result = true;

			try
			{
				HttpHelpers.output o = HttpHelpers.GetBasicHttp(url, login, pwd, "-");

				if (o.Wynik == false)
				{
					this.errMsg = o.ErrMsg;
					result = false;
				}
				else
				{					
					this.errMsg = String.Empty;
					result = true;
				}
			}
			catch (Exception e)
			{
				this.errMsg = e.Message;
				result = false;
			}

			return result;
		}
	}
}
