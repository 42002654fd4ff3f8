/*
 * Downloads MariolaFruwa XML feeds with WebClient from three addresses kept in settings: large,
 * small and sizes. Each Get method copies one address to the given path. GetCheck downloads one of
 * them into a temporary file only to confirm it can be reached.
 */
using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.MariolaFruwa
{
	public class online
	{
		public string ErrMsg
		{
			get { return this.errMsg; }
		}

		private string duzy = String.Empty;
		private string rozmiary = String.Empty;
		private string maly = String.Empty;

		private string errMsg = String.Empty;

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MariolaFruwaDuzyXML", true, Conn);
			maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MariolaFruwaMalyXML", true, Conn);
			rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MariolaFruwaRozmiaryXML", true, Conn);
		}

		public bool GetCheck()
		{
			bool result = false;
			string link = String.Empty;

			try
			{
				// Jaki plik testować?

				if (rozmiary != string.Empty)
				{
					// The preference order is sizes, then small, then large. For example, if sizes
					// is empty and small is set, the small feed is tested.
					link = rozmiary;
				}
				else if (maly != string.Empty)
				{
					link = maly;
				}
				else if (duzy != string.Empty)
				{
					link = duzy;
				}

				// GetTempFileName creates an empty file, which DownloadFile then overwrites.
				string _fileOut = Path.GetTempFileName();

				// Pobierz

				WebClient client = new WebClient();

				// If all three addresses are empty, link stays empty and this call throws; the
				// catch then returns false with the exception message.
				client.DownloadFile(link, _fileOut);

				result = true;

				// Czyść temp

				if (File.Exists(_fileOut))
				{
					File.Delete(_fileOut);
				}
			}
			catch (Exception e)
			{
				this.errMsg = e.Message;
				result = false;
			}

			return result;
		}


		public bool GetDuzyXML(string _fileOut)
		{
			bool result = false;

			try
			{
				WebClient client = new WebClient();

				// The address is used exactly as read from settings; an empty one makes the
				// download throw and the method return false.
				client.DownloadFile(duzy, _fileOut);

				result = true;
			}
			catch (Exception e)
			{
				this.errMsg = e.Message;
				result = false;
			}

			return result;
		}

		public bool GetMalyXML(string _fileOut)
		{
			bool result = false;

			try
			{
				WebClient client = new WebClient();

				client.DownloadFile(maly, _fileOut);

				result = true;
			}
			catch (Exception e)
			{
				this.errMsg = e.Message;
				result = false;
			}

			return result;
		}

		public bool GetRozmiaryXML(string _fileOut)
		{
			bool result = false;

			try
			{
				WebClient client = new WebClient();

				client.DownloadFile(rozmiary, _fileOut);

				result = true;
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
