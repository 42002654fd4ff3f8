/*
 * Implements the parcel interface against a SOAP postal sending service, reached through the
 * generated ElektronicznyNadawca proxy. Each working method builds its own proxy and forces TLS
 * 1.2. It picks the sandbox or production URL from settings and registers Basic credentials for
 * that same URL. CheckConnection calls hello and then looks up the posting office by its printed
 * name. PrintLabel fetches a PDF label by shipment GUID, and SendTheParcel builds and adds
 * shipments, then fetches labels and sends the envelope for each accepted item. Exceptions inside
 * these methods become an OutputParcel with Result false and a message rather than propagating.
 */
using calbetro.WSDL.labs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace ixraLio.Parcel.Interface
{
    class PocztaPolska : IParcel
    {
        /// <summary>
        /// Succeeds only when hello echoes its argument exactly and input.UserID matches a posting
        /// office name returned by the service.
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel response = new OutputParcel();
            try
            {
                // ServicePointManager.SecurityProtocol is a static, process-wide setting, so this
                // also changes the protocol for every later connection in the process; it must run
                // before the proxy makes its first call.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // The using block disposes the proxy on every exit path, including the early
                // returns below.
                using (calbetro.WSDL.labs.ElektronicznyNadawca labsService = new calbetro.WSDL.labs.ElektronicznyNadawca())
                {
                    // The URL and the credential cache entry read the same setting, so the cache's
                    // URI prefix matches the request URL and the Basic credentials are actually
                    // offered; pointing them at different settings would send the call without
                    // credentials.
                    if (input.Sandbox)
                        labsService.Url = global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaSandboxUrl;
                    else
                        labsService.Url = global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaUrl;

                    NetworkCredential credential = new NetworkCredential();
                    credential.UserName = input.UserName;
                    credential.Password = input.Pwd;

                    CredentialCache credCache = new CredentialCache();

                    if (input.Sandbox)
                        credCache.Add(new Uri(global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaSandboxUrl), "Basic", credential);
                    else
                        credCache.Add(new Uri(global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaUrl), "Basic", credential);

                    labsService.Credentials = credCache;

                    // The reply must be exactly "Hello " followed by the argument; a null, empty
                    // or differently worded reply falls to the generic failure branch.
                    string result = labsService.hello("sender.example");
                    if (!string.IsNullOrEmpty(result) && result == "Hello sender.example")
                    {
                        // Here UserID carries the posting office's printed name, not an account
                        // id; an empty value fails before the office list is requested.
                        if(string.IsNullOrEmpty(input.UserID))
                        {
                            return new OutputParcel { Result = false, Message = "Proszę wpisać prawidłowo nazwę urzędu nadania." };
                        }
                        else if (labsService.getUrzedyNadania().Where(a=> a.nazwaWydruk.ToLower() == input.UserID.ToLower()).FirstOrDefault() == null)
                        {
                            // The lookup lowercases both sides, so an entry "warszawa" matches an
                            // office printed as "WARSZAWA"; the failure message wraps the entered
                            // value in asterisks so stray spaces are visible.
                            return new OutputParcel { Result = false, Message = string.Format("Nie znaleziono urzędu nadania. Proszę wpisać prawidłowo urząd nadania. Obedny wpist to: *{0}*", input.UserID) };
                        }

                        // Reached only after both the hello echo and the office lookup have
                        // passed.
                        response.Result = true;
                        response.Message = "OK";
                    }
                    else
                    {
                        response.Result = false;
                        response.Message = "Błąd";
                    }
                }
                    
            }
            catch (Exception ex)
            {
                // Any exception thrown in the block, including from the web calls or the office
                // lookup, ends up here with ex.Message appended to a fixed prefix.
                response.Result = false;
                response.Message = "Wyjątek przy logowaniu. Opis:" + ex.Message;
            }

            return response;
        }

        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            // Returns a fixed failure without contacting the service; DeletePackage below behaves
            // the same way.
            return new OutputParcel { Result = false, Message = "Nie zaimplementowano." };
        }

        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            return new OutputParcel { Result = false, Message = "Nie zaimplementowano." };
        }

        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel response = new OutputParcel();
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                using (calbetro.WSDL.labs.ElektronicznyNadawca labsService = new calbetro.WSDL.labs.ElektronicznyNadawca())
                {
                    if (input.Authorization.Sandbox)
                        labsService.Url = global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaSandboxUrl;
                    else
                        labsService.Url = global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaUrl;

                    NetworkCredential credential = new NetworkCredential();
                    credential.UserName = input.Authorization.UserName;
                    credential.Password = input.Authorization.Pwd;

                    CredentialCache credCache = new CredentialCache();

                    if (input.Authorization.Sandbox)
                        credCache.Add(new Uri(global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaSandboxUrl), "Basic", credential);
                    else
                        credCache.Add(new Uri(global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaUrl), "Basic", credential);

                    labsService.Credentials = credCache;

                    errorType[] Errors = null;
                    int envelopeId = 0;
                    // OrderId is reused as the envelope id: "123" gives 123, while a non-numeric
                    // or empty value leaves envelopeId at 0.
                    int.TryParse(input.OrderId, out envelopeId);

                    // Requests the label for a single GUID taken from ShipmentId.
                    var list = labsService.getAddresLabelByGuid(new string[] { input.ShipmentId }, envelopeId, true, out Errors);                    
                    // Success needs both an absent error array and a label list; only the first
                    // label's PDF bytes are returned.
                    if (Errors == null && list != null)
                    {
                        response.ContentLabel = list[0].pdfContent;
                        response.Extension = "pdf";
                        response.Message = "OK";
                        response.Result = true;
                    }
                    else
                    {
                        response.Result = false;
                        foreach (var error in Errors)
                        {
                            // Message starts unset, and appending to a null string in C# yields
                            // just the appended text, so two errors "X" and "Y" produce "X", a
                            // newline, "Y", a newline.
                            response.Message += string.Format("{0}{1}", error.errorDesc, Environment.NewLine);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                response.Result = false;
                response.Message = "Wyjątek przy logowaniu. Opis:" + ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Builds one shipment per PackSizes entry, adds them all in one call, and then, for each
        /// item the service accepted, fetches its label and sends the envelope to the posting
        /// office.
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            OutputParcel response = new OutputParcel();
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                using (calbetro.WSDL.labs.ElektronicznyNadawca labsService = new calbetro.WSDL.labs.ElektronicznyNadawca())
                {
                    #region Authorization
                    if (input.Authorization.Sandbox)
                        labsService.Url = global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaSandboxUrl;
                    else
                        labsService.Url = global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaUrl;

                    NetworkCredential credential = new NetworkCredential();
                    credential.UserName = input.Authorization.UserName;
                    credential.Password = input.Authorization.Pwd;

                    CredentialCache credCache = new CredentialCache();

                    if (input.Authorization.Sandbox)
                        credCache.Add(new Uri(global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaSandboxUrl), "Basic", credential);
                    else
                        credCache.Add(new Uri(global::ixraLio.Properties.Settings.Default.Parcel_PocztaPolskaUrl), "Basic", credential);

                    labsService.Credentials = credCache;
                    #endregion

                    #region Clear Envelope
                    errorType[] Error;
                    // Called before any shipments from this call are added; its error output is
                    // not used by the code below.
                    labsService.clearEnvelope(0, false, out Error);
                    #endregion

                    #region Urzad
                    // Uses the same case-insensitive printed-name match as CheckConnection; the
                    // matched office's urzadNadania id is what sendEnvelope receives later.
                    urzadNadaniaFullType Urzad = labsService.getUrzedyNadania().Where(a => a.nazwaWydruk.ToLower() == input.Authorization.UserID.ToLower()).FirstOrDefault();
                    #endregion

                    #region Shipment
                    CultureInfo info = new CultureInfo("pl-PL", false);

                    List<przesylkaType> shipmentList = new List<przesylkaType>();
					// Every package shares the same service type, size code, sender, receiver, COD
					// and insurance settings; only masa and the generated GUID differ between
					// them.
					foreach (var parcel in input.PackSizes)
					{
                        int A = (int)parcel.SizeY;
                        int B = (int)parcel.SizeX;
                        int C = (int)parcel.SizeX;

                        // The cast drops the fraction: 2.7 becomes 2; masa is computed from
                        // parcel.Weight itself, so 2.7 is sent as 2700.
                        int Weight = (int)parcel.Weight;

                        // The service type is matched case-sensitively; a value other than these
                        // three adds nothing for that package, so addShipment may receive an empty
                        // array.
                        switch (input.ServiceType)
                        {
                            case "pocztex":
                                pocztex2021KurierType shipment = new pocztex2021KurierType();
                                // The size code is uppercased first, so "xl" selects XL, and "2XL"
                                // maps to XXL; values outside these five set no format here.
                                switch (input.ServiceSizeType.ToUpper())
                                {
                                    case "S":
                                        shipment.format = formatPocztex2021Type.S;
                                        break;
                                    case "M":
                                        shipment.format = formatPocztex2021Type.M;
                                        break;
                                    case "L":
                                        shipment.format = formatPocztex2021Type.L;
                                        break;
                                    case "XL":
                                        shipment.format = formatPocztex2021Type.XL;
                                        break;
                                    case "2XL":
                                        shipment.format = formatPocztex2021Type.XXL;
                                        break;
                                }

                                // In XmlSerializer-generated proxies, the matching Specified flag
                                // decides whether an optional value-type element is serialized at
                                // all; without it, format and masa would be left out of the
                                // request.
                                shipment.formatSpecified = true;
                                // masa is sent as parcel.Weight * 1000, rounded, so a weight of 3
                                // goes out as 3000.
                                shipment.masa = (int)Math.Round(parcel.Weight * 1000);
                                shipment.masaSpecified = true;

                                // Each shipment gets a fresh GUID, which the service echoes back
                                // as item.guid and which is later used to fetch that shipment's
                                // label.
                                shipment.guid = Guid.NewGuid().ToString();
                                shipment.sygnatura = input.Reference;
                                shipment.opis = input.Comment;
                                shipment.zawartosc = new zawartoscPocztex2021Type { Item = "paczka" };
                                // Hyphens are stripped from postal codes, so "00-950" is sent as
                                // "00950"; the receiver's contactPhone fills both telefon and
                                // mobile.
                                shipment.nadawca = new adresType { email = input.Shipper.contactEmail, kodPocztowy = input.Shipper.postalCode.Replace("-", string.Empty), kraj = input.Shipper.country, miejscowosc = input.Shipper.city, mobile = input.Shipper.contactPhone, nazwa = input.Shipper.name, nip = input.Shipper.TaxID, numerDomu = input.Shipper.houseNumber, numerLokalu = input.Shipper.apartmentNumber, osobaKontaktowa = input.Shipper.contactPerson, ulica = input.Shipper.street };
                                shipment.adres = new adresType { nazwa = input.Receiver.name, ulica = input.Receiver.street, numerDomu = input.Receiver.houseNumber, miejscowosc = input.Receiver.city, kodPocztowy = input.Receiver.postalCode.Replace("-", string.Empty), telefon = input.Receiver.contactPhone, email = input.Receiver.contactEmail, mobile = input.Receiver.contactPhone, kraj = input.Receiver.country, numerLokalu = input.Receiver.apartmentNumber, osobaKontaktowa = input.Receiver.contactPerson };

                                if (input.COD)
                                {
                                    // The cash-on-delivery amount goes in grosze, so 149.99 is
                                    // sent as 14999; the insurance amount below is in złoty.
                                    shipment.pobranie = new pobranieType { kwotaPobrania = (int)(input.Amount * 100), kwotaPobraniaSpecified = true, sposobPobrania = sposobPobraniaType.RACHUNEK_BANKOWY, sposobPobraniaSpecified = true, tytulem = input.Reference, nrb = input.NRB };
                                }

                                if (input.Insurance)
                                {
                                    // Insurance reuses input.Amount, so when COD and insurance are
                                    // both set, the same figure serves as the collected amount and
                                    // the insured value; terms acceptance is always sent as true.
                                    shipment.ubezpieczenie = new ubezpieczenieType { akceptacjaOWU = true, akceptacjaOWUSpecified = true, kwota = input.Amount, rodzaj = "" };
                                }

                                shipmentList.Add(shipment);
                                break;
                            // Both categories use the same parcel type, and the inner switch below
                            // turns the service type into the matching kategoria.
                            case "ekonomiczna":
                            case "priorytetowa":
					            paczkaPocztowaType shipment2 = new paczkaPocztowaType();
					            shipment2.masa = (int)Math.Round(parcel.Weight * 1000);
					            shipment2.masaSpecified = true;

					            shipment2.nadawca = new adresType { email = input.Shipper.contactEmail, kodPocztowy = input.Shipper.postalCode.Replace("-", string.Empty), kraj = input.Shipper.country, miejscowosc = input.Shipper.city, mobile = input.Shipper.contactPhone, nazwa = input.Shipper.name, nip = input.Shipper.TaxID, numerDomu = input.Shipper.houseNumber, numerLokalu = input.Shipper.apartmentNumber, osobaKontaktowa = input.Shipper.contactPerson, ulica = input.Shipper.street };

					            shipment2.guid = Guid.NewGuid().ToString();
					            shipment2.adres = new adresType();
					            shipment2.adres.nazwa = input.Receiver.name;
					            shipment2.adres.ulica = input.Receiver.street;
					            shipment2.adres.numerDomu = input.Receiver.houseNumber;
					            shipment2.adres.miejscowosc = input.Receiver.city;
					            shipment2.adres.kodPocztowy = input.Receiver.postalCode.Replace("-", string.Empty);
					            shipment2.adres.telefon = input.Receiver.contactPhone;
					            shipment2.adres.email = input.Receiver.contactEmail;
					            shipment2.adres.mobile = input.Receiver.contactPhone;
					            shipment2.adres.kraj = input.Receiver.country;
					            shipment2.adres.numerLokalu = input.Receiver.apartmentNumber;
					            shipment2.adres.osobaKontaktowa = input.Receiver.contactPerson;

					            switch (input.ServiceType)
					            {
						            case "ekonomiczna":
							            shipment2.kategoria = kategoriaType.EKONOMICZNA;
							            break;
						            case "priorytetowa":
							            shipment2.kategoria = kategoriaType.PRIORYTETOWA;
							            break;
					            }

					            // Only size codes A and B set a gabaryt; other codes leave it
					            // unassigned.
					            switch (input.ServiceSizeType.ToUpper())
					            {
						            case "A":
							            shipment2.gabaryt = gabarytType.GABARYT_A;
							            break;
						            case "B":
							            shipment2.gabaryt = gabarytType.GABARYT_B;
							            break;
					            }

					            shipment2.sygnatura = input.Reference;
					            shipment2.opis = input.Comment;

					            // COD is refused for these categories by returning at once, before
					            // addShipment, so none of the packages from this call are sent,
					            // even ones already built for earlier entries.
					            if (input.COD)
					            {
						            OutputParcel responseNotSend = new OutputParcel();
						            responseNotSend.Message = "Nie jest możliwa wysyłka tego typu paczki za pobraniem !";
						            responseNotSend.Result = false;
						            return responseNotSend;
					            }

					            if (input.Insurance)
					            {
						            shipment2.ubezpieczenie = new ubezpieczenieType { akceptacjaOWU = true, akceptacjaOWUSpecified = true, kwota = input.Amount, rodzaj = "" };
					            }

					            shipmentList.Add(shipment2);

                                break;
                        }
                    }
                    
                    // All shipments go to the service in one addShipment call, and one response
                    // item comes back per shipment.
                    var responseList = labsService.addShipment(shipmentList.ToArray(), 0, false);
                    // Each item is handled on its own: Result is true only if no item has errors,
                    // and error texts from failed items pile up in Message, separated by spaces.
                    foreach (var item in responseList)
                    {
						if (item.error != null)
						{
							response.Result = false;
                            foreach (var errror in item.error)
                            {
                                response.Message += string.Format("{0} ", errror.errorDesc);
                            }
						}
						else
						{
							// This OrderId is overwritten below by the envelope id, so on success
							// the returned OrderId is the envelope id from the last accepted item.
							if (!string.IsNullOrEmpty(item.numerTransakcjiOdbioru))
                            {
                                response.OrderId = item.numerTransakcjiOdbioru;
                            }
                            else
                            {
                                response.OrderId = string.Empty;
                            }

                            response.Created = DateTime.Now;
                            // Recomputed across the whole response list, so one rejected item
                            // keeps Result false even while later items succeed.
                            response.Result = !responseList.Any(i => i.error != null);

                            errorType[] Errors;
                            // The label is fetched by the item's own GUID with envelope id 0; the
                            // first returned label becomes a waybill that carries the item's
                            // numerNadania as its tracking number.
                            var resultLabel = labsService.getAddresLabelByGuid(new string[] { item.guid }, 0, true, out Errors);
                            response.WallBils.Add(new WayBill { ShipmentId = item.guid, TrackingNumber = item.numerNadania, Content = resultLabel.FirstOrDefault().pdfContent, Extension = "pdf" });

                            pakietType[] _params = null;
                            profilType _package = null;
                            
                            int envelopeId;
                            bool envelopeReady;
                            envelopeStatusType envelopeStatus;
                            bool envelopeSend;
                            errorType[] errors;
                            string envelopeVersion;

                            // This runs inside the per-item loop, so with several accepted items
                            // sendEnvelope is called once per item, each time for the office found
                            // earlier.
                            labsService.sendEnvelope(Urzad.urzadNadania, true, _params, 0, false, _package, out envelopeId, out envelopeReady, out envelopeStatus, out envelopeSend, out errors, out envelopeVersion);
                            var a = envelopeStatus.ToString();

                            response.OrderId = envelopeId.ToString();

                            // The status is queried again by the new envelope id, and this second
                            // answer, not the one from sendEnvelope, is what ends up in Status.
                            labsService.getEnvelopeStatus(envelopeId, out envelopeStatus, out envelopeSend, out errors);                            
                            response.Status = envelopeStatus.ToString();
                        }
                    }

                    #endregion
                }

            }
            catch (Exception ex)
            {
                response.Result = false;
                // The message replaces any error texts gathered so far, but waybills and other
                // fields already set on response stay in place.
                response.Message = "Wyjątek przy nadawaniu. Opis:" + ex.Message;
            }

            return response;
        }



    }
}
