/*
 * Pulls Allegro checkout forms (orders) updated since a stored date and turns each one into a dok
 * document inside a zamowienia collection. ImportCheckoutForms first builds a REST client from the
 * configured connection string, Allegro settings, IdUstawienia and the static RESTApi credentials,
 * and lists the forms. It then opens one SQL connection and prepares two stored procedures that
 * are reused for every form: sp_set_ExternalKey registers the form and reports an existing WebId,
 * and sp_SetSymbol maps each offer to a symbol, unit and VAT rate. Each form that passes the
 * status filter becomes a header, buyer, addresses, product, service and delivery lines, and
 * totals. Failures for one form go to the event log and skip that form, while a failure outside
 * the per-form loop is kept through SetLastError. The setters, above all the connection string,
 * Allegro settings, IdUstawienia and event log source, must be called before the import.
 */
using allegro_api.obiekty;
using lormeVan.ObjectLibrary;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.CheckoutForms;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using bralaVik.web;

namespace AllegroOrderSync
{
    /// <summary>
    /// Holds the import settings as private fields behind Get/Set method pairs, plus the
    /// IdUstawienia property, and reads them all inside ImportCheckoutForms.
    /// </summary>
    internal class AllegroOrderImporter : ShopSyncBase
    {

        #region Parametry
        /// <summary>
        /// When true, dok.Numer is the checkout form id. When false, it is the offer id of the
        /// form's first line item.
        /// </summary>
        bool useGuidAsNumber;
        /// <summary>
        /// Used twice: it is passed to the REST client, and it opens the SQL connection that runs
        /// the stored procedures.
        /// </summary>
        string connectionString;
        /// <summary>
        /// Becomes the Source of every event log entry, both for a skipped product line and for a
        /// form that threw.
        /// </summary>
        string eventLogSource;
        string authToken;
        string shopName;
        string notes;
        /// <summary>
        /// Receives the message of any exception that escapes the SQL block of ImportCheckoutForms.
        /// </summary>
        string lastError;
        int retryCount;
        int timeoutSeconds;
        int idUstawienia;
        string customerNote;
        bool isDebugMode;
        /// <summary>
        /// The last fallback for a product line: the offer is unknown to sp_SetSymbol and the offer
        /// data gives neither an EAN nor an external id. The line is then added at 23% VAT with
        /// unit "szt.", and the offer is registered through sp_set_towar_z_uuid.
        /// </summary>
        bool useDefaultVatRate;
        /// <summary>
        /// Lower bound of the updatedAt filter. DateTime.MinValue counts as unset. Apart from that
        /// case, ImportCheckoutForms never writes it, so the caller must advance it between runs.
        /// </summary>
        DateTime lastSyncDate;
        bool fetchAllOrders;
        /// <summary>
        /// Passed to the REST client. Its StatusPobrania list decides which fulfillment statuses
        /// are imported.
        /// </summary>
        bralaVik.Rejestry.Helpers.Allegro allegroSettings;
        /// <summary>
        /// Either this flag or fetchOfferDetails turns on a /sale/offers request for each line that
        /// sp_SetSymbol cannot map. With both off, such a line can only be saved by the default VAT
        /// fallback.
        /// </summary>
        bool fetchOfferParameters;
        bool fetchOfferDetails;
        /// <summary>
        /// When true, forms already registered (WebId not 0) are built and returned again, with
        /// KluczObcy set to that WebId. When false, they are skipped.
        /// </summary>
        bool resendOnDuplicate;

        public bool GetUseGuidAsNumber() { return useGuidAsNumber; }
        public void SetUseGuidAsNumber(bool value) { useGuidAsNumber = value; }

        public string GetConnectionString() { return connectionString; }
        public void SetConnectionString(string value) { connectionString = value; }

        public string GetEventLogSource() { return eventLogSource; }
        public void SetEventLogSource(string value) { eventLogSource = value; }

        public string GetAuthToken() { return authToken; }
        public void SetAuthToken(string value) { authToken = value; }

        public string GetShopName() { return shopName; }
        public void SetShopName(string value) { shopName = value; }

        public string GetNotes() { return notes; }
        public void SetNotes(string value) { notes = value; }

        public string GetLastError() { return lastError; }
        public void SetLastError(string value) { lastError = value; }

        public int GetRetryCount() { return retryCount; }
        public void SetRetryCount(int value) { retryCount = value; }

        public int GetTimeoutSeconds() { return timeoutSeconds; }
        public void SetTimeoutSeconds(int value) { timeoutSeconds = value; }

        public int IdUstawienia
        {
            get { return idUstawienia; }
            set { idUstawienia = value; }
        }

        public string GetCustomerNote() { return customerNote; }
        public void SetCustomerNote(string value) { customerNote = value; }

        public bool GetIsDebugMode() { return isDebugMode; }
        public void SetIsDebugMode(bool value) { isDebugMode = value; }

        public bool GetUseDefaultVatRate() { return useDefaultVatRate; }
        public void SetUseDefaultVatRate(bool value) { useDefaultVatRate = value; }

        public DateTime GetLastSyncDate() { return lastSyncDate; }
        public void SetLastSyncDate(DateTime value) { lastSyncDate = value; }

        public bool GetFetchAllOrders() { return fetchAllOrders; }
        public void SetFetchAllOrders(bool value) { fetchAllOrders = value; }

