/*
 * Downloads MaxComputers feeds, with addresses and credentials taken from settings. The main feed
 * goes through the inherited SimpleXmlDownloader.DownloadTextFile as UTF-8. The small
 * price-and-stock feed goes through GetFile using Chilkat. GetCheck downloads the main feed into a
 * temporary file and deletes it, reporting only success or failure.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.MaxComputers
{
	public class online : ixraLio.objekty.online.Downloaders.Http.SimpleXmlDownloader
	{
		private string login;
		private string haslo;
		private string link;
		private string linkMaly;

		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginMaxComp", true, Conn);
			haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HasloMaxComp", true, Conn);
			link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkMaxComp", true, Conn);
			linkMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkMalyMaxComp", true, Conn);
		}

		public override bool GetCheck()
		{
			string tempFile = Path.GetTempFileName();
			// This runs a full download, so a check costs as much as a real fetch.
			bool result = GetMaxComputersNewXML(tempFile);
			File.Delete(tempFile);
			return result;
		}

		public bool GetMaxComputersNewXML(string fileOut)
		{
			return base.DownloadTextFile(this.link, fileOut, Encoding.UTF8);
		}

		public bool GetFile(string _file, string link)
		{
			string path = link;
			try
			{
				// The using block disposes the Chilkat object on every return path, including the
				// returns inside it.
				using (Chilkat.Http http = new Chilkat.Http())
				{
					if (ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE"))
					{
						bool success = http.Download(path, _file);
						if (success)
						{
							return true;
						}
						else
						{
							// LastErrorText holds Chilkat's detailed log for the failed call.
							this.ErrMsg = http.LastErrorText;
							return false;
						}
					}
					else
					{
						this.ErrMsg = "Błąd Chilkat";
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				this.ErrMsg = ex.Message;
				return false;
			}
		}

		public bool GetCenyStany(string _file)
		{
			return this.GetFile(_file, this.linkMaly);
		}
	}
}
