using System;
using System.IO;

namespace ixraLio.objekty.online.ftoys
{
	/// <summary>
	/// The two addresses differ only in the path; the token from settings is appended straight onto
	/// the end of either one.
	/// </summary>
	class online
	{
		#region zmienne

		/// <summary>
		/// Komunikat błędu
		/// </summary>
		private string errMsg;
		/// <summary>
		/// Komunikat błędu
		/// </summary>
		public string ErrMsg
		{
			get { return errMsg; }
			set { errMsg = value; }
		}

		/// <summary>
		/// adres cennika dużego
		/// </summary>
		private string urlDuzy = string.Empty;

		/// <summary>
		/// adres cennika małego
		/// </summary>
		private string urlMaly = string.Empty;

		/// <summary>
		/// Token
		/// </summary>
		private string token = string.Empty;

		/// <summary>
		/// ścieżka pliku XML
		/// </summary>
		private string filePath = string.Empty;
		#endregion

		#region konstruktor

		/// <summary>
		/// KONSTRUKTOR
		/// </summary>
		/// <param name="_registry_Logowanie"></param>
		/// <param name="app"></param>
		/// <param name="Conn"></param>
		/// <param name="idUstawienia"></param>
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			urlDuzy = @"https://ftoys.pl/xmlapi/1/3/utf8/";
			urlMaly = @"https://ftoys.pl/xmlapi/3/1/utf8/";
			token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FToysAPI", true, Conn);
		}
		#endregion

		#region metody

		/// <summary>
		/// pobiera wybrany plik
		/// </summary>
		/// <param name="_file">ścieżka pliku docelowego</param>
		/// <param name="link">adres pliku do pobrania</param>
		/// <returns>true = plik pobrany, false = błąd</returns>
		public bool GetFile(string _file, string link)
		{

			// Works only while the base address ends with a slash, so the token becomes the last
			// path segment.
			string sUrl = string.Format(@"{0}{1}", link, token);

			try
			{
				using (Chilkat.Http http = new Chilkat.Http())
				{
					// The component is unlocked on every call; if that fails, nothing is sent and
					// ErrMsg gets a fixed message.
					bool autoryzacja = ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE");
					if (autoryzacja == true)
					{
						// Chilkat writes straight to the target file; the content is not checked
						// to be XML.
						bool success = http.Download(sUrl, _file);
						if (success == true)
							return true;
						else
						{
							ErrMsg = http.LastErrorText;
							return false;
						}
					}
					else
					{
						ErrMsg = "Błąd Chilkat";
						return false;
					}

				}
			}
			catch (Exception ex)
			{
				ErrMsg = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// pobiera plik z cennikiem dużym
		/// </summary>
		/// <returns></returns>
		public bool GetFileAll(string _file)
		{
			return GetFile(_file, urlDuzy);
		}

		/// <summary>
		/// pobiera plik z cennikiem małym
		/// </summary>
		/// <returns></returns>
		public bool GetCenyStany(string _file)
		{
			return GetFile(_file, urlMaly);
		}

		/// <summary>
		/// Check goes through the large price list and removes the temporary file afterwards.
		/// </summary>
		public bool GetCheck()
		{
			string plikTymczasowy = Path.GetTempFileName();
			var wynik = GetFileAll(plikTymczasowy);

			File.Delete(plikTymczasowy);
			return wynik;
		}
		#endregion
	}
}
