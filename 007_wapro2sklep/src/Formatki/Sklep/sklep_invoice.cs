/*
 * Loads sales documents from the ERP database and turns them into Invoice objects, and maps shop
 * invoice numbers back to ERP document ids. When the form loads, it starts a waiting bar and runs
 * the order loading on the bWload worker. Zaladuj runs the same loading on a worker supplied by
 * the caller. GetERPInvoices runs one header query, then two batched queries for the lines and
 * delivery addresses of all returned documents, and joins them in memory by document id. The
 * connection strings, uProdukty, IdUstawienia, typSklepu and evLog must be set before these
 * methods run, because every query and log entry reads them.
 */
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;

using bralaVik.web;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Documents;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static wapro2sklep.Form1;
using static wapro2sklep.model.emow2s;
using allegro_api;
using System.Transactions;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
	public partial class sklep_invoice : RadForm
	{
		public bool OneOrder = false;
		public List<int> OneOrderIDs = new List<int>();
		public List<string> OrderNumbers = new List<string>();

		public List<Invoice> xInvoice = new List<Invoice>();
		List<Viewer> xViewer = new List<Viewer>();
		List<Raport> xReport = new List<Raport>();

		public int IdProgramu;
		/// <summary>
		/// ERPInvoice matches doc_SklepId against this value, so lookups only find documents stored
		/// for the current settings id.
		/// </summary>
		public int IdUstawienia;
		public int IdFirma;

		public bool wTle;

		string errMsg = string.Empty;
		bool przerwij;
		/// <summary>
		/// Prefixed to every error log entry together with the method name; if it is empty, the
		/// entry starts with just ".MethodName".
		/// </summary>
		string typSklepu = string.Empty;

		bool VATzSubiektGT;

		int iloscZamowien = 0;

		string zamWyroznik = string.Empty;

		string _bwS_User = string.Empty;
		public string BWSUser
		{
			get { return _bwS_User; }
			set { _bwS_User = value; }
		}
		string _bwS_Pwd = string.Empty;
		public string BWSPwd
		{
			get { return _bwS_Pwd; }
			set { _bwS_Pwd = value; }
		}

		private Produkty _produkty;
		public Produkty uProdukty
		{
			get { return _produkty; }
			set { _produkty = value; }
		}
		private Webserwis _webserwis;
		public Webserwis uWebserwis
		{
			get { return _webserwis; }
			set { _webserwis = value; }
		}
		private SMTP _smtp;
		public SMTP uSMTP
		{
			get { return _smtp; }
			set { _smtp = value; }
		}
		private FTP _ftp;
		public FTP uFTP
		{
			get { return _ftp; }
			set { _ftp = value; }
		}
		/// <summary>
		/// Optional; when it is null, exceptions caught in GetERPInvoices are swallowed without any
		/// record.
		/// </summary>
		private EventLogHelper _evLog;
		public EventLogHelper evLog
		{
			get { return _evLog; }
			set { _evLog = value; }
		}
		private string _License_User = string.Empty;
		private string _License_Pwd = string.Empty;
		private string _connStr = string.Empty;
		private string ConnStr
		{
			get { return _connStr; }
			set { _connStr = value; }
		}
		private string _connStrEmo = string.Empty;
		private string ConnStrEmo
		{
			get { return _connStrEmo; }
			set { _connStrEmo = value; }
		}
		
		/// <summary>
		/// InitializeComponent runs first so the designer controls exist before the Load handler
		/// uses them; the credentials and both connection strings are stored only here.
		/// </summary>
		public sklep_invoice(string user, string pwd, string connStr, string connStrEmo)
		{
			InitializeComponent();
			_License_User = user;
			_License_Pwd = pwd;
			ConnStr = connStr;
			ConnStrEmo = connStrEmo;
		}
		/// <summary>
		/// Runs the same loading as the Load handler, but on the caller's BackgroundWorker instead
		/// of bWload.
		/// </summary>
		public void Zaladuj(System.ComponentModel.BackgroundWorker bw)
		{
			ZaladujZamowienia(bw);
		}
		private void sklep_invoice_Load(object sender, EventArgs e)
		{			
			// The bar is bound to the panel and started before the worker begins, so progress is
			// visible for the whole load.
			radWaitingBar1.AssociatedControl = panel;
			radWaitingBar1.StartWaiting();
			bWload.RunWorkerAsync();
		}
		private void bWload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ZaladujZamowienia((System.ComponentModel.BackgroundWorker)sender);
		}

		/// <summary>
		/// Adds the seconds to the UTC epoch and then converts to local time, e.g. 86400 gives
		/// 1970-01-02 00:00 UTC shifted to the machine's zone.
		/// </summary>
		public static System.DateTime UnixTimeStampToDateTime(int unixTimeStamp)
		{
			System.DateTime dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
			dateTime = dateTime.AddSeconds((double)unixTimeStamp).ToLocalTime();
			return dateTime;
		}

		/// <summary>
		/// The plain form of an item's name (Item.prostaName): Polish letters without their marks.
		/// </summary>
		static string Prosta(string nazwa)
		{
			// The two strings are aligned by index, so a letter found at position i of the first
			// is replaced by position i of the second and anything else is copied, e.g. "Łódź"
			// becomes "Lodz"; nazwa must not be null.
			const string polskie = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ", proste = "acelnoszzACELNOSZZ";
			var sb = new System.Text.StringBuilder(nazwa.Length);
			foreach (char c in nazwa)
			{
				int i = polskie.IndexOf(c);
				sb.Append(i < 0 ? c : proste[i]);
			}
			return sb.ToString();
		}


		/// <summary>
		/// Returns invoices for documents issued in the last days days; on any exception it logs
		/// and returns whatever invoices were built before the failure, possibly none.
		/// </summary>
		List<Invoice> GetERPInvoices(int days)
		{
			List<Invoice> result = new List<Invoice>();
			try
			{
				using (var db = new wapro2sklep.model.emow2s(GetConnStr(GetERPDatabase(), 10)))
				{
					string prefix = string.Empty;

					var Prefixes = uProdukty.InvoiceErpStatus;
					// The list already holds one value at index 0, so the prefix parameters are
					// numbered from @p1, matching the positional arguments passed to SqlQuery.
					List<object> sqlArgs = new List<object>() { 1 };

					if (Prefixes.Count > 0)
					{
						string p = string.Empty;
						foreach (var prefix1 in Prefixes)
						{
							p += $"d.dok_Prefix = @p{sqlArgs.Count} OR ";
							sqlArgs.Add(prefix1);
						}

						// Cuts the trailing " OR " (four characters), so prefixes FV and FS yield
						// " and (d.dok_Prefix = @p1 OR d.dok_Prefix = @p2) "; with no prefixes the
						// filter is left empty.
						prefix = $" and ({p.Substring(0, p.Length - 4)}) ";
					}

					// Selects documents of kind 2 dated between now minus days and now that have a
					// NIP on either the dictionary entry or the contractor and no DokRelacje row
					// with rel_DokHanPred = 2; days is inlined as a negative number, e.g. 7
					// becomes DATEADD(day, -7, GETDATE()), and NUMER appends the current year, not
					// the document's.
					string sql = $@"
select
	DOK.dok_Id as ID
	, OBINK.obi_NazwaPelna AS Kontrahent
	, OBINK.obi_Miasto AS MIEJSCOWOSC
	, COALESCE(OBINK.obi_Ulica + ' ', '') + OBINK.obi_NrDomu + COALESCE('/' + OBINK.obi_NrLokalu, '') AS ULICA
	, OBINK.obi_KodPocztowy as KOD
	, OBINK.obi_NIP as NIP
	, KK.kon_KodObcy AS KRAJ
	, OBINK.obi_EMail as EMAIL
	, OBSSM.obi_Telefon as TELEFON_FIRMOWY
	, CONCAT(DOK.dok_NrPelny, '/', YEAR(GETDATE())) AS NUMER
	, dok_DataWyst AS DATA
	, dok_WartoscPoRabacieNto AS Netto
	, dok_WartoscPoRabacieBru AS Brutto
	, dok_KursWaluty as Przelicznik
	, WAL.wal_Symbol AS WALUTA
	, KF.form_Nazwa AS FORMA_PLATNOSCI
from CDN.Dokumenty as DOK
	left JOIN CDN.Kontrahenci as KON on DOK.dok_PodmiotId  = KON.kon_Id
	left JOIN CDN.FormyPlatnosci as KF ON DOK.dok_Plp = KF.form_FormaId
	left JOIN CDN.Waluty as WAL ON DOK.dok_WalId = WAL.wal_WalId
	LEFT JOIN CDN.ObiektySlownik as OBINK ON OBINK.obi_TypObiektu = 0 AND DOK.dok_PodmiotId = OBINK.obi_ObiNumer AND DOK.dok_PodmiotTyp = OBINK.obi_TrnTyp
	LEFT JOIN CDN.ObiektySlownik as OBSSM ON OBSSM.obi_TypObiektu = 1 AND DOK.dok_PodmiotId = OBSSM.obi_ObiNumer AND DOK.dok_PodmiotTyp = OBSSM.obi_TrnTyp
	left join CDN.KodyKrajow as KK on OBINK.obi_KrajKod = KK.kon_KodObcy
	left JOIN CDN.KodyKrajow as KS on OBSSM.obi_KrajKod = KS.kon_KodObcy
where
	dok_TrnRodzaj = 2
	and DOK.dok_DataWyst BETWEEN DATEADD(day, {-1 * days}, GETDATE()) AND GETDATE()
	and (((LEN(OBINK.obi_NIP)>0) or ((LEN(KON.Kon_Nip)>0))))
	{prefix}
AND DOK.dok_Id NOT IN (
select ad.rel_DokHanId from cdn.DokRelacje as ad where ad.rel_DokHanPred = 2
) ";

					// Line and address queries run only when at least one header is found, because
					// an empty IN list would be invalid SQL.
					var x1 = db.Database.SqlQuery<ErpOrder>(sql, sqlArgs.ToArray()).ToList();
					if (x1 != null && x1.Count > 0)
					{
						// Document ids are inlined as integers into one IN list, so all lines
						// arrive in a single query; VAT is fixed at 23 and RABAT at 0 for every
						// line.
						sql = $"SELECT TWR.twr_Nazwa AS NAZWA, TWR.twr_Kod AS KOD, TWR.twr_GTUKod AS GTU, ELEM.ode_Ilosc as ILOSC, ELEM.ode_Cena AS NETTO, TWR.twr_EAN AS ean13 , 23 AS VAT, 0 AS RABAT, JM.jm_Symbol   AS JM, POZ.ode_DokumentId AS ID FROM CDN.DokumentyElementy ELEM LEFT JOIN CDN.Towary TWR ON ELEM.ode_TowarId = TWR.twr_TwrId INNER JOIN CDN.JednostkiMiar AS JM ON ELEM.ode_JmZ = JM.jm_JmId LEFT JOIN CDN.DokumentyPoz AS POZ ON ELEM.ode_DokumentId = POZ.Pz__Id WHERE POZ.ode_DokumentId in ({string.Join(",", x1.Select(x => x.ID))})";
						var x2 = db.Database.SqlQuery<Item>(sql, 1).ToList();

						sql = $@"SELECT ad.OBi_ObiNumer AS ID, ad.Obi_NazwaPelna AS ODBIORCA, ad.obi_Ulica AS ULICA_LOKAL, ad.obi_Miasto AS MIEJSCOWOSC, '' AS KOD_PORTU
						, ad.obi_KodPocztowy AS KOD_POCZTOWY, ad.obi_KrajKod AS SYM_KRAJU, ad.obi_Telefon1 AS TEL, 2 AS RODZAJ
						, POZ.ode_DokumentId AS DDO_Id
						FROM CDN.DokumentyPoz AS POZ LEFT JOIN CDN.Obiekty AS ad ON POZ.Ode_AdwId = ad.obi_ObiId WHERE POZ.ode_DokumentId in ({string.Join(",", x1.Select(x => x.ID))})";
						// Each row carries DDO_Id, the owning document id, which is later used to
						// attach the address to the right invoice.
						var x3 = db.Database.SqlQuery<Dostawa>(sql, 1).ToList();

						foreach (var xdoc in x1)
						{
							// Lines are picked by matching document id; quantity is truncated to
							// an int by Decimal.ToInt32, so 2.5 becomes 2, and a value outside the
							// int range throws and ends the whole batch.
							Invoice invoice = new Invoice()
							{
								ErpId = xdoc.ID,
								invoice_nip = xdoc.NIP,
								order_id = xdoc.ID,
								date_add = DateTimeHelper.DateTimeToUnixTimestamp(xdoc.DATA),
								correcting_data = false,
								correcting_items = false,
								correcting_reason = String.Empty,
								correcting_to_invoice_id = 0,
								currency = xdoc.WALUTA,
								date_pay_to = 0,
								date_sell = 0,
								exchange_currency = "PLN",
								exchange_date = string.Empty,
								exchange_rate = xdoc.Przelicznik,
								external_id = null,
								exchange_info = string.Empty,
								external_invoice_number = string.Empty,
								invoice_city = xdoc.MIEJSCOWOSC,
								invoice_address = xdoc.ULICA,
								invoice_company = !String.IsNullOrEmpty(xdoc.NIP) ? xdoc.Kontrahent : string.Empty,
								invoice_country = xdoc.KRAJ,
								invoice_country_code = xdoc.KRAJ,
								invoice_fullname = xdoc.Kontrahent,
								invoice_id = xdoc.ID,
								invoice_postcode = xdoc.KOD,
								month = 0,
								number = xdoc.NUMER,
								OrderEmo = new dok()
								{
									Id = xdoc.ID,
									Dok_DostawaTekst = string.Empty,
									F_Mail = xdoc.EMAIL,
									F_Telefon = xdoc.TELEFON_FIRMOWY,
									Uzytkownik = new usr() { Id = 0, Imie = string.Empty, Nazwisko = string.Empty },
									Dok_NIPUE = "PL",
									F_NIP = xdoc.NIP
								},
								items = x2.Where(x=>x.ID == xdoc.ID).Select(it => new ixraLio.Eksport.Interface.Documents.Item()
								{
									name = it.NAZWA,
									ean = it.ean13,
									external_id = 0,
									gtu = it.GTU,
									unit = it.JM,
									sku = it.KOD,
									pkwiu = it.GTU,
									prostaName = String.IsNullOrEmpty(it.NAZWA) ? string.Empty : Prosta(it.NAZWA),
									price_netto = it.NETTO,
									quantity = Decimal.ToInt32(it.ILOSC),
									rabat = it.RABAT,
									tax_rate = it.VAT
								})
								.ToArray(),
								payment = xdoc.FORMA_PLATNOSCI,
								postfix = string.Empty,
								seller = string.Empty,
								sub_id = 0,
								total_price_brutto = xdoc.Brutto,
								total_price_netto = xdoc.Netto,
								type = string.Empty,
								year = 0
							};

							// Payer and buyer are filled from the same contractor fields, and
							// Company is true whenever the NIP is not blank.
							invoice.OrderEmo.Adresy.Add(new adres()
							{
								Typ = "Płatnik",
								Id = xdoc.ID,
								Dokument = xdoc.ID.ToString(),
								Nazwa = xdoc.Kontrahent,
								Company = !String.IsNullOrWhiteSpace(xdoc.NIP),
								Kraj = xdoc.KRAJ,
								Ulica = xdoc.ULICA,
								Kod = xdoc.KOD,
								Miasto = xdoc.MIEJSCOWOSC,
								NIP = xdoc.NIP,
								Numer = string.Empty,
								Lokal = string.Empty,
								Imie = string.Empty,
								Nazwisko = string.Empty
							});
							invoice.OrderEmo.Adresy.Add(new adres()
							{
								Typ = "Nabywca",
								Id = xdoc.ID,
								Dokument = xdoc.ID.ToString(),
								Nazwa = xdoc.Kontrahent,
								Company = !String.IsNullOrWhiteSpace(xdoc.NIP),
								Kraj = xdoc.KRAJ,
								Ulica = xdoc.ULICA,
								Kod = xdoc.KOD,
								Miasto = xdoc.MIEJSCOWOSC,
								NIP = xdoc.NIP,
								Numer = string.Empty,
								Lokal = string.Empty,
								Imie = string.Empty,
								Nazwisko = string.Empty
							});
							// Every row from the address query has RODZAJ 2, so this takes the
							// first address row of the document; when there is none, no shipping
							// address is added.
							var xAdr = x3.Where(x=>x.RODZAJ == 2 && x.DDO_Id == xdoc.ID).FirstOrDefault();
							if (xAdr != null)
							{
								invoice.OrderEmo.Adresy.Add(new adres()
								{
									Typ = "Wysyłka",
									Id = xdoc.ID,
									Dokument = xdoc.ID.ToString(),
									Nazwa = xAdr.ODBIORCA,
									Company = !String.IsNullOrWhiteSpace(xdoc.NIP),
									Kraj = xAdr.SYM_KRAJU,
									Ulica = xAdr.ULICA_LOKAL,
									Kod = xAdr.KOD_POCZTOWY,
									Miasto = xAdr.MIEJSCOWOSC,
									NIP = xdoc.NIP,
									Numer = string.Empty,
									Lokal = string.Empty,
									Imie = string.Empty,
									Nazwisko = string.Empty,
									DeliveryPoint = xAdr.KOD_PUNKTU,
									Telefon = xAdr.TEL
								});
							}
							result.Add(invoice);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The inner exception message is included when present, followed by the stack
				// trace.
				if (evLog != null)
				{
					if (ex.InnerException != null)
					{
						evLog.WriteEntry(@"
[" + typSklepu + "." + nameof(this.GetERPInvoices) + "]: " + ex.Message + Environment.NewLine + ex.InnerException.Message + Environment.NewLine + ex.StackTrace, EventType.error);
					}
					else
					{
						evLog.WriteEntry(@"
[" + typSklepu + "." + nameof(this.GetERPInvoices) + "]: " + ex.Message + Environment.NewLine + ex.StackTrace, EventType.error);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Looks up the stored document with this shop invoice number for the current IdUstawienia
		/// and returns its dok_SubiektId.
		/// </summary>
		int ERPInvoice(int shopInvoice)
		{
			int result = 0;
			try
			{
				using (var db = new wapro2sklep.model.emow2s(GetConnStr(GetERPDatabase(), 10)))
				{
					var xResult = db.Documents.FirstOrDefault(x => x.doc_SklepId == IdUstawienia && x.dok_NumberId == shopInvoice);
					if (xResult != null)
						result = xResult.dok_SubiektId;
				}
			}
			catch (Exception)
			{
				// A failed lookup returns 0, the same value as no match, so callers cannot tell
				// the two cases apart.
				result = 0;
			}
			return result;
		}
	}
}
