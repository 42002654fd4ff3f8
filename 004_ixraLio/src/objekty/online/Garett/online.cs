/*
 * Downloads an XML feed to a local file over HTTP with Chilkat. The feed address is read from
 * settings in the constructor, and GetCheck tests the download against a throwaway temp file that
 * is deleted afterwards.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Chilkat;
namespace ixraLio.objekty.online.Garett
{
	class online
	{
		private string errMsg;
		public string ErrMsg
		{
			get { return errMsg; }
			set { errMsg = value; }
		}
		string DuzyXML =string.Empty;
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			this.DuzyXML= rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GarettDuzyXML", true, Conn);

		}
		public bool GetProduktyDuzyXML(string _file)
		{
			return GetFile(_file, DuzyXML);
		}

		/// <summary>
		/// Returns false with ErrMsg left unchanged when the unlock call fails; exceptions are
		/// caught and their message is kept in ErrMsg.
		/// </summary>
		public bool GetFile(string _file, string url)
		{
			try
			{
				Http http = new Http();
				if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE"))
				{
					http.UrlDecode("utf-8");
					http.FollowRedirects = true; // awaryjnie włączyć
					http.BasicAuth = true;
					http.UserAgent = webserwisy.UserAgent;
					return http.Download(url, _file);
				}
				else
				{
					return false;
				}
			}
			catch (System.Exception ex)
			{
				this.ErrMsg = ex.Message;
				return false;
			}
		}

		public bool GetCheck()
		{
			string file = Path.GetTempFileName();
			var czy = GetFile(file, DuzyXML);
			File.Delete(file);
			return czy;
		}
	}
}