        public bralaVik.Rejestry.Helpers.Allegro GetAllegroSettings() { return allegroSettings; }
        public void SetAllegroSettings(bralaVik.Rejestry.Helpers.Allegro value) { allegroSettings = value; }

        public bool GetFetchOfferParameters() { return fetchOfferParameters; }
        public void SetFetchOfferParameters(bool value) { fetchOfferParameters = value; }

        public bool GetFetchOfferDetails() { return fetchOfferDetails; }
        public void SetFetchOfferDetails(bool value) { fetchOfferDetails = value; }

        public bool GetResendOnDuplicate() { return resendOnDuplicate; }
        public void SetResendOnDuplicate(bool value) { resendOnDuplicate = value; }
        #endregion

        /// <summary>
        /// Returns a new collection on each call. A form is added only if it passes the status
        /// filter, is new or resend is on, and all of its product lines resolve. Errors before the
        /// try, in building the client or listing the forms, are not caught here and reach the
        /// caller.
        /// </summary>
        public zamowienia ImportCheckoutForms()
        {
            // Clears the sandbox switch on the shared static RESTApi settings before the client is
            // created. The switch is static, so the setting holds for the whole process and not
            // only for this client.
            allegro_api.obiekty.Allegro.RESTApi.Sandbox = false;
            // The API key, client id, client secret and redirect URI all come from the static
            // RESTApi settings, not from this instance.
            var allegro = new ixraLio.Eksport.Shops.AllegroREST(GetConnectionString(), GetAllegroSettings(), IdUstawienia, allegro_api.obiekty.Allegro.RESTApi.ApiKey, allegro_api.obiekty.Allegro.RESTApi.ClientID, allegro_api.obiekty.Allegro.RESTApi.ClientSecret, allegro_api.obiekty.Allegro.RESTApi.RedirectUri);

            Dictionary<string, string> pars = new Dictionary<string, string>();
            // The list is requested sorted on id, so forms are handled in that order.
            pars.Add("sort", "+id");
            DateTime dataOd = GetLastSyncDate();
            // An unset DateTime (DateTime.MinValue), whatever the culture's date format. In
            // that case the query window starts seven days before now, and that start is stored
            // back as the last sync date.
            if (dataOd == DateTime.MinValue)
            {
                dataOd = DateTime.Now;
                SetLastSyncDate(dataOd.AddDays(-7));
            }
            // Always reads the date back through GetLastSyncDate, so an unset date sends the
            // seven-days-back start, not dataOd. The date is converted to UTC and written with
            // milliseconds and a literal Z.
            pars.Add("updatedAt.gte", GetLastSyncDate().ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
            // Runs before the try below, so a listing failure is neither logged nor stored in
            // lastError.
            var cfs = allegro.DoListRequest<CheckoutForms, Checkoutform>(IdUstawienia, "/order/checkout-forms", "checkoutForms", ixraLio.Eksport.SendHelperREST.TypeREST.GET, pars, false);

            // Created before the try, so a failure partway through still returns the forms added
            // up to that point.
            zamowienia zamowienia = new zamowienia();

            try
            {

                using (SqlConnection conn = new SqlConnection(GetConnectionString()))
                {
                    // If the connection cannot be opened, the outer catch keeps the message and
                    // the empty collection is returned.
                    conn.Open();

                    if (conn.State == System.Data.ConnectionState.Open)
                    {

                        // Prepared once and reused for every product line. @symbol, @cena and @jms
                        // are InputOutput: they are sent as empty text or zero and read back after
                        // the call. The value returned in @cena is used as a VAT percentage, not
                        // as a price.
                        SqlCommand cmd = new SqlCommand("sp_SetSymbol", conn);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@aukcja", System.Data.SqlDbType.BigInt);
                        cmd.Parameters.Add("@symbol", System.Data.SqlDbType.NVarChar, 50).Direction = System.Data.ParameterDirection.InputOutput;
                        cmd.Parameters.Add("@cena", System.Data.SqlDbType.Money).Direction = System.Data.ParameterDirection.InputOutput;
                        cmd.Parameters.Add("@jms", System.Data.SqlDbType.NVarChar, 50).Direction = System.Data.ParameterDirection.InputOutput;
                        cmd.Parameters.Add("@nazwa", System.Data.SqlDbType.NVarChar, 255);
                        cmd.Parameters.Add("@idokonta", System.Data.SqlDbType.BigInt);
                        // Prepare needs an explicit size on variable-length parameters, which is
                        // why the NVarChar parameters above are declared with 50 and 255.
                        cmd.Prepare();


                        // Links the form's GUID with its first offer id. @WebId is sent as 0 and
                        // read back: a value above 0 means the form was registered before.
                        SqlCommand cmdKey = new SqlCommand("sp_set_ExternalKey", conn);
                        cmdKey.CommandType = System.Data.CommandType.StoredProcedure;
                        cmdKey.Parameters.Add("@aukcja", System.Data.SqlDbType.BigInt);
                        cmdKey.Parameters.Add("@key", System.Data.SqlDbType.UniqueIdentifier);
                        cmdKey.Parameters.Add("@WebId", System.Data.SqlDbType.Int);
                        cmdKey.Parameters["@WebId"].Direction = System.Data.ParameterDirection.InputOutput;
                        cmdKey.Prepare();

                        // A 0 anywhere in this list accepts every status. Otherwise only the
                        // listed mapped statuses pass.
                        var statusListaPobierania = GetAllegroSettings().StatusPobrania;

                        foreach (var cf in cfs)
                        {

                            // A form with no fulfillment passes null to Statusy.GetStatus, so
                            // whether it is imported depends on what that call returns for null.
                            if (!(statusListaPobierania.Contains(0) || statusListaPobierania.Contains(Statusy.GetStatus(cf.fulfillment?.status))))
                                continue;

                            // Any exception inside one form is logged with the form id, and the
                            // loop goes on with the next form on the same open connection.
                            try
                            {

                                // Set to true by each product line that resolves. It is forced
                                // back to false when a line cannot be resolved, so one unmapped
                                // product drops the whole form.
                                bool IsProcessed = false;

                                long idokonta = 0;

                                // Offer id of the first line item. A form with no line items gives
                                // 0.
                                idokonta = cf.lineItems.Select(x => x.offer.id).FirstOrDefault();

                                int WebId = 0;

                                // The Guid constructor throws FormatException if cf.id is not GUID
                                // text. The catch below then logs the form and skips it.
                                Guid key = new Guid(cf.id);
                                cmdKey.Parameters["@aukcja"].Value = idokonta;
                                cmdKey.Parameters["@key"].Value = key;
                                cmdKey.Parameters["@WebId"].Value = 0;
                                // Runs for every form that passes the status filter, before
                                // duplicates are checked and before any line is mapped.
                                cmdKey.ExecuteNonQuery();


                                // When the procedure returns DBNull, the text is empty, TryParse
                                // fails and WebId stays 0, so the form is treated as new.
                                int.TryParse(cmdKey.Parameters["@WebId"].Value.ToString(), out WebId);

                                // New forms (WebId 0) are always built. Forms registered before
                                // are built only when resend is on.
                                if (GetResendOnDuplicate() || WebId == 0)
                                {
                                    dok dok = new dok();
                                    // Empty for a new form. A resent form carries the WebId
                                    // returned by sp_set_ExternalKey.
                                    dok.KluczObcy = WebId > 0 ? WebId.ToString() : string.Empty;



                                    dok.GUID = cf.id;
                                    dok.IdKontaSprzedajacego = allegro.UserId;


                                    // For example, with the flag off and a first offer id of 123,
                                    // Numer becomes "123" and the prefix below is "AL".
                                    dok.Numer = GetUseGuidAsNumber() ? cf.id : idokonta.ToString();
                                    dok.Prefix = "AL";
                                    dok.Waluta = "PLN";
                                    // The same mapping used by the status filter above. It decides
                                    // whether shipment numbers are fetched.
                                    dok.Status = allegro_api.obiekty.Statusy.GetStatus(cf.fulfillment?.status);
                                    if (dok.Status == -13)
                                    {
                                        // Only forms with mapped status -13 cost an extra request.
                                        // All waybills are joined with commas, so shipments "A1"
                                        // and "B2" give "A1,B2". Nothing is set when the response
                                        // or its list is null.
                                        var get = allegro.DoRequest<ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.Shipments>(IdUstawienia, "/order/checkout-forms/" + cf.id + "/shipments", ixraLio.Eksport.SendHelperREST.TypeREST.GET, null, true);

										if (get != null && get.shipments != null)
										{
											dok.Dok_NumerPrzesylki = string.Join(",", get.shipments.Select(x => x.waybill));
										}
                                    }
                                    dok.Nr_aukcji = idokonta;

                                    // Left at the dok default when the payment has no id.
                                    if (!string.IsNullOrEmpty(cf.payment?.id))
                                    {
                                        dok.NumerTransakcji = cf.payment?.id;
                                    }

                                    dok.Uwaga = (cf.messageToSeller ?? string.Empty);
                                    // The payment text is picked in order: the payment provider,
                                    // then a fixed text for DISCOUNT payments, then the resource
                                    // string Msg11.Text011b.
                                    dok.PlatnoscTekst = (cf?.payment?.provider ?? string.Empty);
                                    if (string.IsNullOrWhiteSpace(dok.PlatnoscTekst))
                                    {
                                        if (cf?.payment?.type == "DISCOUNT")
                                        {
                                            dok.PlatnoscTekst = "Zakup z kodem rabatowym";
                                        }
                                    }
                                    if (string.IsNullOrWhiteSpace(dok.PlatnoscTekst))
                                    {
                                        dok.PlatnoscTekst = lormeVan.ObjectLibrary.Helpers.GetResStringFormat(Msg11.Text011b);
                                    }
                                    dok.Allegro_nick = (cf?.buyer?.login ?? string.Empty);
                                    // 0.00 when the payment or its paid amount is missing.
                                    dok.Dok_Zaplacono = (cf.payment?.paidAmount?.amount ?? 0.00M);

                                    // The package count falls back to 0, and the pickup point name
                                    // falls back to empty text, when delivery data is absent.
                                    dok.Dok_IloscPaczek = (cf?.delivery?.calculatedNumberOfPackages ?? 0);
                                    dok.Dok_PunktOdbioru = (cf?.delivery?.pickupPoint?.name ?? string.Empty);
                                    Guid tmp;
                                    // res is true only when the pickup point id parses as a GUID.
                                    // A missing id becomes empty text, so res is false.
                                    bool res = Guid.TryParse((cf?.delivery?.pickupPoint?.id ?? string.Empty), out tmp);
                                    // A pickup point whose name contains "paczkomat" (any case)
                                    // keeps its name, and its id goes to the locker field. For any
                                    // other named point the point id replaces the name, except for
                                    // the "mellera kurier" method with a GUID id, where the name is
                                    // kept. delivery.method must be non-null when that method
                                    // check is reached.
                                    if (!string.IsNullOrEmpty(dok.Dok_PunktOdbioru) && dok.Dok_PunktOdbioru.ToLower().Contains("paczkomat"))
                                    {
                                        dok.Dok_Paczkomat = (cf?.delivery?.pickupPoint?.id ?? string.Empty);
                                    }
                                    else if (res && cf.delivery.method.name.ToLower() == "mellera kurier")
                                    {
                                        dok.Dok_PunktOdbioru = (cf?.delivery?.pickupPoint?.name ?? string.Empty);
                                    }
                                    else if (!string.IsNullOrEmpty(dok.Dok_PunktOdbioru)) {
                                        dok.Dok_PunktOdbioru = (cf?.delivery?.pickupPoint?.id ?? string.Empty);
                                    }
                                    // int.Parse throws if buyer.id is not a whole number, and the
                                    // catch then skips the form. cf.invoice is read before any ?.
                                    // here, so it must be non-null.
                                    bralaVik.web.usr au = new bralaVik.web.usr();
                                    au.Id = int.Parse(cf.buyer.id);
                                    au.User = cf.buyer.email;
                                    // Names come from the invoice's natural person only when an
                                    // invoice is required and that person is present. Otherwise
                                    // they come from the buyer, then from the delivery address,
                                    // then from the login.
                                    if (cf.invoice.required && cf.invoice?.address?.naturalPerson != null)
                                    {
                                        au.Imie = string.IsNullOrEmpty(cf.invoice?.address?.naturalPerson?.firstName) ? string.Empty : cf.invoice?.address?.naturalPerson?.firstName;
                                        au.Nazwisko = string.IsNullOrEmpty(cf.invoice?.address?.naturalPerson?.lastName) ? string.Empty : cf.invoice?.address?.naturalPerson?.lastName;
                                    }
                                    else
                                    {
                                        au.Imie = string.IsNullOrEmpty(cf.buyer.firstName) ? string.Empty : cf.buyer.firstName;
                                        au.Nazwisko = string.IsNullOrEmpty(cf.buyer.lastName) ? string.Empty : cf.buyer.lastName;
                                        // Delivery names are used only when both buyer names are
                                        // empty and both delivery names are present. If only one
                                        // delivery name exists, the login is used as the first
                                        // name.
                                        if (string.IsNullOrEmpty(au.Imie) && string.IsNullOrEmpty(au.Nazwisko) && !string.IsNullOrEmpty(cf.delivery.address.firstName) && !string.IsNullOrEmpty(cf.delivery.address.lastName))
                                        {
                                            au.Imie = cf.delivery.address.firstName;
                                            au.Nazwisko = cf.delivery.address.lastName;
                                        }
                                        else if (string.IsNullOrEmpty(au.Imie) && string.IsNullOrEmpty(au.Nazwisko))
                                        {
                                            au.Imie = cf.buyer.login;
                                        }
                                    }
                                    // Both document-type branches below overwrite F_Telefon with
                                    // the delivery address phone.
                                    dok.F_Telefon = cf.buyer.phoneNumber ?? string.Empty;
                                    dok.F_Mail = cf.buyer.email;

                                    dok.F_Zrodlo = "Allegro";
                                    dok.Uzytkownik = au;
                                    // The text form of the first line item's boughtAt, or null
                                    // when the form has no line items. The order date is copied
                                    // into DataRz.
                                    dok.Data = cf.lineItems.Select(x => x.boughtAt.ToString()).FirstOrDefault();
                                    dok.DataRz = dok.Data;

                                    // Set only for the two delivery methods named below, and only
                                    // when the pickup point has an address. When set, it replaces
                                    // the delivery address as the OS entry in both branches.
                                    adres pup = null;

                                    if (cf?.delivery?.method?.name == "MelleRa Paczkomaty PRO" || cf?.delivery?.method?.name == "IloFarm")
                                    {
                                        if (cf?.delivery?.pickupPoint?.address != null)
                                        {
                                            pup = new adres();
                                            pup.Typ = "OS";
                                            pup.Ulica = cf.delivery.pickupPoint.address.street;
                                            pup.Miasto = cf.delivery.pickupPoint.address.city;
                                            // The recipient is the delivery company name, or else
                                            // the delivery first and last names. For example,
                                            // names "X" and "Y" with point "P1" give the address
                                            // name "X Y P1".
                                            string rr = string.IsNullOrWhiteSpace(cf.delivery.address.companyName) ? cf.delivery.address.firstName + " " + cf.delivery.address.lastName : cf.delivery.address.companyName;
                                            pup.Nazwa = string.Format("{0} {1}", rr, cf.delivery.pickupPoint.name);
                                            pup.NIP = string.Empty;
                                            pup.Kod = cf.delivery.pickupPoint.address.zipCode;
                                            pup.Telefon = cf.delivery.address.phoneNumber;
                                            pup.Kraj = cf.delivery.address.countryCode;
                                        }
                                    }


                                    // A required invoice gives document type "F", with invoice and
                                    // billing addresses taken from the invoice address. Otherwise
                                    // the type is "PAR", with addresses from the buyer's own
                                    // address.
                                    if (cf.invoice.required)
                                    {
                                        dok.Dok_Dokument = "F";

                                        // Stays empty for an invoice to a natural person. In that
                                        // case the Company flags below are false.
                                        dok.F_NIP = cf.invoice.address?.company?.taxId ?? string.Empty;
                                        // if company name not stated get personal name instead
                                        dok.F_Nazwa = cf.invoice.address?.company?.name ?? string.Empty;
                                        // Uses the delivery address phone, and the FA address
                                        // takes this phone as well.
                                        dok.F_Telefon = cf.delivery.address.phoneNumber;
                                        if (string.IsNullOrWhiteSpace(dok.F_Nazwa))
                                        {
                                            if (cf.invoice?.address?.naturalPerson != null)
                                            {
                                                dok.F_Nazwa = string.Format("{0} {1}", cf.invoice.address.naturalPerson.firstName, cf.invoice.address.naturalPerson.lastName);
                                            }
                                            else
                                            {
                                                dok.F_Nazwa = string.Format("{0} {1}", string.IsNullOrEmpty(cf.buyer.firstName) ? string.Empty : cf.buyer.firstName, string.IsNullOrEmpty(cf.buyer.lastName) ? string.Empty : cf.buyer.lastName);
                                            }
                                        }

										adres FA = new adres();
										FA.Typ = "FA";
										// True only when a tax id is present.
										FA.Company = (string.IsNullOrWhiteSpace(dok.F_NIP) ? false : true);
										FA.Ulica = cf.invoice.address.street;
										FA.Miasto = cf.invoice.address.city;
										FA.NIP = cf.invoice.address?.company?.taxId ?? string.Empty;
										FA.Nazwa = dok.F_Nazwa;
										FA.Kod = cf.invoice.address.zipCode;
										FA.Kraj = cf.invoice.address.countryCode;
										FA.Telefon = dok.F_Telefon;
										dok.Adresy.Add(FA);

										// Same data as FA apart from the type, and it has no
										// phone.
										adres BI = new adres();
										BI.Typ = "BI";
										BI.Company = (string.IsNullOrWhiteSpace(dok.F_NIP) ? false : true);
										BI.Ulica = cf.invoice.address.street;
										BI.Miasto = cf.invoice.address.city;
										BI.NIP = cf.invoice.address?.company?.taxId ?? string.Empty;
										BI.Nazwa = dok.F_Nazwa;
										BI.Kod = cf.invoice.address.zipCode;
										BI.Kraj = cf.invoice.address.countryCode;
										dok.Adresy.Add(BI);

										// Each form ends up with three addresses in this order:
										// FA, BI, then OS or the pickup point address.
										if (pup != null)
										{
											dok.Adresy.Add(pup);
										}
										else
										{
											adres OS = new adres();
											OS.Typ = "OS";
											OS.Ulica = cf.delivery.address.street;
											OS.Miasto = cf.delivery.address.city;
											OS.Nazwa = string.IsNullOrWhiteSpace(cf.delivery.address.companyName) ? cf.delivery.address.firstName + " " + cf.delivery.address.lastName : cf.delivery.address.companyName;
											OS.NIP = string.Empty;
											OS.Imie = (!string.IsNullOrEmpty(cf.delivery.address.firstName)) ? cf.delivery.address.firstName : string.Empty;
											OS.Nazwisko = (!string.IsNullOrEmpty(cf.delivery.address.lastName)) ? cf.delivery.address.lastName : string.Empty;
											OS.Kod = cf.delivery.address.zipCode;
											OS.Telefon = cf.delivery.address.phoneNumber;
											OS.Kraj = cf.delivery.address.countryCode;
											dok.Adresy.Add(OS);
										} 
									}

                                    else
                                    {
                                        // invoice not required, use personal information from addresses
                                        dok.F_Telefon = cf.delivery.address.phoneNumber;
                                        // Receipt-type document. The name chain below is buyer
                                        // names, then delivery names, then the login, and each
                                        // pair is used only when both parts are present.
                                        dok.Dok_Dokument = "PAR";
                                        if (!string.IsNullOrEmpty(cf.buyer.firstName) && !string.IsNullOrEmpty(cf.buyer.lastName))
                                            dok.F_Nazwa = string.Format("{0} {1}", cf.buyer.firstName, cf.buyer.lastName);
                                        else if (!string.IsNullOrEmpty(cf.delivery.address.firstName) && !string.IsNullOrEmpty(cf.delivery.address.lastName))
                                            dok.F_Nazwa = string.Format("{0} {1}", cf.delivery.address.firstName, cf.delivery.address.lastName);
                                        else
                                            dok.F_Nazwa = cf.buyer.login;

										// Taken from cf.buyer.address, which uses postCode where
										// the invoice and delivery addresses use zipCode. The
										// first and last names are the ones already chosen for the
										// usr object.
										adres FA = new adres();
										FA.Nazwa = dok.F_Nazwa;
										FA.Miasto = cf.buyer.address.city;
										FA.Kod = cf.buyer.address.postCode;
										FA.Ulica = cf.buyer.address.street;
										FA.Imie = au.Imie;
										FA.Nazwisko = au.Nazwisko;
										FA.Typ = "FA";
										FA.Company = false;
										FA.NIP = string.Empty;
										FA.Kraj = cf.buyer.address.countryCode;
										FA.Telefon = (!string.IsNullOrEmpty(cf.buyer.phoneNumber)) ? cf.buyer.phoneNumber : string.Empty;
										dok.Adresy.Add(FA);
										
										// Copy of FA with type BI. Here both entries carry the
										// buyer phone.
										adres BI = new adres();
										BI.Nazwa = dok.F_Nazwa;
										BI.Miasto = cf.buyer.address.city;
										BI.Kod = cf.buyer.address.postCode;
										BI.Ulica = cf.buyer.address.street;
										BI.Typ = "BI";
										BI.Imie = au.Imie;
										BI.Nazwisko = au.Nazwisko;
										BI.NIP = string.Empty;
										BI.Company = false;
										BI.Kraj = cf.buyer.address.countryCode;
										BI.Telefon = (!string.IsNullOrEmpty(cf.buyer.phoneNumber)) ? cf.buyer.phoneNumber : string.Empty;
										dok.Adresy.Add(BI);
										
										if (pup != null)
										{
											dok.Adresy.Add(pup);
										}
										else
										{
											adres OS = new adres();
											OS.Nazwa = string.IsNullOrWhiteSpace(cf.delivery.address.companyName) ? cf.delivery.address.firstName + " " + cf.delivery.address.lastName : cf.delivery.address.companyName;
											OS.Miasto = cf.delivery.address.city;
											OS.Kod = cf.delivery.address.zipCode;
											OS.Ulica = cf.delivery.address.street;
											OS.Imie = (!string.IsNullOrEmpty(cf.delivery.address.firstName)) ? cf.delivery.address.firstName : string.Empty;
											OS.Nazwisko = (!string.IsNullOrEmpty(cf.delivery.address.lastName)) ? cf.delivery.address.lastName : string.Empty;
											OS.Typ = "OS";
											OS.NIP = string.Empty;
											OS.Company = false;
											OS.Kraj = cf.delivery.address.countryCode;
											OS.Telefon = cf.delivery.address.phoneNumber;
											dok.Adresy.Add(OS);
										} 
									}

									// Gross and net totals, summed unrounded over product, service
									// and delivery lines. They are rounded only when written to
									// the document.
									decimal suma = 0.00M;
                                    decimal sumaNetto = 0.00M;

                                    // handle products
                                    ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Offer.Offer element = null;
                                        // Each line item is resolved in order: a symbol from
                                        // sp_SetSymbol, then the offer data from the API, then the
                                        // default VAT fallback. If none works, the form is
                                        // dropped.
                                        foreach (var li in cf.lineItems)
                                        {
                                            string sym = string.Empty;
                                            string jms = string.Empty;
                                            decimal stawkavat = 0.00M;

                                            // The output parameters are reset to empty text and
                                            // zero before every call, so nothing from the previous
                                            // line's result is sent again.
                                            cmd.Parameters["@aukcja"].Value = li.offer.id;
                                            cmd.Parameters["@nazwa"].Value = li.offer.name;
                                            cmd.Parameters["@symbol"].Value = sym;
                                            cmd.Parameters["@cena"].Value = stawkavat;
                                            cmd.Parameters["@jms"].Value = jms;
                                            cmd.Parameters["@idokonta"].Value = IdUstawienia;
                                            cmd.ExecuteNonQuery();
                                            // A DBNull symbol or unit becomes empty text here. An
                                            // empty symbol means the offer is not mapped in the
                                            // database.
                                            sym = cmd.Parameters["@symbol"].Value.ToString();
                                            jms = cmd.Parameters["@jms"].Value.ToString();
                                            // stawkavat stays 0 when @cena does not come back as a
                                            // number, which gives a line with no VAT.
                                            decimal.TryParse(cmd.Parameters["@cena"].Value.ToString(), out stawkavat);

                                            if (sym != string.Empty)
                                            {
                                                dok_line li2 = new dok_line();
                                                li2.Nazwa = li.offer.name;
                                                // For example, a price of 123.00, a quantity of 2
                                                // and a VAT of 23 give a Wartosc of 246.00, a VatW
                                                // of 0.23 and a CenaNetto of 100.00. That adds
                                                // 246.00 to suma and 200.00 to sumaNetto.
                                                li2.CenaBrutto = li.price.amount;
                                                li2.Ilosc = (decimal)li.quantity;
                                                li2.Wartosc = li2.CenaBrutto * li2.Ilosc;
                                                li2.Jms = jms;
                                                li2.VatW = stawkavat / 100;
                                                li2.CenaNetto = li2.CenaBrutto / (1 + (stawkavat / 100));
                                                li2.VatS = stawkavat.ToString();
                                                li2.Symbol = sym;
                                                li2.Aukcja = li.offer.id.ToString();
                                                li2.Opis = string.Format("{0}, {1}", li.offer.id.ToString(), li.offer.name);
                                                suma += (li2.CenaBrutto * li2.Ilosc);
                                                sumaNetto += (li2.CenaNetto * li2.Ilosc);
                                                dok.Linie.Add(li2);
                                                IsProcessed = true;
                                            }
                                            else
                                            {
                                                string ean = string.Empty;
                                                if (GetFetchOfferParameters() || GetFetchOfferDetails())
                                                {
                                                    // Reads the full offer. Across all parameter values,
                                                    // the last value that passes IsValidEan is kept as
                                                    // ean.
                                                    element = allegro.DoRequest<ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Offer.Offer>(IdUstawienia, "/sale/offers/" + li.offer.id.ToString(), ixraLio.Eksport.SendHelperREST.TypeREST.GET, null, true);
                                                    if (element.parameters != null && element.parameters.Count > 0)
                                                    {
                                                        foreach (var par in element.parameters)
                                                        {
                                                            foreach (var entry in par.values)
                                                            {
                                                                if (ixraLio.objekty.ean.IsValidEan(entry))
                                                                {
                                                                    ean = entry;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    element = null;

                                                // Taken when the offer has an EAN or a parameter
                                                // gave one. The symbol is the offer's external id if
                                                // present, or else element.ean. The unit and VAT
                                                // keep what sp_SetSymbol returned for this unmapped
                                                // line.
                                                if (element != null && (!string.IsNullOrWhiteSpace(element.ean) || !string.IsNullOrWhiteSpace(ean)))
                                                {
                                                    if (element.external != null && !string.IsNullOrEmpty(element.external.id))
                                                        sym = element.external.id;
                                                    else
                                                        sym = element.ean;

                                                    dok_line li2 = new dok_line();
                                                    li2.Nazwa = li.offer.name;
                                                    li2.CenaBrutto = li.price.amount;
                                                    li2.Ilosc = (decimal)li.quantity;
                                                    li2.Wartosc = li2.CenaBrutto * li2.Ilosc;
                                                    li2.Jms = jms;
                                                    li2.VatW = stawkavat / 100;
                                                    li2.CenaNetto = li2.CenaBrutto / (1 + (stawkavat / 100));
                                                    li2.VatS = stawkavat.ToString();
                                                    li2.Symbol = sym;
                                                    li2.Aukcja = li.offer.id.ToString();
                                                    li2.Opis = string.Format("{0}, {1}", li.offer.id.ToString(), li.offer.name);
                                                    // An EAN found in the parameters wins over the
                                                    // offer's own ean field.
                                                    li2.EAN = string.IsNullOrEmpty(ean) ? element.ean : ean;
                                                    suma += li2.CenaBrutto * li2.Ilosc;
                                                    sumaNetto += li2.CenaNetto * li2.Ilosc;
                                                    dok.Linie.Add(li2);
                                                    IsProcessed = true;
                                                }
                                                else if (element != null && !string.IsNullOrWhiteSpace(element.external?.id))
                                                {
                                                    dok_line li2 = new dok_line();
                                                    li2.Nazwa = li.offer.name;
                                                    li2.CenaBrutto = li.price.amount;
                                                    li2.Ilosc = (decimal)li.quantity;
                                                    li2.Wartosc = li2.CenaBrutto * li2.Ilosc;
                                                    li2.Jms = jms;
                                                    li2.VatW = stawkavat / 100;
                                                    li2.CenaNetto = li2.CenaBrutto / (1 + (stawkavat / 100));
                                                    li2.VatS = stawkavat.ToString();
                                                    li2.Symbol = element.external?.id;
                                                    li2.Aukcja = li.offer.id.ToString();
                                                    li2.Opis = string.Format("{0}, {1}", li.offer.id.ToString(), li.offer.name);
                                                    li2.EAN = element.ean;
                                                    suma += li2.CenaBrutto * li2.Ilosc;
                                                    sumaNetto += li2.CenaNetto * li2.Ilosc;
                                                    dok.Linie.Add(li2);
                                                    IsProcessed = true;
                                                }
                                                else if (GetUseDefaultVatRate())
                                                {
                                                    jms = "szt.";
                                                    stawkavat = 23.00M;

                                                    dok_line li2 = new dok_line();
                                                    li2.Nazwa = li.offer.name;
                                                    li2.CenaBrutto = li.price.amount;
                                                    li2.Ilosc = (decimal)li.quantity;
                                                    li2.Wartosc = li2.CenaBrutto * li2.Ilosc;
                                                    li2.Jms = jms;
                                                    li2.VatW = stawkavat / 100;
                                                    li2.CenaNetto = li2.CenaBrutto / (1 + (stawkavat / 100));
                                                    li2.VatS = stawkavat.ToString();
                                                    li2.Symbol = li.offer.id.ToString();
                                                    li2.Aukcja = li.offer.id.ToString();
                                                    li2.Opis = string.Format("{0}, {1}", li.offer.id.ToString(), li.offer.name);

                                                    // Built anew for each line that reaches this branch.
                                                    // It registers the offer id as the product's uuid,
                                                    // with the gross price, unit "szt." and VAT rate 23.
                                                    var cmdBOX = new SqlCommand("sp_set_towar_z_uuid", conn) { CommandType = System.Data.CommandType.StoredProcedure };
                                                    cmdBOX.Parameters.Add("@idfirmy", System.Data.SqlDbType.Int).Value = IdUstawienia;
                                                    cmdBOX.Parameters.Add("@aukcja", System.Data.SqlDbType.BigInt).Value = li.offer.id;
                                                    cmdBOX.Parameters.Add("@idokonta", System.Data.SqlDbType.Int).Value = 0;
                                                    cmdBOX.Parameters.Add("@uuid", System.Data.SqlDbType.NVarChar, 50).Value = li.offer.id.ToString();
                                                    cmdBOX.Parameters.Add("@cena", System.Data.SqlDbType.Money).Value = li2.CenaBrutto;
                                                    cmdBOX.Parameters.Add("@upust", System.Data.SqlDbType.Int).Value = 1;
                                                    cmdBOX.Parameters.Add("@vat", System.Data.SqlDbType.Money).Value = 0.00M;
                                                    cmdBOX.Parameters.Add("@jms", System.Data.SqlDbType.NVarChar, 50).Value = "szt.";
                                                    cmdBOX.Parameters.Add("@stawkavat", System.Data.SqlDbType.Money).Value = 23.00M;
                                                    cmdBOX.ExecuteNonQuery();

                                                    suma += li2.CenaBrutto * li2.Ilosc;
                                                    sumaNetto += li2.CenaNetto * li2.Ilosc;
                                                    dok.Linie.Add(li2);
                                                    IsProcessed = true;
                                                }
                                                else
                                                {
                                                    IsProcessed = false;
                                                    new ixraLio.objekty.EventLog(conn) { Source = GetEventLogSource() }.WriteEntry("Pominięto pozycję... " + li.offer.name + " o numerze aukcji : " + li.offer.id.ToString() + "!", System.Diagnostics.EventLogEntryType.Error);
                                                    break;
                                                }
                                            }



                                        }
                                        // handle products additional services
                                        foreach (var service in  cf.lineItems.SelectMany(x => x.selectedAdditionalServices))
                                        {
                                            dok_line li2 = new dok_line();

                                            li2.Nazwa = service.name;
                                            li2.Symbol = service.definitionId;
                                            li2.Ilosc = service.quantity;
                                            li2.VatS = "23";
                                            li2.CzyUsluga = true;
                                            li2.VatW = 0.23M;
                                            li2.Jms = "usł.";
                                            li2.Opis = string.Empty;
                                            li2.CenaBrutto = service.price.amount;
                                            li2.Wartosc = li2.CenaBrutto * li2.Ilosc;
                                            li2.CenaNetto = li2.CenaBrutto / 1.23M;
                                            dok.Linie.Add(li2);
                                            suma += li2.CenaBrutto * li2.Ilosc;
                                            sumaNetto += li2.CenaNetto * li2.Ilosc;
                                        }

                                        // handle delivery
                                        if (cf.delivery.cost.amount > 0.00M)
                                        {
                                            dok_line li2 = new dok_line();

                                            li2.Nazwa = "Usługa wysyłki";
                                            li2.Symbol = "USWYSY";
                                            li2.Ilosc = 1.00M;
                                            li2.VatS = "23";
                                            li2.VatW = 0.23M;
                                            li2.CzyUsluga = true;
                                            li2.Jms = "usł.";
                                            li2.Opis = cf.delivery?.method?.name;
                                            li2.CenaBrutto = cf.delivery.cost.amount;
                                            li2.Wartosc = cf.delivery.cost.amount;
                                            li2.CenaNetto = li2.CenaBrutto / 1.23M;
                                            dok.Linie.Add(li2);
                                            dok.Dok_DostawaTekst = cf.delivery.method.name;
                                            suma += cf.delivery.cost.amount;
                                            // The delivery line has a quantity of 1, so its net is
                                            // added once.
                                            sumaNetto += li2.CenaNetto;
                                        }
                                        else if (!string.IsNullOrWhiteSpace(cf.delivery?.method?.name))
                                        {
                                            dok.Dok_DostawaTekst = cf.delivery.method.name;
                                        }

                                        dok.Suma = suma;

                                        // Net is rounded to 2 decimals, and VAT is gross minus
                                        // that rounded net, so the two always add up to suma. For
                                        // example, gross 10.00 at 23% gives a net of 8.130081…,
                                        // which rounds to 8.13, and a VAT of 1.87. Both are stored
                                        // as text in the current culture's format.
                                        dok.SumaNetto = Math.Round(sumaNetto, 2).ToString();
                                        dok.SumaVat = (suma - Math.Round(sumaNetto, 2)).ToString();

                                // Forms that are duplicates with resend off never reach this
                                // check. Forms with no resolved product line, or with one
                                // unresolved line, are not added.
                                if (IsProcessed)
                                {
                                    zamowienia.Dokumenty.Add(dok);
                                }

                                }

                            }
                            catch (Exception e)
                            {
                                // The form id and the exception message go to the event log. The
                                // connection and the prepared commands stay in use for the next
                                // form.
                                new ixraLio.objekty.EventLog(conn) { Source = GetEventLogSource() }.WriteEntry("Błąd pobierania zamówienia o numerze: " + cf.id + " - " + e.Message, System.Diagnostics.EventLogEntryType.Error);
                            }
                        }

                        conn.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is kept. The collection is still returned and holds every form
                // added before the failure.
                SetLastError(e.Message);
            }
            return zamowienia;
        }
	}
}
