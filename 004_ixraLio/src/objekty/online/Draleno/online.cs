using System;
using System.IO;
using Chilkat;

namespace ixraLio.objekty.online.Draleno
{
	/// <summary>
	/// HTTP download of the Draleno XML catalogue, from a URL read once from settings.
	/// </summary>
	class online
	{
		private string errMsg;
		public string ErrMsg { get => errMsg; set => errMsg = value; }
		private string urlDuzy = string.Empty;

		public online(string _registry_Logowanie, string app, string Conn , string idUstawienia)
		{
			urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DralenoDuzyXML", true, Conn);
		}

		/// <summary>
		/// Metoda używająca ChilkatDotNet48 download, ale w testach zamienna z derektwną SocketWebPro Downloaders.
		/// Criteria:<br/>
		/// <br/>
		/// true --> true
		/// false --> string za pomocą ErrMsg. 
		/// <br/>
		/// return bool
		/// </summary>
		public bool GetFile(string _file, string link)
		{
			string url = urlDuzy;

			try
			{
				using (var http = new Http())
				{
					// The component has to be unlocked before Download. If unlocking fails,
					// nothing is downloaded.
					if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
					{
						if (http.Download(url, _file))
						{
							return true;
						}
						else
						{
							// Chilkat reports its failure details through LastErrorText, not
							// through an exception.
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
		/// Metoda używająca GetFile. 
		/// <br/>
		/// Pobiera Duży XML z dyskiem lokalnym. Zwraca bool. 
		/// </summary>
		/// <param name="_file">Ścieżka pliku</param>
		public bool GetDuzyXML(string _file) 
		{
			if (string.IsNullOrWhiteSpace(urlDuzy))
			{
				ErrMsg = "Link do Dużego XMLa jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
				return false;	
			}

			return GetFile(_file, urlDuzy);
		}

		/// <summary>
		/// Metoda robiąca IF findemy plik xml;
		/// jeśli nie to zwraca false do warstwy logicznej.
		/// </summary>
		public bool GetCheck() //to do sprawdzniae czy można pobrać plik
		{
			if(string.IsNullOrWhiteSpace(urlDuzy))
			 {
				ErrMsg = "Link do Dużego XMLa jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
				return false; 
			 }

			// The check downloads the whole file into a temp file and then deletes it.
			var temp = Path.GetTempFileName();

			try
			{
				return GetFile(temp, urlDuzy);
			}
			finally
			{
				try { File.Delete(temp); }
				catch (IOException) { }
			}
           
        }

  

    }
}
