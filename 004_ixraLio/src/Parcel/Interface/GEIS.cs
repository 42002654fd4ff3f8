/*
 * Adapts the IParcel contract to a parcel carrier's SOAP service for five jobs: checking
 * credentials and listing services, creating a shipment, fetching a label, reading tracking status
 * and deleting a shipment. Each IParcel method fills one OutputParcel and picks the generated
 * sandbox or production client from the Sandbox flag; tracking and deletion refuse sandbox
 * requests. It attaches SoapLoggerBehavior when debugging and calls IsHealthy before any business
 * request, going on only when the status is exactly "HEALTHY". Every business request carries a
 * header with UserID as CustomerCode, the API key as Password and Polish as language. Exceptions
 * are caught inside each IParcel method and turned into Result false with the exception text.
 * Apart from the receiver phone rewritten on the caller's input, the only state shared beyond a
 * call is the process-wide ServicePointManager settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace ixraLio.Parcel.Interface
{
    /// <summary>
    /// Holds no fields, so an instance carries nothing between calls; each method creates its own
    /// client in a using block, which disposes it when the call ends.
    /// </summary>
    class GEIS : IParcel
    {


        /// <summary>
        /// Validates the credentials and, when the service is healthy, asks WrapList for the
        /// catalogue and turns it into delivery types in ShiperTypes. The sandbox and production
        /// branches hold the same logic twice because the two generated proxies live in different
        /// namespaces, so their request, response and enum types are distinct and cannot be shared.
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {

            // These are static, process-wide settings, so they also apply to every other
            // ServicePointManager-based connection in the process; assigning Tls12 replaces the
            // whole protocol set rather than adding to it, and it must happen before the client
            // opens its connection.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // With Expect100Continue off, the request body is sent at once instead of first
            // waiting for an interim 100 Continue reply.
            ServicePointManager.Expect100Continue = false;
            OutputParcel output = new OutputParcel();

            try
            {
                // Both credentials are checked up front and return straight from inside the try,
                // so no client is created when either is null or empty; UserID goes out as
                // CustomerCode and API as Password in every header below.
                if (String.IsNullOrEmpty(input.UserID))
                {
                    output.Result = false;
                    output.Message = "CustomerCode nie może być puste.";
                    return output;
                }
                if (String.IsNullOrEmpty(input.API))
                {
                    output.Result = false;
                    output.Message = "Klucz API nie może być pusty.";
                    return output;
                }

                // Both clients are built with their parameterless constructors, which read the
                // endpoint from the application's WCF configuration, so this flag only decides
                // which proxy type is created.
                if (input.Sandbox)
                {

                    // endpoint sandbox
                    using (calbetro.WSDL.SandboxGEIS.GServiceClient client = new calbetro.WSDL.SandboxGEIS.GServiceClient())
                    {
                        // The logging behaviour must be added before the first call opens the
                        // channel, because WCF treats the endpoint description as fixed once the
                        // channel is open; ConnStrEmo is handed to the logger unchanged.
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        // IsHealthy receives only the API key; the status string is compared
                        // case-sensitively with "HEALTHY", and a null reply counts as unhealthy
                        // thanks to the short-circuit of &&.
                        calbetro.WSDL.SandboxGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.API);
                        if (tes_Result != null && tes_Result.Status == "HEALTHY")
                        {
                            // WrapList is sent with only a header and no RequestObject; its
                            // ResponseObject is the list turned into delivery types below.
                            var wrap = client.WrapList(new calbetro.WSDL.SandboxGEIS.RequestOfWrapRequestHUsxwOXq
                            {
                                Header = new calbetro.WSDL.SandboxGEIS.RequestHeader
                                {
                                    CustomerCode = input.UserID,
                                    Password = input.API,
                                    Language = calbetro.WSDL.SandboxGEIS.Language.pl
                                }

                            });
                            // A null reply skips the switch entirely and gets its own message in
                            // the else below.
                            if (wrap != null)
                            {
                                // ERROR, INVALID_REQUEST and any status that reaches default all
                                // produce the same "Kod:{0}. Błąd: {1}" text from ErrorCode and
                                // ErrorMessage; only OK and NO_CONTENT count as success.
                                switch (wrap.Status)
                                {


                                    case calbetro.WSDL.SandboxGEIS.ResponseStatus.ERROR:
                                    case calbetro.WSDL.SandboxGEIS.ResponseStatus.INVALID_REQUEST:
                                        output.Message = string.Format("Kod:{0}. Błąd: {1}", wrap.ErrorCode, wrap.ErrorMessage);
                                        output.Result = false;
                                        break;

                                    case calbetro.WSDL.SandboxGEIS.ResponseStatus.OK:
                                    case calbetro.WSDL.SandboxGEIS.ResponseStatus.NO_CONTENT:
                                        // Each returned item becomes a DeliveryType with Id -1,
                                        // its Code as SKU and its Description behind the "GEIS - "
                                        // prefix, with COD, Insurance and IsSystem all false; e.g.
                                        // Code 10 with Description "Parcel" gives SKU "10" and
                                        // Name "GEIS - Parcel". A null ResponseObject makes Select
                                        // throw, which ends in the catch.
                                        output.ShiperTypes = wrap.ResponseObject.Select(s => new Shipping.DeliveryType()
                                        {
                                            Id = -1,
                                            SKU = s.Code.ToString(),
                                            Name = string.Format("GEIS - {0}", s.Description),
                                            Currier = Shipping.Curriers.GEIS,
                                            COD = false,
                                            Insurance = false,
                                            IsSystem = false
                                        }).ToList();
                                        // Result true here means both the health check and the
                                        // catalogue request went through, so a caller can treat it
                                        // as a working pair of credentials.
                                        output.Message = "OK";
                                        output.Result = true;
                                        break;

                                    default:
                                        output.Message = string.Format("Kod:{0}. Błąd: {1}", wrap.ErrorCode, wrap.ErrorMessage);
                                        output.Result = false;
                                        break;

                                }
                            }
                            else
                            {
                                // A null WrapList reply gets its own message, distinct from the
                                // one used when the health check fails.
                                output.Message = "Brak odpowiedzi z serwera podczas pobierania listy usług.";
                                output.Result = false;
                            }
                        }
                        else
                        {
                            // Reached both when IsHealthy returns null and when it returns any
                            // status other than "HEALTHY".
                            output.Message = "Brak odpowiedzi z serwera podczas pobierania wersji.";
                            output.Result = false;
                        }
                    }
                }
                else
                {
                    // endpoint produkcyjny
                    using (calbetro.WSDL.WebGEIS.GServiceClient client = new calbetro.WSDL.WebGEIS.GServiceClient())
                    {
                        // The production branch follows the sandbox one step for step, including
                        // the logger, health check and status mapping; a change to either branch
                        // needs the same change in the other.
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        calbetro.WSDL.WebGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.API);
                        if (tes_Result != null && tes_Result.Status == "HEALTHY")
                        {
                            var wrap = client.WrapList(new calbetro.WSDL.WebGEIS.RequestOfWrapRequestHUsxwOXq
                            {
                                Header = new calbetro.WSDL.WebGEIS.RequestHeader
                                {
                                    CustomerCode = input.UserID,
                                    Password = input.API,
                                    Language = calbetro.WSDL.WebGEIS.Language.pl
                                }
                            });
                            if (wrap != null)
                            {
                                switch (wrap.Status)
                                {
                                    // błędy

                                    case calbetro.WSDL.WebGEIS.ResponseStatus.ERROR:
                                    case calbetro.WSDL.WebGEIS.ResponseStatus.INVALID_REQUEST:
                                        output.Message = string.Format("Kod:{0}. Błąd: {1}", wrap.ErrorCode, wrap.ErrorMessage);
                                        output.Result = false;
                                        break;

                                    // success

                                    case calbetro.WSDL.WebGEIS.ResponseStatus.OK:
                                    case calbetro.WSDL.WebGEIS.ResponseStatus.NO_CONTENT:
                                        output.ShiperTypes = wrap.ResponseObject.Select(s => new Shipping.DeliveryType()
                                        {
                                            Id = -1,
                                            SKU = s.Code.ToString(),
                                            Name = string.Format("GEIS - {0}", s.Description),
                                            Currier = Shipping.Curriers.GEIS,
                                            COD = false,
                                            Insurance = false,
                                            IsSystem = false
                                        }).ToList();
                                        output.Message = "OK";
                                        output.Result = true;
                                        break;

                                    default:
                                        output.Message = string.Format("Kod:{0}. Błąd: {1}", wrap.ErrorCode, wrap.ErrorMessage);
                                        output.Result = false;
                                        break;

                                }
                            }
                            else
                            {
                                output.Message = "Brak odpowiedzi z serwera podczas pobierania listy usług.";
                                output.Result = false;
                            }
                        }
                        else
                        {
                            output.Message = "Brak odpowiedzi z serwera podczas pobierania wersji.";
                            output.Result = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception thrown by the proxy, such as SOAP faults, communication errors or
                // timeouts, lands here; only e.Message is appended to the Polish prefix, and the
                // inner exception is not passed on.
                output.Result = false;
                output.Message = "Wyjątek podczas sprawdzania połączenia. Opis: " + e.Message;
            }

            // Every path that did not return early reaches this single return with whatever fields
            // its branch set.
            return output;

        }

        /// <summary>
        /// Reads the tracking status of input.TrackingNumber from the production service; in
        /// sandbox mode it reports failure without making any call. Each status item in the reply
        /// becomes a DeliveryEvent, and the items also set Status, Message and Created on the
        /// output in turn.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                if (input.Authorization.Sandbox)
                {
                    output.Result = false;
                    output.Message = "Nie zaimplementowano dla wersji testowej";
                }
                else
                {
                    using (calbetro.WSDL.WebGEIS.GServiceClient client = new calbetro.WSDL.WebGEIS.GServiceClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        calbetro.WSDL.WebGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.Authorization.API);
                        if (tes_Result != null)
                        {
                            if (tes_Result.Status == "HEALTHY")
                            {

                                // pobieranie zamownien

                                var UserId = 0;
                                int.TryParse(input.Authorization.UserID, out UserId);

                                var login = new calbetro.WSDL.StateDPD.authDataV1();
                                login.login = input.Authorization.UserName;
                                login.password = input.Authorization.Pwd;

                                // The request asks about one shipment only, wrapped in a
                                // one-element ShipmentsNumbers array, with the same header fields
                                // as the other calls.
                                var zamowienia = client.ShipmentStatus(new calbetro.WSDL.WebGEIS.RequestOfShipmentStatusRequestHUsxwOXq
                                {
                                    Header = new calbetro.WSDL.WebGEIS.RequestHeader
                                    {
                                        CustomerCode = input.Authorization.UserID,
                                        Password = input.Authorization.API,
                                        Language = calbetro.WSDL.WebGEIS.Language.pl
                                    },
                                    RequestObject = new calbetro.WSDL.WebGEIS.ShipmentStatusRequest
                                    {
                                        ShipmentsNumbers = new calbetro.WSDL.WebGEIS.ShipmentStatusItem[]
                                        {
                                            new calbetro.WSDL.WebGEIS.ShipmentStatusItem
                                            {
                                                ShipmentNumber = input.TrackingNumber
                                            }
                                        }
                                    }
                                }
                                    );

                                // A null reply gives Result false with the bare "NOK"; any
                                // non-null reply is walked item by item.
                                if (zamowienia != null)
                                {
                                    // Items are taken in the order the service returns them, and
                                    // Status, Message and Created are overwritten on every pass,
                                    // so the last item wins; e.g. items with codes "A" then "B"
                                    // leave Status "B". A null ResponseObject throws here and ends
                                    // in the catch.
                                    foreach (var prz in zamowienia.ResponseObject)
                                    {
                                        // The event time is the local clock at processing, not a
                                        // time read from the reply, so all events of one call
                                        // carry nearly the same Date.
                                        DateTime dt = DateTime.Now;
                                        output.DeliveryEvents.Add(new DeliveryEvent
                                        {
                                            Code = prz.StatusCode,
                                            Date = dt,
                                            Description = prz.StatusName
                                        });
                                        output.Status = prz.StatusCode;
                                        output.Message = prz.StatusName;
                                        output.Created = dt;
                                    }
                                    // Result becomes true for any non-null reply, including one
                                    // with no status items, in which case no event is added.
                                    output.Result = true;

                                }
                                else
                                {
                                    output.Result = false;
                                    output.Message = "NOK";
                                }
                            }
                        }


                    }



                }
            }
            catch (Exception e)
            {
                // Exceptions from the client, the reply or the event list all end here as a failed
                // check with the exception text.
                output.Result = false;
                output.Message = "Wyjątek przy sprawdzaniu połączenia. Opis: " + e.Message;
            }

            return output;

        }

        /// <summary>
        /// Cancels one shipment by tracking number on the production service; sandbox requests are
        /// refused without any call. Success requires a healthy service and a reply whose Status is
        /// OK.
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                if (input.Authorization.Sandbox)
                {
                    output.Result = false;
                    output.Message = "Nie zaimplementowano dla wersji testowej";

                }
                else
                {

                    // endpoint produkcyjny
                    using (calbetro.WSDL.WebGEIS.GServiceClient client = new calbetro.WSDL.WebGEIS.GServiceClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        calbetro.WSDL.WebGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.Authorization.API);
                        if (tes_Result != null)
                        {
                            if (tes_Result.Status == "HEALTHY")
                            {
                                //Usuniecie wysyłki  
                                var przesylki = new calbetro.WSDL.WebGEIS.DeleteShipmentRequest();

                                // The single item names the shipment by its tracking number and
                                // marks the channel as API_WEB, sent as the enum's integer value
                                // because the field is an int.
                                przesylki.ShipmentsNumbers = new calbetro.WSDL.WebGEIS.DeleteShipmentItem[]
                                                             {
                                                new calbetro.WSDL.WebGEIS.DeleteShipmentItem
                                                {
                                                    DistributionChannel=(int)calbetro.WSDL.WebGEIS.DistributionChannel.API_WEB,
                                                    ShipmentNumber = input.TrackingNumber
                                                }
                                                             };

                                // The delete request wraps the item array built above with the
                                // same customer code, API key and language header as every other
                                // call.
                                var zamowienia = client.DeleteShipment(new calbetro.WSDL.WebGEIS.RequestOfDeleteShipmentRequestHUsxwOXq
                                {
                                    Header = new calbetro.WSDL.WebGEIS.RequestHeader
                                    {
                                        CustomerCode = input.Authorization.UserID,
                                        Password = input.Authorization.API,
                                        Language = calbetro.WSDL.WebGEIS.Language.pl
                                    },
                                    RequestObject = przesylki
                                });

                                if (zamowienia != null)
                                {

                                    // Result is true only when the status is OK. Otherwise the
                                    // error code and text are carried in Message.
                                    if (zamowienia.Status == calbetro.WSDL.WebGEIS.ResponseStatus.OK)
                                    {
                                        output.Message = "OK";
                                        output.Result = true;
                                    }
                                    else
                                    {
                                        // ErrorCode and ErrorMessage are formatted into the same
                                        // "Kod/Błąd" text the connection check uses, so callers
                                        // see one error style.
                                        output.Message = string.Format("Kod:{0}. Błąd: {1}", zamowienia.ErrorCode, zamowienia.ErrorMessage);
                                        output.Result = false;
                                    }
                                }
                                else
                                {
                                    // A null reply is reported with the bare "NOK", with no code
                                    // or description attached.
                                    output.Result = false;
                                    output.Message = "NOK";
                                }
                            }
                        }


                    }



                }
            }
            catch (Exception e)
            {
                // Any exception from building the request, the client or the reply ends here as a
                // failed deletion carrying the exception text.
                output.Result = false;
                output.Message = "Wyjątek przy usuwaniu etykiety . Opis: " + e.Message;
            }

            return output;

        }

        /// <summary>
        /// Turns a loosely typed Polish phone number into "+48" followed by nine digits, or returns
        /// null when that is not possible. It drops everything except digits and '+', removes one
        /// leading '+', removes a leading "48" unless the string is exactly nine long, then demands
        /// exactly nine digits. E.g. "+48 123-456-789" becomes "48123456789", then "123456789",
        /// then "+48123456789"; "600 700 800" gives "+48600700800"; "0048123456789" fails the
        /// nine-digit test and gives null.
        /// </summary>
        public static string NormalizePolishMobile(string input)
        {
            // Null, empty and whitespace-only input returns null at once, so callers get null both
            // for a missing number and for an unusable one.
            if (string.IsNullOrWhiteSpace(input))
                return null;

            // usuń spacje, myślniki, nawiasy itp.
            var digits = Regex.Replace(input, @"[^\d+]", "");

            // obsługa +48
            if (digits.StartsWith("+"))
            {
                // Only the first character is removed; a '+' later in the string survives the
                // cleanup and makes the nine-digit check fail.
                digits = digits.Substring(1);
            }

            // usuń 48 jeśli występuje przed 9 cyframi (9 cyfr zaczynających się od 48 to numer krajowy)
            if (digits.StartsWith("48") && digits.Length != 9)
            {
                // The length test keeps a nine-digit national number that happens to begin with
                // 48, e.g. "481234567" gives "+48481234567"; any other length starting with 48
                // loses those two characters, e.g. "4812345678" becomes the eight-digit "12345678"
                // and is rejected next.
                digits = digits.Substring(2);
            }

            // sprawdź czy zostały dokładnie 9 cyfr
            if (!Regex.IsMatch(digits, @"^\d{9}$"))
                return null; // nie jest to 9-cyfrowy numer

            // Every non-null result is twelve characters long: the "+48" prefix plus the nine
            // checked digits.
            return "+48" + digits;
        }

        /// <summary>
        /// Fetches the label for input.TrackingNumber and returns its data in ContentLabel, with
        /// Extension telling the caller which file type it is. The switch maps LabelType to the
        /// format value used by the production request; either client then asks GetLabel for one
        /// label at position 1 and resolution 300. Success is decided by an empty ErrorMessage, not
        /// by a status field.
        /// </summary>
        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                long przesylkaid = 0;
                long zamowienieid = 0;
                long.TryParse(input.ShipmentId, out przesylkaid);
                long.TryParse(input.OrderId, out zamowienieid);

                var UserId = 0;
                int.TryParse(input.Authorization.UserID, out UserId);

                int zamowienie_status = 1;
                // The mapping: 1, 2 and any unlisted value give pdfplain with extension "pdf", 3
                // gives zpl with "zpl", and 0 gives pdfplain through its own case; placing default
                // before case 0 does not change matching, because C# matches case labels by value,
                // not by order.
                switch (input.LabelType)
                {
                    case 1:
                        zamowienie_status = (int)calbetro.WSDL.WebGEIS.LabelType.pdfplain;
                        output.Extension = "pdf";
                        break;
                    case 2:
                        zamowienie_status = (int)calbetro.WSDL.WebGEIS.LabelType.pdfplain;
                        output.Extension = "pdf";
                        break;
                    case 3:
                        zamowienie_status = (int)calbetro.WSDL.WebGEIS.LabelType.zpl;
                        output.Extension = "zpl";
                        break;
                    default:
                        zamowienie_status = (int)calbetro.WSDL.WebGEIS.LabelType.pdfplain;
                        output.Extension = "pdf";
                        break;
                    case 0:
                        zamowienie_status = (int)calbetro.WSDL.WebGEIS.LabelType.pdfplain;
                        break;
                }


                // The sandbox branch uses the sandbox proxy's own request types; its channel value
                // is the production enum's integer, which the int field accepts as is.
                if (input.Authorization.Sandbox)
                {
                    using (calbetro.WSDL.SandboxGEIS.GServiceClient client = new calbetro.WSDL.SandboxGEIS.GServiceClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        calbetro.WSDL.SandboxGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.Authorization.API);
                        // A null health reply and a non-HEALTHY status both fall through to the
                        // plain "NOK" in the else below.
                        if (tes_Result != null && tes_Result.Status == "HEALTHY")
                        {
                            var zamowienia = client.GetLabel(new calbetro.WSDL.SandboxGEIS.RequestOfLabelRequestHUsxwOXq
                            {
                                Header = new calbetro.WSDL.SandboxGEIS.RequestHeader
                                {
                                    CustomerCode = input.Authorization.UserID,
                                    Password = input.Authorization.API,
                                    Language = calbetro.WSDL.SandboxGEIS.Language.pl
                                },
                                RequestObject = new calbetro.WSDL.SandboxGEIS.LabelRequest
                                {
                                    DistributionChannel = (int)calbetro.WSDL.WebGEIS.DistributionChannel.API_WEB,
                                    Format = input.LabelType,
                                    Position = 1,
                                    Resolution = 300,
                                    ShipmentNumbers = new calbetro.WSDL.SandboxGEIS.LabelItem[]
                                    {
                                        new calbetro.WSDL.SandboxGEIS.LabelItem
                                        {
                                            ShipmentNumber = input.TrackingNumber
                                        }
                                    }
                                }
                            });

                            if (zamowienia != null)
                            {
                                // A non-null reply counts as success whenever ErrorMessage is null
                                // or empty, whatever its ErrorCode holds.
                                if (String.IsNullOrEmpty(zamowienia.ErrorMessage))
                                {
                                    // Only the first entry of LabelData is used; an empty list
                                    // makes FirstOrDefault return null and the Data access throw,
                                    // which the catch reports.
                                    output.ContentLabel = zamowienia.ResponseObject.LabelData.FirstOrDefault().Data;
                                    output.Extension = (input.LabelType == 1) ? "pdf" : "zpl";
                                    output.Result = true;
                                    output.Message = "OK";
                                }
                                else
                                {
                                    // The error text keeps the service's code and description
                                    // after a "NOK." prefix; the trailing space is part of the
                                    // format string.
                                    output.Result = false;
                                    output.Message = string.Format("NOK. Kod:{0}. Opis: {1} ", zamowienia.ErrorCode, zamowienia.ErrorMessage);
                                }
                            }
                            else
                            {
                                output.Result = false;
                                output.Message = "NOK";
                            }
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = "NOK";
                        }


                    }


                }
                else
                {


                    // The production branch sends the format value chosen by the switch above, so
                    // its Extension and the requested format come from the same case.
                    using (calbetro.WSDL.WebGEIS.GServiceClient client = new calbetro.WSDL.WebGEIS.GServiceClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        calbetro.WSDL.WebGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.Authorization.API);
                        if (tes_Result != null && tes_Result.Status == "HEALTHY")
                        {

                            // Drukowanie etykiety
                            var zamowienia = client.GetLabel(new calbetro.WSDL.WebGEIS.RequestOfLabelRequestHUsxwOXq
                            {
                                Header = new calbetro.WSDL.WebGEIS.RequestHeader
                                {
                                    CustomerCode = input.Authorization.UserID,
                                    Password = input.Authorization.API,
                                    Language = calbetro.WSDL.WebGEIS.Language.pl
                                },
                                RequestObject = new calbetro.WSDL.WebGEIS.LabelRequest
                                {
                                    DistributionChannel = (int)calbetro.WSDL.WebGEIS.DistributionChannel.API_WEB,
                                    Format = zamowienie_status,
                                    Position = 1,
                                    Resolution = 300,
                                    ShipmentNumbers = new calbetro.WSDL.WebGEIS.LabelItem[]
                                    {
                                        new calbetro.WSDL.WebGEIS.LabelItem
                                        {
                                            ShipmentNumber = input.TrackingNumber
                                        }
                                    }
                                }
                            });

                            // A null reply from GetLabel is reported as "NOK", the same text as a
                            // failed health check, so the two cannot be told apart from Message
                            // alone.
                            if (zamowienia != null)
                            {
                                if (String.IsNullOrEmpty(zamowienia.ErrorMessage))
                                {

                                    // ContentLabel takes the first label's data as returned; as in
                                    // the sandbox branch, an empty LabelData list throws on the
                                    // Data access and is reported by the catch.
                                    output.ContentLabel = zamowienia.ResponseObject.LabelData.FirstOrDefault().Data;
                                    output.Result = true;
                                    output.Message = "OK";
                                }
                                else
                                {
                                    output.Result = false;
                                    output.Message = string.Format("NOK. Kod:{0}. Opis: {1} ", zamowienia.ErrorCode, zamowienia.ErrorMessage);
                                }
                            }
                            else
                            {
                                output.Result = false;
                                output.Message = "NOK";
                            }
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = "NOK";
                        }
                    }
                }


            }
            catch (Exception e)
            {
                // Exceptions from building the request, either client or reading the label data
                // all end here with Result false and the exception text.
                output.Result = false;
                output.Message = "Wyjątek przy pobieraniu etykiety połączenia. Opis: " + e.Message;
            }

            return output;


        }

        /// <summary>
        /// Creates one shipment with one export item per package and returns the reply's pack
        /// number as the tracking number in WallBils. It validates credentials and normalizes a
        /// Polish receiver's phone. In production it builds the services list (COD, insurance,
        /// extra SKUs), the addresses and contacts, then calls InsertExport, and a reply with an
        /// empty ErrorMessage counts as success.
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            // Force TLS 1.2
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The same process-wide settings as in the connection check are set here too, so they
            // are in place whichever method runs first.
            ServicePointManager.Expect100Continue = false;
            OutputParcel output = new OutputParcel();

            try
            {
                // The same early returns as in the connection check, made before the phone is
                // touched, so missing credentials leave the input unchanged.
                if (String.IsNullOrEmpty(input.Authorization.UserID))
                {
                    output.Result = false;
                    output.Message = "CustomerCode nie może być puste.";
                    return output;
                }
                if (String.IsNullOrEmpty(input.Authorization.API))
                {
                    output.Result = false;
                    output.Message = "Klucz API nie może być pusty.";
                    return output;
                }
                // ToLower makes the comparison ignore case, so "PL" and "pl" both match; a null
                // country throws here and is reported by the catch.
                if (input.Receiver.country.ToLower() == "pl")
                {
                    // The normalized value overwrites the caller's Receiver object, and an
                    // unusable number becomes null; DeliveryContact.Phone and the Parameter_1 of
                    // every extra service later read this rewritten value.
                    input.Receiver.contactPhone = NormalizePolishMobile(input.Receiver.contactPhone);
                }

                if (input.Authorization.Sandbox)
                {

                    // endpoint sandbox
                    using (calbetro.WSDL.SandboxGEIS.GServiceClient client = new calbetro.WSDL.SandboxGEIS.GServiceClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        calbetro.WSDL.SandboxGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.Authorization.API);
                        if (tes_Result == null || tes_Result.Status != "HEALTHY")
                        {
                            output.Message = "Brak odpowiedzi z serwera podczas pobierania wersji.";
                            output.Result = false;
                        }


                    }
                }
                else
                {
                    // endpoint produkcyjny
                    using (calbetro.WSDL.WebGEIS.GServiceClient client = new calbetro.WSDL.WebGEIS.GServiceClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }

                        calbetro.WSDL.WebGEIS.HealhtyResponse tes_Result = client.IsHealthy(input.Authorization.API);
                        // Everything that follows needs a HEALTHY reply; otherwise the version
                        // message in the else is returned.
                        if (tes_Result != null && tes_Result.Status == "HEALTHY")
                        {

                            //*************Pobieranie wykazu przesyek do podstawienia i odby
                            var przesylki = client.GetPickupList(new calbetro.WSDL.WebGEIS.RequestOfPickupListRequestHUsxwOXq
                            {
                                Header = new calbetro.WSDL.WebGEIS.RequestHeader
                                {
                                    CustomerCode = input.Authorization.UserID,
                                    Password = input.Authorization.API,
                                    Language = calbetro.WSDL.WebGEIS.Language.pl
                                },
                                RequestObject = new calbetro.WSDL.WebGEIS.PickupListRequest
                                {
                                    ExpeditionCreateDate = DateTime.Now,
                                    DistributionChannel = (int)calbetro.WSDL.WebGEIS.DistributionChannel.API_WEB
                                }
                            }
                                );


                            //Us³ugi
                            var Uslugi = new List<calbetro.WSDL.WebGEIS.ExportService>();

                            // COD is sent under the enum member's name as its code, with Amount
                            // formatted by "F2" in the invariant culture and Currency as the
                            // second parameter; e.g. 123.4 becomes "123.40" with a dot even on a
                            // thread using Polish culture.
                            if (input.COD)
                            {
                                Uslugi.Add(new calbetro.WSDL.WebGEIS.ExportService()
                                {
                                    Code = calbetro.WSDL.WebGEIS.DS_Usgudhuhi.COD.ToString(),
                                    Parameter_1 = input.Amount.ToString("F2", CultureInfo.InvariantCulture),
                                    Parameter_2 = input.Currency
                                });
                            }
                            // Insurance goes out under the POJ code with the same Amount and
                            // Currency, so when both flags are set, both services carry the same
                            // value.
                            if (input.Insurance)
                            {
                                Uslugi.Add(new calbetro.WSDL.WebGEIS.ExportService()
                                {
                                    Code = calbetro.WSDL.WebGEIS.DS_Usgudhuhi.POJ.ToString(),
                                    Parameter_1 = input.Amount.ToString("F2", CultureInfo.InvariantCulture),
                                    Parameter_2 = input.Currency
                                });
                            }

                            // Each extra service with a non-empty SKU is passed through as its
                            // code with the receiver phone as Parameter_1; entries with a null or
                            // empty SKU are skipped, and a null or empty Addservices list adds
                            // nothing.
                            if (input.Addservices != null && input.Addservices.Count > 0)
                            {
                                foreach (var service in input.Addservices)
                                {

                                    if (!String.IsNullOrEmpty(service.SKU))
                                    {
                                        Uslugi.Add(new calbetro.WSDL.WebGEIS.ExportService()
                                        {
                                            Code = service.SKU,
                                            Parameter_1 = input.Receiver.contactPhone
                                        });
                                    }
                                }
                            }


                            // Receiver data fills the delivery address and contact, shipper data
                            // the cover address (contact person as Name2) and sender contact;
                            // merged shipment, ex works and personal pickup are fixed to false and
                            // the pickup date is the local now. Note keeps the first 50 characters
                            // of Comment and Reference the first 30 of Reference, while
                            // PartnerNumber gets Reference whole; a null Comment or Reference
                            // throws on Length and ends in the catch. Weight sums all package
                            // weights, e.g. 2 and 3.5 give 5.5.
                            var zamowienie = new calbetro.WSDL.WebGEIS.RequestOfExportRequestHUsxwOXq
                            {
                                Header = new calbetro.WSDL.WebGEIS.RequestHeader
                                {
                                    CustomerCode = input.Authorization.UserID,
                                    Password = input.Authorization.API,
                                    Language = calbetro.WSDL.WebGEIS.Language.pl
                                },
                                RequestObject = new calbetro.WSDL.WebGEIS.ExportRequest
                                {
                                    DeliveryAddress = new calbetro.WSDL.WebGEIS.Address
                                    {
                                        City = input.Receiver.city,
                                        Country = input.Receiver.country,
                                        Name = input.Receiver.name,
                                        Street = string.Format("{0}", input.Receiver.street),
                                        ZipCode = input.Receiver.postalCode
                                    },
                                    CoverAddress = new calbetro.WSDL.WebGEIS.Address
                                    {
                                        City = input.Shipper.city,
                                        Country = input.Shipper.country,
                                        Name = input.Shipper.name,
                                        Street = input.Shipper.street,
                                        ZipCode = input.Shipper.postalCode,
                                        Name2 = input.Shipper.contactPerson,
                                    },
                                    DeliveryContact = new calbetro.WSDL.WebGEIS.Contact
                                    {
                                        Email = input.Receiver.contactEmail,
                                        FullName = input.Receiver.contactPerson,
                                        Phone = input.Receiver.contactPhone
                                    },
                                    SenderContact = new calbetro.WSDL.WebGEIS.Contact
                                    {
                                        FullName = input.Shipper.contactPerson,
                                        Email = input.Shipper.contactEmail,
                                        Phone = input.Shipper.contactPhone
                                    },
                                    MergedShipment = false,
                                    ExWorks = false,
                                    PersonalPickUp = false,
                                    DistributionChannel = (int)calbetro.WSDL.WebGEIS.DistributionChannel.API_WEB,
                                    PickUpDate = DateTime.Now,
                                    NoteDriver = String.Empty,
                                    PartnerNumber = input.Reference,
                                    Note = (input.Comment.Length > 50) ? input.Comment.Substring(0, 50) : input.Comment,   //Notatka  50 -ten widoczne na etykiecie
                                    Reference = (input.Reference.Length > 30) ? input.Reference.Substring(0, 30) : input.Reference,
                                    Weight = input.PackSizes.Sum(a => a.Weight),
                                    ExportItems = new calbetro.WSDL.WebGEIS.ExportItem[input.PackSizes.Count],
                                    ExportServices = Uslugi.ToArray()

                                }
                            };

                            // i indexes the array sized to PackSizes.Count, so every slot is
                            // filled exactly once and in the list's order.
                            int i = 0;
                            foreach (var pak in input.PackSizes)
                            {
                                // Each package becomes one item of count 1 described by
                                // input.Content and typed by input.ServiceType; its sizes are
                                // divided by 100 as decimals and then converted to double, e.g.
                                // SizeY 25 gives Height 0.25, with SizeY feeding Height, SizeZ
                                // Length and SizeX Width.
                                zamowienie.RequestObject.ExportItems[i] = new calbetro.WSDL.WebGEIS.ExportItem
                                {
                                    CountItems = 1,
                                    Description = input.Content,
                                    Height = (double)(pak.SizeY / 100m),
                                    Length = (double)(pak.SizeZ / 100m),
                                    Width = (double)(pak.SizeX / 100m),
                                    Weight = pak.Weight,
                                    Type = input.ServiceType,
                                };
                                i++;
                            }

                            //Sprawdzw id przesylki
                            var zamowienia = client.InsertExport(zamowienie);
                            // A null InsertExport reply is reported with the service-list message,
                            // the same text the connection check uses for a null WrapList reply.
                            if (zamowienia != null)
                            {
                                // As with labels, success is judged by an empty ErrorMessage and
                                // not by the reply's status.
                                if (String.IsNullOrEmpty(zamowienia.ErrorMessage))
                                {
                                    // Created is the local time at which the reply was processed,
                                    // and Status is the literal "OK", not a code taken from the
                                    // reply.
                                    output.Created = DateTime.Now;
                                    output.Status = "OK";
                                    output.Message = "OK";
                                    output.Result = true;
                                    //Wyszukanie wysy³ki
                                    output.WallBils = new List<WayBill>();
                                    // One waybill is returned whatever the package count, holding
                                    // the reply's PackNumber as tracking number and an empty
                                    // ShipmentId.
                                    output.WallBils.Add(new WayBill()
                                    {
                                        TrackingNumber = zamowienia.ResponseObject.PackNumber,
                                        ShipmentId = string.Empty
                                    });
                                }
                                else
                                {

                                    // The failure text joins the service's ErrorCode and
                                    // ErrorMessage in the "Kod/Opis" form.
                                    output.Message = string.Format("Kod:{0}. Opis:{1}", zamowienia.ErrorCode, zamowienia.ErrorMessage);
                                    output.Result = false;
                                }
                            }
                            else
                            {
                                output.Message = "Brak odpowiedzi z serwera podczas pobierania listy usług.";
                                output.Result = false;
                            }
                        }
                        else
                        {
                            // Reached both for a null health reply and for any status other than
                            // "HEALTHY".
                            output.Message = "Brak odpowiedzi z serwera podczas pobierania wersji.";
                            output.Result = false;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the phone check, the request building, the client or the reply
                // all end here as a failed send with the exception text.
                output.Result = false;
                output.Message = "Wyjątek podczas  wysyłania listu. Opis: " + e.Message;
            }

            // All paths that did not return early leave through this single return with the fields
            // their branch set.
            return output;

        }
    }


}
