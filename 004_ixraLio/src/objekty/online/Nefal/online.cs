/*
 * Checks and downloads a product file whose link is read through rejestry.GetRejestry, using a
 * Chilkat HTTP client set up the same way in both methods: redirects followed, basic
 * authentication on, and the user agent from webserwisy. Each method refuses to run when the link
 * is blank and reports problems through ErrMsg and a false result.
 */
using System;
using System.ComponentModel;
using ixraLio.Eksport;

namespace ixraLio.objekty.online.Nefal
{
	class online
	{
		private string LinkDoPliku { get; set; }
		private string app;
		private string sklep;
		private readonly string ConnStr;
		public string ErrMsg { get; private set; }

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			this.app = app;
			this.sklep = idUstawienia;
			this.ConnStr = Conn;

			this.LinkDoPliku = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuNefal", true, Conn);
		}

		public bool GetCheck()
		{
			bool ok = true;

			if (string.IsNullOrWhiteSpace(this.LinkDoPliku))
			{
				ok = false;
				this.ErrMsg = "Brak linku do pliku, prosimy o jego podanie przed próbą sprawdzenia poprawności integracji.";
			}
			else
			{
				try
				{
					Chilkat.Http bc = new Chilkat.Http();

					// Requests are sent only after the component unlock succeeds; otherwise the
					// method fails with an initialisation message.
					if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
					{
						bc.UrlDecode("utf-8");
						bc.FollowRedirects = true;
						bc.BasicAuth = true;
						bc.UserAgent = webserwisy.UserAgent;

						string resultText = bc.QuickGetStr(this.LinkDoPliku);
						// A blank body counts as failure even when the request itself went
						// through, and this path leaves ErrMsg untouched.
						if (string.IsNullOrWhiteSpace(resultText))
						{
							ok = false;
						}
					}
					else
					{
						ok = false;
						this.ErrMsg = "Nie udało się zainicjować komponentu HTTP.";
					}
				}
				catch (Exception ex)
				{
					ok = false;
					this.ErrMsg = ex.Message;
				}
			}

			return ok;
		}

		public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
		{
			bool ok = true;
			if (string.IsNullOrWhiteSpace(this.LinkDoPliku))
			{
				ok = false;
				this.ErrMsg = "Prosimy o podanie linku do pliku";
			}
			else
			{
				try
				{
					Chilkat.Http bc = new Chilkat.Http();


					if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
					{
						bc.UrlDecode("utf-8");
						bc.FollowRedirects = true;
						bc.BasicAuth = true;
						bc.UserAgent = webserwisy.UserAgent;

						// The download's own result is returned directly, so a failed download
						// returns false without writing ErrMsg.
						return bc.Download(this.LinkDoPliku, _file);
					}
					else
					{
						ok = false;
						ErrMsg = "Nie udało się zainicjować komponentu HTTP.";
					}
				}
				catch (Exception ex)
				{
					ok = false;
					ErrMsg = ex.Message;
				}
			}

			return ok;
		}
	}
}
