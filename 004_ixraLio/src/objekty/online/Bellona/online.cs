/*
 * Downloads a product export from a fixed HTTP address straight to disk with WebClient, using no
 * stored settings. GetCheck reuses GetFile with a temporary file and removes that file afterwards,
 * so each check costs one full download.
 */
using System;
using System.IO;
using System.Text;
using System.Net;

namespace ixraLio.objekty.online.Bellona
{
	public class online
	{
		private string errMsg;
		public string ErrMsg { get { return errMsg; } set { errMsg = value; } }

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			rejestry rej = new rejestry();
			rej.Soft = _registry_Logowanie;
		}
		/// <summary>
		/// Pobranie pliku xml produktów z cennika
		/// </summary>
		/// <param name="_file">Ścieżka wyjściowa pliku</param>
		/// <returns></returns>
		public bool GetFile(string _file)
		{
			bool wynik = true;
			try
			{
				WebClient client = new WebClient();
				client.Encoding = System.Text.Encoding.Default;
				string _http = "http://ksiegarnia.bellona.pl/eksport_danych.php";
				// DownloadFile throws on network or HTTP errors, and the catch maps any exception
				// to false with its message. A successful download clears ErrMsg.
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
			string temp = System.IO.Path.GetTempFileName();
			try
			{
				return GetFile(temp);
			}
			finally
			{
				// An IOException while deleting the file is swallowed, so it cannot replace the
				// result of the download.
				try { File.Delete(temp); }
				catch (IOException) { }
			}
		}
	}
}
