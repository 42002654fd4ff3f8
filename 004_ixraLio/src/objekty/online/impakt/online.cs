namespace ixraLio.objekty.online.impakt
{
    using System;
	using System.IO;
	using System.Net;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Serialization;
	using Newtonsoft.Json;
	using System.ComponentModel;

	public class online
	{
		const string apiUrlProducts = "https://api.etrade.pl/v1/products";
        const string apiUrlCategories = "https://api.etrade.pl/v1/categories";
		webserwis web;

        #region Public

        /// <summary>
        /// Get and ErrMsg - Komunikat zwrotny o nieprawidłowości wykonanego procedury.
        /// </summary>
        public string ErrMsg { get; private set; }

		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Credentials are read once. The single webserwis instance and its Auth are reused for
            // every request made by this object.
            string login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ImpaktLogin", true, Conn);
            string pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ImpaktPwd", true, Conn);
			web = new webserwis();
            web.Auth = new NetworkCredential(login, pwd);
        }

        /// <summary>
        /// Metoda przystosowana do dostepnej funkcjonalności programu. Wykonuje zlecenie asynchroniczne pobierania danych.
        /// </summary>
        /// <param name="backgroundWorker">Obiekt odpowiedzialny za wykonywanie funkcji asynchronicznych.</param>
        /// <param name="fileOut">Ścieżka i nazwa pliku docelowego.</param>
        /// <returns>True - Pobrano plik z danymi poprawnie bez wystapienia, False - Blad podczas przetwarzania pliku</returns>
        public bool GetFile(BackgroundWorker backgroundWorker, string fileOut)
		{
			bool status = true;
			try
			{
				DownloadProducts(backgroundWorker, fileOut);
			}
			catch (Exception wyjatek)
			{
				// The output file is removed on any failure, so a partly written XML is not left
				// behind. File.Delete does nothing when the file does not exist.
				File.Delete(fileOut);
				ErrMsg = wyjatek.Message;
				status = false;
			}
			return status;
		}

		/// <summary>
		/// Metoda przystosowana do dostepnej funkcjonalności programu.
		/// </summary>
		/// <param name="fileOut">Ścieżka i nazwa pliku docelowego.</param>
		/// <returns>True - Pobrano plik z danymi poprawnie bez wystapienia, False - Blad podczas przetwarzania pliku</returns>
		public bool GetShort(string fileOut)
		{
			bool status = true;
			try
			{
                DownloadCategories(fileOut);
			}
			catch (Exception wyjatek)
			{
                File.Delete(fileOut);
				ErrMsg = wyjatek.Message;
				status = false;
			}
			return status;
		}

		#endregion

		#region Downloading private

		/// <summary>
		/// Metoda odpowiedzialna za pobranie i deserializację danych o produktach. Następnie zapisuje dane w pliku XML.
		/// </summary>
		/// <param name="backgroundWorker">Obiekt odpowiedzialny za wykonywanie funkcji asynchronicznych.</param>
		/// <param name="outFilePath">Ścieżka i nazwa pliku docelowego.</param>
		private void DownloadProducts(BackgroundWorker backgroundWorker, string outFilePath)
		{
			// Products are produced lazily, so the output file is created and written while pages
			// are still being fetched. An error on page 5 leaves the records of pages 1 to 4 in
			// the file until GetFile deletes it.
			var products = DownloadAndDeserializeProducts(backgroundWorker);
            SaveToXmlFile(outFilePath, products);
        }

		/// <summary>
		/// Metoda odpowiedzialna za pobranie, deserializacje danych o produktach i przekazanie deserializowanych danych w formie listy.
		/// </summary>
		/// <param name="backgroundWorker">Obiekt odpowiedzialny za wykonywanie funkcji asynchronicznych.</param>
		/// <returns>Zwraca listę o produktach z API</returns>
		private IEnumerable<ImpaktProducts.ImpaktProduct> DownloadAndDeserializeProducts(BackgroundWorker backgroundWorker)
		{
			// The do-while always fetches page 1, even when pages comes back as 0, and the bound
			// is refreshed from every response. Example: pages = 3 fetches 1, 2 and 3.
			int page = 1;
			int currentPages = 0;
			do
			{
                string productsInJson = DownloadProductsPage(page);
				var products = JsonConvert.DeserializeObject<ImpaktProducts>(productsInJson);

                foreach (var product in products.results)
                {
					yield return product;
                }

				currentPages = products.pages;
				// This is reported after the page's products were handed to the serializer.
				// ReportProgress throws InvalidOperationException unless the worker has
				// WorkerReportsProgress set.
				backgroundWorker.ReportProgress(3, string.Format("Pobrane paczki produktów {0}/{1}", page, currentPages));
                page++;
			} while (page <= currentPages );
		}

		/// <summary>
		/// Metoda odpowiedzialna za bezpośrednie pobranie danych z API.
		/// </summary>
		/// <param name="page">Stronicowanie danych</param>
		/// <returns>Zwraca pobrane dane</returns>
		private string DownloadProductsPage(int page)
		{
			var res = web.GET($"{apiUrlProducts}?page={page}");
            // Any non-blank Error becomes an exception, so callers handle transport and API errors
            // in one catch.
            if (!string.IsNullOrWhiteSpace(web.Error))
			{
				throw new Exception("Błąd podczas pobierania paczki produktów. Szczegóły: " + web.Error);
            }
			return res;
		}

		/// <summary>
		/// Metoda odpowiedzialna za zapis przekazanych danych do pliku.
		/// Jako parametr items przekazywana lista od konkretnych wartosci, aby na podstawie dlugosci okreslenie ilosc rekordoww w pliku
		/// </summary>
		/// <typeparam name="T">Typ klasy danych do serializacji</typeparam>
		/// <param name="outFilePath">Ścieżka i nazwa pliku docelowego.</param>
		/// <param name="items">Deserializowane dane</param>
		private void SaveToXmlFile<T>(string outFilePath, IEnumerable<T> items)
		{
            // Each item is serialized as its own element under a hand-written root element, named
            // by its XmlType, e.g. <root><product>...</product></root>. The empty namespace
            // mapping keeps xsi and xsd declarations off every item.
            var serializer = new XmlSerializer(typeof(T));
			var settings = new XmlWriterSettings
			{
				ConformanceLevel = ConformanceLevel.Auto,
				CloseOutput = false
			};
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add("", "");
			// File.Create truncates an existing file.
			using (var xml = File.Create(outFilePath))
			{
				using (var writer = XmlWriter.Create(xml))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("root");
					foreach (var res in items)
                    {
						serializer.Serialize(writer, res, namespaces);
                    }
					writer.WriteEndElement();
					writer.WriteEndDocument();
				}
			}
        }

        /// <summary>
        /// Metoda odpowiedzialna za pobranie, deserializacje danych o kategoriach.
        /// </summary>
        /// <param name="fileOut">Ścieżka i nazwa pliku docelowego.</param>
        private void DownloadCategories(string fileOut)
        {
            var categoriesInJson = web.GET(apiUrlCategories);
            if (!string.IsNullOrWhiteSpace(web.Error))
            {
                throw new Exception("Błąd podczas pobierania kategorii. Szczegóły: " + web.Error);
            }

            var categories = JsonConvert.DeserializeObject<ImpaktCategories>(categoriesInJson);
			// Categories arrive as one object, so they are wrapped in a single-element array to
			// reuse the writer, giving <root><data>...</data></root>.
			SaveToXmlFile(fileOut, new ImpaktCategories[] { categories });
        }

        #endregion

        /// <summary>
        /// Metoda odpowiedzialna za sprawdzenie polaczenia z API. Wartością zwrotną jest bool - True - bez błędów / False - Wystąpiły błędy podczas połączenia
        /// </summary>
        public bool GetCheck()
        {
            bool status = true;
            try
            {
                // Only page 1 is requested and nothing is written. ErrMsg is set only on failure.
                DownloadProductsPage(1);
            }
            catch (Exception wyjatek)
            {
                ErrMsg = wyjatek.Message;
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Kontener - struktura Produkty
        /// </summary>
        public class ImpaktProducts
        {
			/// <summary>
			/// Newtonsoft.Json matches these names to JSON keys case-insensitively. pages is the
			/// total page count and results holds the items of the current page.
			/// </summary>
			public int pages { get; set; }
			public List<ImpaktProduct> results { get; set; }

			/// <summary>
			/// Kontener - struktura Pojedyncza pozycja
			/// </summary>
			[XmlType(TypeName = "product")]
            public class ImpaktProduct
			{
				public string id { get; set; }
				public string name { get; set; }
				public string ean { get; set; }
				public string manufacturerCode { get; set; }
				public decimal price { get; set; }
				public decimal grossPrice { get; set; }
				public decimal vat { get; set; }
				public int warranty { get; set; }
				public string inStock { get; set; }
				public Manufacturer manufacturer { get; set; }
				public string unitMeasure { get; set; }
				public List<Category> categories { get; set; }
				public string description { get; set; }
				/// <summary>
				/// Photos are written as &lt;photos&gt;&lt;url&gt;...&lt;/url&gt;&lt;/photos&gt;.
				/// </summary>
				[XmlArrayItem(ElementName = "url")]
				public List<string> photos { get; set; }
				public List<Download> downloads { get; set; }
				public List<HiRes> hiRes { get; set; }
				public List<Attribute> attributes { get; set; }
				
				[XmlType(TypeName = "manufacturer")]
				public class Manufacturer
				{
					public string id { get; set; }
					public string name { get; set; }
				}

				[XmlType(TypeName = "category")]
				public class Category
				{
					public string id { get; set; }
					public List<Subcategory> subcategories { get; set; }

					[XmlType(TypeName = "subcategory")]
					public class Subcategory
					{
						public string id { get; set; }
					}
				}
				[XmlType(TypeName = "download")]
				public class Download
				{
					public string name { get; set; }
					public string url { get; set; }
				}
				[XmlType(TypeName = "hires")]
				public class HiRes
				{
					public string name { get; set; }
					public string url { get; set; }
				}
				[XmlType(TypeName = "attribute")]
				public class Attribute
				{
					public string name { get; set; }
					public string value { get; set; }
					public string unitMeasure { get; set; }
				}
			}
        }

		/// <summary>
		/// Kontener - struktura Definicje
		/// </summary>
		[XmlType(TypeName = "data")]
		public class ImpaktCategories
		{
			public List<Category> categoryTree { get; set; }
			public List<Manufacturer> manufacturerTree { get; set; }

			/// <summary>
			/// Kontener - struktura Kategorie
			/// </summary>
			[XmlType(TypeName = "category")]
			public class Category
			{
				public string id { get; set; }
				public string name { get; set; }
				/// <summary>
				/// XmlArray renames the element to lowercase "subcategories"; the other members
				/// keep their property names.
				/// </summary>
				[XmlArray(ElementName = "subcategories")]
				public List<Subcategory> subCategories { get; set; }

				[XmlType(TypeName = "subcategory")]
				public class Subcategory
				{
					public string id { get; set; }
					public string name { get; set; }
				}
			}

			/// <summary>
			/// Kontener - struktura Dostawcy
			/// </summary>
			[XmlType(TypeName = "manufacturer")]
			public class Manufacturer
			{
				public string id { get; set; }
				public string name { get; set; }
			}
		}
	}
}
