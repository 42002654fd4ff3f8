/*
 * Downloads Kontri XML feeds over HTTPS with Basic authentication through Chilkat, and defines
 * serializer classes for a category listing. The constructor reads the login and password from
 * settings. GetNoweTowary, GetNoweZdjecia and GetNoweStany each pass one fileTyp name to
 * GetNewFile, which maps it to a server file name, fetches that file into the given path and
 * records the outcome in ErrMsg. GetCheck runs the stock download into a temporary file and then
 * deletes it.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.kontri
{
	//
	// Pozyskiwanie plików z Kontri
	//
	// Login / hasło

	public class pobierz
	{
		public string ErrMsg { get; private set; }

		private string login = String.Empty;
		private string pwd = String.Empty;
		private string url = "https://xml.kontri.pl/";

		#region constructors

		public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginKontri", true, Conn);
			this.pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdKontri", true, Conn);            
		}

		#endregion

		#region file operations

		private bool GetNewFile(string _fileOut, string typPliku, bool sprawdzanie)
		{
			bool result = false;

			string fileLink = string.Empty;

			// The cases compare against nameof of the enum members, which matches what ToString
			// gives for the values the public methods pass. api_products has no case of its own
			// and takes the default product file.
			switch (typPliku)
			{
				case nameof(fileTyp.api_productsphotos):
					fileLink = "fileFoto.xml";
					break;

				case nameof(fileTyp.api_depositorystate):
					fileLink = "fileStanyMagazynowe.xml";
					break;

				default:
					fileLink = "fileProdukty.xml";
					break;
			}

			string link = $"{url}{fileLink}";


			Chilkat.Http http;

			try
			{
				http = new Chilkat.Http();
				if (ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE"))
				{
					http.BasicAuth = true;

					http.Login = this.login;
					http.Password = this.pwd;


					http.UserAgent = webserwisy.UserAgent;

					http.ConnectTimeout = 0;
					http.ReadTimeout = 0;

					// The page is fetched once as text and written to the output path, then
					// downloaded again over the same path. Both the file contents and the result
					// therefore come from the second request.
					string strona = http.QuickGetStr(link);

					File.WriteAllText(_fileOut, strona);

					bool success = http.Download(link, _fileOut);

					if (success)
					{
						this.ErrMsg = String.Empty;
						result = true;
					}
					else
					{
						// Reports Chilkat's last HTTP status text together with its numeric code.
						this.ErrMsg = $"Błąd podczas pobierania pliku: {http.LastStatusText} ({http.LastStatus})";
						result = false;
					}
				}
				else
				{
					result = false;
					this.ErrMsg = "Błąd komponentu Chilkat.";
				}
			}
			catch (Exception e)
			{
				this.ErrMsg = "Wyjątek:" + e.Message;
				result = false;
			}
			finally
			{
				http = null;
			}

			return result;
		}
		
		public bool GetNoweTowary(string _fileOut)
		{
			return GetNewFile(_fileOut, fileTyp.api_products.ToString(), false);
		}
		
		public bool GetNoweZdjecia(string _fileOut)
		{
			return GetNewFile(_fileOut, fileTyp.api_productsphotos.ToString(), false);
		}

		public bool GetNoweStany(string _fileOut)
		{
			return GetNewFile(_fileOut, fileTyp.api_depositorystate.ToString(), false);
		}

		public bool GetCheck()
		{
			// GetTempFileName creates an empty file that GetNewFile overwrites. GetNewFile catches
			// its own exceptions, so the delete below is always reached.
			string temp = Path.GetTempFileName();
			var wynik = GetNewFile(temp, fileTyp.api_depositorystate.ToString(), true);
			File.Delete(temp);
			return wynik;
		}


		private enum fileTyp
		{
			api_depositorystate,
			api_products,
			api_productsphotos
		}

		#endregion

	}

	#region XML POJO

	/// <summary>
	/// Maps a ROOT element: its xmlns and targetNamespace attributes, its DATA element and its
	/// KATEGORIE list of KATEGORIA items.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("ROOT")]
	public class xmlKontri
	{
		// atrybuty
		private string target;
		private string namespejs;
		// dziecko, niezagnieżdzone
		private string data;

		#region Publiczne

		[System.Xml.Serialization.XmlAttribute("xmlns")]
		public string Target
		{
			get { return target; }
			set { target = value; }
		}

		[System.Xml.Serialization.XmlAttribute("targetNamespace")]
		public string Namespejs
		{
			get { return namespejs; }
			set { namespejs = value; }
		}

		[System.Xml.Serialization.XmlElement("DATA")]
		public string Data
		{
			get { return data; }
			set { data = value; }
		}

		// Dziecko zagnieżdżone
		ArrayList kategorie = new ArrayList();

		[XmlArray("KATEGORIE"), XmlArrayItem("KATEGORIA", typeof(xmlKat))]
		public ArrayList Kategorie
		{
			get { return kategorie; }
			// Assigning a value appends the given object to the existing list as one item instead
			// of replacing the list.
			set { kategorie.Add(value); }
		}

		#endregion

	}

	public class xmlKat
	{
		private int id;
		private string nazwa;


		[System.Xml.Serialization.XmlAttribute("kategoria_id")]
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// The name sits in a child element that is also called KATEGORIA, so KATEGORIA elements
		/// nest inside KATEGORIA items.
		/// </summary>
		[System.Xml.Serialization.XmlElement("KATEGORIA")]
		public string Nazwa
		{
			get { return nazwa; }
			set { nazwa = value; }
		}
	}


	/// <summary>
	/// Same shape as xmlKat, with the id in a typ_id attribute and the name in a TYP element; the
	/// class is internal to the assembly.
	/// </summary>
	internal class xmlTyp
	{
		private int id;
		private string nazwa;


		[System.Xml.Serialization.XmlAttribute("typ_id")]
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		[System.Xml.Serialization.XmlElement("TYP")]
		public string Nazwa
		{
			get { return nazwa; }
			set { nazwa = value; }
		}



	}

	internal class xmlKolor
	{
		private int id;
		private string nazwa;


		[System.Xml.Serialization.XmlAttribute("kolor_id")]
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		[System.Xml.Serialization.XmlElement("KOLOR")]
		public string Nazwa
		{
			get { return nazwa; }
			set { nazwa = value; }
		}

	}

	#endregion

}
