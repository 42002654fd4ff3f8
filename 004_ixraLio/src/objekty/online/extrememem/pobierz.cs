/*
 * Fetches a CSV price list by posting the login and password, read in the constructor, as form
 * fields to a fixed HTTP address. The reply is written to the given file. GetCheck runs a full
 * GetCeny into a temporary file and deletes that file afterwards, so the check and the real
 * download share one path.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.extrememem
{
	public class pobierz
	{
		public string ErrMsg { get { return errMsg; } }
		private string login = string.Empty;
		private string pwd = string.Empty;
		private string errMsg = string.Empty;


		public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{

			pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PExtremeMem", true, Conn);
			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LExtremeMem", true, Conn);

		}

		/// <summary>
		/// Attempts a login and fetches the file
		/// </summary>
		/// <returns></returns>
		public bool GetCheck()
		{
			string _fileOut = System.IO.Path.GetTempFileName();
			try
			{
				return GetCeny(_fileOut);
			}
			finally
			{
				// An IOException while deleting is ignored, so the result of GetCeny is still
				// returned.
				try { File.Delete(_fileOut); }
				catch (IOException) { }
			}
		}

		/// <summary>
		/// Pobranie ofert w cenach zakupu
		/// </summary>
		/// <param name="_fileOut">plik wyjściowy</param>
		/// <returns></returns>
		public bool GetCeny(string _fileOut)
		{
			bool wynik = true;
			
			webserwis klient;
			try
			{
				// Both values are percent-escaped so they form a valid form body. For example, a
				// password "a&b" is sent as "a%26b".
				string _post = string.Format("login={0}&pwd={1}", Uri.EscapeDataString(login), Uri.EscapeDataString(pwd));
				klient = new webserwis();
				string wyn = klient.POST("http://www.extrememem.com/SSE/cennik.aspx?type=csv", _post);
				// The reply is written before klient.Error is checked, so the file exists even
				// when the method then returns false.
				File.WriteAllText(_fileOut, wyn);
				if (klient.Error != string.Empty)
				{
					wynik = false;
					errMsg = klient.Error;
				}
				else
				{
					wynik = true;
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
		/// <summary>
		/// Pobranie pliku xml
		/// </summary>
		/// <param name="_path">Ścieżka do pliku wynikowego</param>
		/// <returns></returns>
		public bool GetFileXML(string _path)
		{
			var result = true;

			return result;
		}
	}
}
