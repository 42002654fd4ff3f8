/*
 * Fetches image data for a list of products and exports a single product image to a web service.
 * Pobierz uses settings loaded once in the constructor to set up an HTTP client, passes it the
 * products as a DataTable, maps the returned table back to Images, and forwards the client's
 * collected errors to the event log. ExportELRALIN is static and uses none of the instance state.
 * It re-encodes a local image file as JPEG, hashes it, posts its metadata over HTTP, and for some
 * web service types uploads the file over FTP using values from the HTTP response. It returns true
 * only when that FTP upload succeeds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using bralaVik.Helpers;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Obrazki;
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using ixraLio.Eksport.Interface.Obrazki.FTP;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.ERP;
using ixraLio.Helpers;
using ixraLio.objekty;
using ixraLio.SQL;
using System.Drawing;
using System.Drawing.Imaging;
using bralaVik.web.ProduktyPomoc;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport
{
	public class zdjecia
	{
		/// <summary>
		/// Wrapper returned by Pobierz, holding the images mapped from the HTTP client's result
		/// table.
		/// </summary>
		public class Contener
		{
			public List<Images> Images { get; set; }
		}

		/// <summary>
		/// Propert przechowujący błędy zwrócone jako wynik uruchomienia działań metod.
		/// </summary>
		public string ErrMsg { get; set; }
		/// <summary>
		/// Settings source read by Pobierz for web service type, credentials, URL and ModRewrite.
		/// </summary>
		private IGetDane oLog;
		/// <summary>
		/// May be null, in which case Pobierz writes none of the client's errors.
		/// </summary>
		private bralaVik.Helpers.New.EventLogHelper EVLog;
		private readonly string ConnStrEmo;
		private readonly int IdUstawienia;

		/// <summary>
		/// One image row to export: Id is used as the foreign key and report id, Produkt builds the
		/// directory, and SklepId is sent as the shop product id.
		/// </summary>
		public class Product
		{
			public bool Eksport { get; set; }
			public long Id { get; set; }
			public int SklepId { get; set; }
			public long Produkt { get; set; }
			public string Name { get; set; }
			public string NazwaZdjecia { get; set; }
			public string Symbol { get; set; }
			public string Distributor { get; set; }
			public Image Image { get; set; }
			public bool Glowne { get; set; }
			public string ImgUrl { get; set; }
			public int DystrybutorId { get; set; }
		}

		/// <summary>
		/// Konstruktor przygotowujący ustawienia wykorzystywane przy pobieraniu danych obrazków.
		/// </summary>
		/// <param name="Aplikacja">Nazwa aplikacji wykonującej działanie, wykorzystywana podczas pobierania danych z bazy aplikacji.</param>
		/// <param name="IdUstawienia">Numer Id ustawień wykonywania (Eksportu)</param>
		/// <param name="uWebserwis">Obiekt typu Webserwis przechowującu informacje o serwisie.</param>
		/// <param name="uProdukty">Obiekt typu Produkty przechowujący informacje o produktach i o webserwisach wykonanych dodatkowo.</param>
		/// <param name="connStrEmo">Ciąg połączenia wykorzystywany podczas komunikacji z bazą danych.</param>
		/// <param name="evlog">Komponent EventLogHelper przechowujący informacje o zapisywaniu logów do bazy danych.</param>
		/// <param name="log">Inwerface klasy GETDane służaca do pobrania informacji o ustawieniach (Opcjonalnie).</param>
		public zdjecia(string Aplikacja, int IdUstawienia,
						bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Produkty uProdukty,
						string connStrEmo, bralaVik.Helpers.New.EventLogHelper evlog, IGetDane log = null)
		{

			this.ConnStrEmo = connStrEmo;
			this.IdUstawienia = IdUstawienia;
			this.EVLog = evlog;
			// A supplied log is used as it is; Pobierz is not called on it, so it must already
			// hold its settings.
			if (log != null)
			{
				this.oLog = log;
			}
			else
			{
				this.oLog = Interface.Fabryka.PobierzDane(Aplikacja);
				// Loads the settings for IdUstawienia so that the properties read in Pobierz are
				// filled.
				this.oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);

			}

		}

		/// <summary>
		///  Metoda pobierająca dane na temat zdjęć.
		/// </summary>
		/// <param name="dtProdukty">System.Collections.Generic.List(bralaVik.web.ProduktyPomoc.Produkty)</param>
		/// <param name="szukajNazwa">Nazwa lub Symbol zdjęcia</param>
		/// <param name="czego">Określ czy jest to Nazwa, czy wyszukiwanie po numerach Symbol/Ean zdjęcia</param>
		/// <param name="NowyAlgorytm">Informacja czy używany będzie nowy algorytm oczyszczania znaków</param>
		/// <param name="SymbolFK">Określ czy symbol foreign key będzie zawierał nazę producenta</param>
		/// <returns>Obiekt ixraLio.Eksport.zdjecia.Contener z listą bralaVik.web.ProduktyPomoc.Images.</returns>
		public Contener Pobierz(List<bralaVik.web.ProduktyPomoc.Produkty> dtProdukty, string szukajNazwa, czegoSzukac czego, bool NowyAlgorytm, bool SymbolFK = false)
		{
			// ErrMsg is cleared at the start of each call.
			this.ErrMsg = string.Empty;
			Contener list = new Contener();
			list.Images = new List<Images>();

			// The client type is chosen from the web service type in the settings, and a new
			// client is built on every call.
			iHTTP http = Interface.Obrazki.Fabryka.GetHTTP(this.oLog.Webserwis);
			http.App = oLog.Aplikacja;
			http.auth_pwd = oLog.Pwd;
			http.auth_user = oLog.Login;
			http.client_id = oLog.ClientID;
			http.client_secret = oLog.ClientSecret;
			http.atrybuty = new zdjecie
			{
				ModRewrite = this.oLog.ModRewrite,
				SymbolFK = SymbolFK
			};
			http.IdUstawienia = IdUstawienia;
			http.TypWebserwisu = this.oLog.Webserwis;
			http.url = this.oLog.Url;
			http.ConnStr = ConnStrEmo;

			// The client works on tables, so the list is converted first; its result table is then
			// mapped back by column into Images, replacing the empty list.
			DataTable dt = DataTableToObject.ToDataTable<bralaVik.web.ProduktyPomoc.Produkty>(dtProdukty);
			DataTable dtt = http.Pobierz(dt, szukajNazwa, czego, NowyAlgorytm);

			list.Images = DataTableToObject.DataTableToList<Images>(dtt, null);

			// The loop runs even when EVLog is null, but then nothing is written.
			foreach (bralaVik.Helpers.New.EventLogHelper e in http.evLog)
			{
				if (EVLog != null)
				{
					EVLog.WriteEntry(e.ErrMsg, System.Diagnostics.EventLogEntryType.Error);
				}
			}

			return list;

		}

		public static bool ExportELRALIN(ref RapProdukt _raport, ref RapImg _raportImg, zdjecia.Product drz, string typWebserwisu, bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Obrazki uObrazki, bralaVik.Rejestry.Helpers.FTP uFTP, int IdUstawienia, string ConnStr, bralaVik.Helpers.New.EventLogHelper evLog)
		{
			bool rt = false;
			long idos = 0;
			RapImg rImg = new RapImg();
			RapProdukt rProd = new RapProdukt();
			try
			{
				rProd.Czas = System.DateTime.Now;
				rProd.Nazwa = drz.ToString();
				rProd.Symbol = drz.Symbol;
				// Id is a long; a value above int.MaxValue makes int.Parse throw, which the catch
				// below turns into a false result.
				rProd.IdsGT = int.Parse(drz.Id.ToString());

				bool glowne = false;
				// Glowne is already a bool, so its "True" or "False" text parses back to the same
				// value.
				bool.TryParse(drz.Glowne.ToString(), out glowne);
				string base64Enc = string.Empty;

				string path = elralin_zdjecia.GetProduktFile(drz.Id.ToString(), drz.ImgUrl, drz.DystrybutorId, drz.Symbol, IdUstawienia, string.Empty,
															bazy.quavitec, ConnStr,
															"Action2osCommerce", @"ExampleVendor\Action2sklep\Produkty",
															@"ExampleVendor\Action2sklep\Ustawienia",
															@"ExampleVendor\Action2sklep\Logowanie");
				// When no file exists at the resolved path, the else branch logs the image URL and
				// returns false.
				if (File.Exists(path))
				{
					// The temporary file receives thisImage.Save with no format argument, so it is
					// written in thisImage's own format. It is deleted right after it is written.
					string tmpFile = Path.GetTempFileName();
					byte[] imageBytesEnk;
					// Whatever the source format, the image is re-encoded as JPEG; these bytes
					// feed the MD5 hash, imgByte, the size and the Bitmap below. The using blocks
					// release the source file once it is read.
					using (Image rootPath = Image.FromFile(path))
					using (MemoryStream ms = new MemoryStream())
					{
						rootPath.Save(ms, ImageFormat.Jpeg);
						imageBytesEnk = ms.ToArray();
					}
					MemoryStream imageStreamToEnk = new MemoryStream(imageBytesEnk);
					Bitmap thisImage = (Bitmap)Image.FromStream(imageStreamToEnk);
					string originalPic = tmpFile;
					try
					{
						thisImage.Save(originalPic);
					}
					finally
					{
						File.Delete(originalPic);
					}
					//Określamy info potrzebne do exportu (MD5, nazwa)
					string md5Hash = FileMD5.GetMD5HashFromByte(imageBytesEnk);
					string MD5 = md5Hash;

					// Base64 is produced only for web service types that need it; otherwise
					// base64Enc stays empty.
					if (MetodyPomocnicze.CheckBase64(typWebserwisu) == true)
					{
						string TMP = Path.GetTempFileName();
						thisImage.Save(TMP, ImageFormat.Jpeg);
						base64Enc = base64.Serialize(TMP);
						File.Delete(TMP);
					}

					string MD5byte = md5Hash;
					string ImgDir = string.Empty;
					// Splits the product number into two-digit folders: 12345 gives "12/34/5", and
					// 1234 gives "12/34/". A further "/" is appended when the value is used, so
					// 1234 ends as "12/34//".
					for (int x = 1; x <= drz.Produkt.ToString().Length; x++)
					{
						ImgDir += drz.Produkt.ToString().Substring(x - 1, 1);
						if (x % 2 == 0)
						{
							ImgDir += @"/";
						}
					}

					string Nazwa = drz.NazwaZdjecia;
					// The ".jpg" extension matches the JPEG re-encoding and the image/jpeg MIME
					// type set below.
					string po_Nazwa = drz.NazwaZdjecia + ".jpg";
					string KluczObcy = drz.Id.ToString();
					// This client is built from the passed uWebserwis, not from instance settings,
					// with a fixed App name.
					iHTTP fb = Interface.Obrazki.Fabryka.GetHTTP(uWebserwis.typWebserwisu);
					fb.App = "Action2osCommerce";
					fb.auth_pwd = uWebserwis.Pwd;
					fb.auth_user = uWebserwis.Login;
					fb.client_id = uWebserwis.ClientID;
					fb.client_secret = uWebserwis.ClientSecret;
					fb.IdUstawienia = IdUstawienia;
					fb.url = uWebserwis.Serwis;
					ixraLio.Eksport.Interface.Obrazki.HTTP.zdjecie zdjecie = new ixraLio.Eksport.Interface.Obrazki.HTTP.zdjecie
					{
						po_Height = thisImage.Height.ToString(),
						po_KluczObcy = KluczObcy,
						KodKreskowy = string.Empty,
						ImgDir = ImgDir + "/",
						po_MIME = "image/jpeg",
						imgByte = imageBytesEnk,
						glowne = glowne == true ? glowne : drz.Glowne,
						cechaVariantId = string.Empty,
						base64 = base64Enc,
						md5 = MD5,
						md5byte = MD5byte,
						po_Nazwa = po_Nazwa,
						po_Opis = Nazwa,
						po_Plik = string.Empty,
						po_Produkt = drz.SklepId.ToString(),
						po_Size = imageStreamToEnk.Length.ToString(),
						po_Widok = "1",
						po_Width = thisImage.Width.ToString(),
						po_Zrodlo = uWebserwis.Source
					};

					fb.atrybuty = zdjecie;
					fb.ConnStr = ConnStr;

					// Send fills fb.atrybuty.odebrane with the response; its id, sizes, thumbnails
					// or errMsg are read below.
					if (fb.Send())
					{
						// CzyFTP decides whether the image file must also be uploaded after the
						// HTTP call.
						if (MetodyPomocnicze.CzyFTP(uWebserwis.typWebserwisu) == true)
						{
							iFTP bt = Interface.Obrazki.Fabryka.GetFTP(uWebserwis.typWebserwisu);
							bt.uFTP = uFTP;
							bt.ConnStr = ConnStr;
							int avg = 0;
							int max = 0;
							int min = 0;
							// The sizes arrive as strings; TryParse leaves 0 when one is missing
							// or not numeric.
							int.TryParse(fb.atrybuty.odebrane.max, out max);
							int.TryParse(fb.atrybuty.odebrane.min, out min);
							int.TryParse(fb.atrybuty.odebrane.avg, out avg);
							bt.atrybuty = new ixraLio.Eksport.Interface.Obrazki.FTP.ftpe
							{
								Max = max,
								Min = min,
								Avg = avg,
								Id = fb.atrybuty.odebrane.po_Id,
								Produkt = drz.SklepId.ToString(),
								prestaImg = fb.atrybuty.odebrane.rozmiary,
								PN = drz.Symbol.ToString(),
								md5 = MD5,
								imgKwadrat = !uObrazki.Prostokat,
								imgRozmiarAvg = uObrazki.RozmiarAvg,
								imgRozmiarMax = uObrazki.RozmiarMax,
								imgRozmiarMin = uObrazki.RozmiarMin,
								obrazek = thisImage,
								pngAvg = uObrazki.Avg,
								pngMin = uObrazki.Min,
								pngMax = uObrazki.Max,
								ImgDir = ImgDir + "/",
								KluczObcy = KluczObcy,
								miniaturki = fb.atrybuty.odebrane.miniaturki,
								glowne = ((glowne == false) ? Convert.ToBoolean(drz.Glowne.ToString()) : glowne),
								imgVM = uObrazki.VMmin
							};
							// The FTP sender fills idos and rImg by reference, and its success
							// alone sets the return value to true.
							if (!bt.Send(ref idos, ref rImg))
							{
								if (evLog != null)
								{
									evLog.WriteEntry(string.Format("Błąd podczas wysyłania tylko zdjęcia po FTP/SFTP." +
											"Symbol: *{0}*. Nazwa zdjęcia: {1}. Opis: {2} ", drz.Symbol, drz.NazwaZdjecia, bt.ErrMsg), drz.Symbol, bralaVik.Helpers.New.EventType.Error);
								}
							}
							else
							{
								rt = true;
							}

						}
						else
						{
							// Without FTP, one "org" entry is recorded, with SizeKB set to the
							// Base64 character count (0 when no Base64 was made). rt stays false.
							RapImgSzcz imgSzcz = new RapImgSzcz();
							imgSzcz.Path = string.Empty;
							imgSzcz.PNG = 0;
							imgSzcz.Typ = "org";
							imgSzcz.Wyslane = true;
							imgSzcz.SizeKB = base64Enc.Length;
							rImg.Szczegoly.Add(imgSzcz);
						}
					}
					else
					{
						if (evLog != null)
						{
							evLog.WriteEntry(string.Format("Wystapił błąd podczas aktualizacji tylko zdjęć. Symbol: *{0}*. Nazwa zdjęcia: {1}. Opis: {2} ", drz.Symbol, drz.NazwaZdjecia, fb.atrybuty.odebrane.errMsg), drz.Symbol, bralaVik.Helpers.New.EventType.Error);
						}
					}
					// rImg goes into the local product report after either HTTP outcome.
					rProd.Zdjecia.Add(rImg);
					rImg = null;
					return rt;
				}
				else
				{
					if (evLog != null)
					{
						evLog.WriteEntry(string.Format("Wystapił błąd podczas wysyłania tylko zdjęć. Symbol: *{0}*. Nazwa zdjęcia: {1}. Opis: Brak pliku na dysku (możliwy brak na stronie u dystrybutora). Link do zdjecia: *{2}*.", drz.Symbol, drz.NazwaZdjecia, drz.ImgUrl), drz.Symbol, bralaVik.Helpers.New.EventType.Error);
					}
					return rt;
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as an image that cannot be decoded or an Id overflow, is
				// logged as FatalError and gives false.
				if (evLog != null)
				{
					evLog.WriteEntry(string.Format("Wystapił wyjątek podczas wysyłania tylko zdjęć. Symbol: *{0}*. Nazwa zdjęcia: *{1}*. Link do zdjęcia: *{3}*. Opis: {2}", drz.Symbol, drz.NazwaZdjecia, ex.Message, drz.ImgUrl), drz.Symbol, bralaVik.Helpers.New.EventType.FatalError);
				}
				return false;
			}
		}
	}
}
