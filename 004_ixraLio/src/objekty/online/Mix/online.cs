/*
 * Logs into the Mix ASP.NET WebForms site and saves the start page reached after login. GetFile
 * first loads the login form and reads its hidden __EVENTVALIDATION and __VIEWSTATE values. It
 * posts these back with the login and password, then requests the start page through the same
 * webserwis instance. Because cookies are on, the session from the login post carries over to that
 * request. The page is written to the given file as UTF-8 unless webserwis reports an error.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ixraLio.objekty.online.Mix
{
	public class online
	{
		private string errMsg;

		public string ErrMsg
		{
			get { return this.errMsg; }
			set { this.errMsg = value; }
		}

		private string login = String.Empty;
		private string pwd = String.Empty;

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MixLogin", true, Conn);
			this.pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MixPwd", true, Conn);
		}

		public bool GetFile(string _file)
		{
			bool result = true;

			webserwis stronaMix;

			try
			{
				stronaMix = new webserwis();

				stronaMix.SSLcert = true;
				// Cookies must persist between requests; without them the start-page request would
				// not carry the login session.
				stronaMix.Use_cookies = true;
				stronaMix.Kodowanie = Encoding.GetEncoding("UTF-8");

				string loginUrl = "https://www.strefamix.com:5001/mixer_web/frmLogowanie.aspx";

				string eventValidation = String.Empty;
				string viewState = String.Empty;

				string strona = stronaMix.GET(loginUrl);

				// The lazy .*? with Singleline stops at the first closing quote, even if the value
				// spans lines.
				Regex validationRegex = new Regex(@"<input type=""hidden"" name=""__EVENTVALIDATION"" id=""__EVENTVALIDATION"" value=""(?<wartosc>(.*?))"" />", RegexOptions.Singleline);

				// The value of the event validation field is posted back with the form.
				eventValidation = validationRegex.Match(strona).Groups["wartosc"].Value.ToString();

				// This pattern is greedy and has no Singleline option, so the value runs to the
				// last closing quote followed by " />" on the same line.
				Regex viewStateRegex = new Regex(@"<input type=""hidden"" name=""__VIEWSTATE"" id=""__VIEWSTATE"" value=""(?<wartosc>(.*[^""]))"" />", RegexOptions.Multiline);
				// The value taken here comes from the viewstate field.
				viewState = viewStateRegex.Match(strona).Groups["wartosc"].Value.ToString();

				// Login, password and the hidden field values are URL encoded in the form body.
				string postData = String.Format("__EVENTTARGET=&__EVENTARGUMENT=&WebUserControlLogowanie1$Login$LoginButton=Loguj&WebUserControlLogowanie1$Login$UserName={0}&WebUserControlLogowanie1$Login$Password={1}&WebUserControlLogowanie1$Login$RememberMe=on&__EVENTVALIDATION={2}&__VIEWSTATE={3}", Uri.EscapeDataString(this.login), Uri.EscapeDataString(this.pwd), Uri.EscapeDataString(eventValidation), Uri.EscapeDataString(viewState));

				// If a hidden field is missing, its failed match yields an empty string, and the
				// form is posted with that field empty.
				strona = stronaMix.POST(loginUrl, postData);

				strona = stronaMix.GET("https://www.strefamix.com:5001/mixer_web/frmStart.aspx");

				// Error is checked only after the last request, so it reflects the state of
				// webserwis after fetching the start page.
				if (stronaMix.Error != String.Empty)
				{
					errMsg = stronaMix.Error;
					result = false;
				}
				else
				{
					File.WriteAllText(_file, strona, Encoding.GetEncoding("UTF-8"));
					this.errMsg = String.Empty;
					result = true;
				}
			}
			catch (Exception e)
			{
				this.errMsg = e.Message;
				result = false;
			}
			finally
			{
				stronaMix = null;
			}

			return result;
		}
	}
}
