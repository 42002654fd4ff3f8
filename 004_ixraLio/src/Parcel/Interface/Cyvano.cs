/*
 * Sends parcel orders, label requests and tracking lookups to a SOAP service that has two
 * generated client sets, one for a sandbox endpoint and one for production. Every method that
 * calls the service first picks the client set from a sandbox flag in the caller's login data.
 * SendTheParcel maps the shipper, receiver, package sizes and extra services onto an order and
 * submits it with addOrder. When that succeeds, it fetches the label with getDocument on the same
 * open client. PrintLabel and CheckPackage use the login data and a tracking number for
 * getDocument and getEvents, and CheckConnection tests credentials by submitting a fixed test
 * order. No state is kept between calls: each result is reported in a new OutputParcel, and
 * exceptions become a false Result with a message.
 */
using calbetro.WSDL.SandBoxCyvano;
using calbetro.WSDL.WebCyvano;
using ixraLio.Parcel.Interface;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

namespace ixraLio.Parcel.Interface
{
    /// <summary>
    /// Each method that calls the service has two branches with the same logic, written against the
    /// sandbox and live namespaces. The generated types share member names but are distinct
    /// classes, so a change to one branch must be copied into the other by hand. GetLabels and
    /// LabelType are the only parts both branches share.
    /// </summary>
    class Cyvano : IParcel
    {
        /// <summary>
        /// Tests credentials with a real addOrder call that carries fixed test addresses and header
        /// text, sent to the endpoint chosen by input.Sandbox. conf affects only whether SOAP
        /// traffic is logged.
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            // Client construction also runs inside the try, so configuration or transport errors
            // end as a false Result with a message instead of reaching the caller.
            try
            {
                // The password is checked before the user name, so input with both empty reports
                // only the password message. Both checks return before any client is created, so
                // empty credentials cause no network traffic.
                if (string.IsNullOrEmpty(input.Pwd))
                {
                    output.Result = false;
                    output.Message = "Hasło nie może być puste.";
                    return output;
                }

                if (string.IsNullOrEmpty(input.UserName))
                {
                    output.Result = false;
                    output.Message = "Użytkownik nie może być pusty.";
                    return output;
                }

                // This flag comes straight from AuthParcel. The other methods read the same flag
                // from input.Authorization. Apart from the namespace of the types, the two
                // branches below match.
                if (input.Sandbox)
                {
                    // Disposing the client at the end of the using block closes it, and every
                    // return inside the block passes through that disposal.
                    using (var client = new calbetro.WSDL.SandBoxCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            // The logging behavior is added right after construction, before any
                            // service call opens the channel. Endpoint behaviors take part when
                            // the channel opens. conf.ConnStrEmo is passed to the logger
                            // unchanged.
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }
                        // Login and password travel inside each request as an Auth object, so
                        // every service call in this class builds one from the caller's data.
                        var auth = new calbetro.WSDL.SandBoxCyvano.Auth { login = input.UserName, password = input.Pwd };
                        // The test order has fixed values only. The shipper carries a postal code,
                        // while the unloading address leaves its postal code and mobile phone
                        // empty and has no loading address at all.
                        var order = new calbetro.WSDL.SandBoxCyvano.Order
                        {
                            header = new calbetro.WSDL.SandBoxCyvano.OrderHeader
                            {
                                currency = "PLN",
                                reference = "Paczka testowa",
                                descriptionOfGoods = "Nie realizować.",
                                remarks = "Uwagi"
                            },
                            unloadingAddress = new calbetro.WSDL.SandBoxCyvano.Address
                            {
                                city = "Testowo",
                                email = "info@firma.example",
                                mobilePhone = string.Empty,
                                country = "PL",
                                name = "Jan Kowalski",
                                postCode = string.Empty,
                                street = "ul.Nieznana",
                                streetNo = "1",
                                person = "Jan Kowalski"
                            },
                            shipper = new calbetro.WSDL.SandBoxCyvano.Address
                            {
                                city = "Testowo",
                                country = "PL",
                                name = "Jan Kowalski",
                                postCode = "00-001",
                                street = "ul. Nieznana"
                            }
                        };

                        // orderId and errors are ref parameters. They start as empty and null, and
                        // addOrder may write into them.
                        string orderId = string.Empty;
                        calbetro.WSDL.SandBoxCyvano.ErrorCodesResult[] errors = null;
                        // Only success, returnCode and returnDesc from the returned object are
                        // read. The order id and error list written back by the call are not used
                        // by this method.
                        var ress = client.addOrder(auth, order, ref errors, ref orderId);

                        if (!ress.success && ress.returnCode != "PRJ000201")
                        {
                            output.Result = true;
                            output.Message = "OK";
                            return output;
                        }
                        else
                        {
                            output.Result = false;
                            // On this path the service's own returnDesc text becomes the message
                            // shown to the caller.
                            output.Message = ress.returnDesc;
                            return output;
                        }
                    }
                }
                else
                {
                    // Production version of the same test order. It must be kept in step with the
                    // sandbox branch above.
                    using (var client = new calbetro.WSDL.WebCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }

                        var auth = new calbetro.WSDL.WebCyvano.Auth { login = input.UserName, password = input.Pwd };
                        var order = new calbetro.WSDL.WebCyvano.Order
                        {
                            header = new calbetro.WSDL.WebCyvano.OrderHeader
                            {
                                currency = "PLN",
                                reference = "Paczka testowa",
                                descriptionOfGoods = "Nie realizować.",
                                remarks = "Uwagi"
                            },
                            unloadingAddress = new calbetro.WSDL.WebCyvano.Address
                            {
                                city = "Testowo",
                                email = "info@firma.example",
                                mobilePhone = string.Empty,
                                country = "PL",
                                name = "Jan Kowalski",
                                postCode = string.Empty,
                                street = "ul.Nieznana",
                                streetNo = "1",
                                person = "Jan Kowalski"
                            },
                            shipper = new calbetro.WSDL.WebCyvano.Address
                            {
                                city = "Testowo",
                                country = "PL",
                                name = "Jan Kowalski",
                                postCode = "00-001",
                                street = "ul. Nieznana"
                            }
                        };

                        string orderId = string.Empty;
                        calbetro.WSDL.WebCyvano.ErrorCodesResult[] errors = null;
                        var ress = client.addOrder(auth, order, ref errors, ref orderId);

                        if (!ress.success && ress.returnCode != "PRJ000201")
                        {
                            output.Result = true;
                            output.Message = "OK";
                            return output;
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = ress.returnDesc;
                            return output;
                        }
                    }
                }
            }
            catch (FaultException ex)
            {
                // A SOAP fault is reported only by the name of its fault code. This catch must
                // stay before the general one, because C# rejects a more specific catch placed
                // after catch (Exception).
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Code: {0}", ex.Code.Name);
            }
            catch (Exception ex)
            {
                // Any other exception is reported by its message text. This includes transport
                // failures and null-reference errors from missing input members.
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Opis: {0} ", ex.Message);

            }
            // Reached only after one of the catch blocks, because every path through the try
            // returns earlier.
            return output;
        }

        /// <summary>
        /// Looks up tracking events for input.TrackingNumber with getEvents, sending a one-element
        /// shipment array and reading only the first result. On success, it adds one DeliveryEvent
        /// per service event and sets Created from the event times. Status becomes the description
        /// of the event with the latest date, or "OK" when the list has no events.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                // Here the sandbox flag is read from input.Authorization, unlike CheckConnection,
                // which reads it from its argument directly.
                if (input.Authorization.Sandbox)
                {
                    using (var client = new calbetro.WSDL.SandBoxCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }

                        var auth = new calbetro.WSDL.SandBoxCyvano.Auth { login = input.Authorization.UserName, password = input.Authorization.Pwd };
                        var shipment = new calbetro.WSDL.SandBoxCyvano.Shipment { shipmentNo = input.TrackingNumber };
                        // getEvents writes its result array into this variable through the ref
                        // parameter. The code then takes shipments[0] as the answer for the single
                        // shipment it asked about.
                        calbetro.WSDL.SandBoxCyvano.ShipmentsResult[] shipments = new calbetro.WSDL.SandBoxCyvano.ShipmentsResult[1];

                        // The returned ReturnInfo only reports success or failure; the event data
                        // comes back through shipments.
                        calbetro.WSDL.SandBoxCyvano.ReturnInfo res =  client.getEvents(auth, new calbetro.WSDL.SandBoxCyvano.Shipment[] { shipment }, ref shipments);

                        if (res.success)
                        {
                            // In the sandbox branch, events are visited in the order the service
                            // returned them. Created therefore ends as the time of whichever event
                            // comes last in that order, which need not be the newest one.
                            foreach (calbetro.WSDL.SandBoxCyvano.Event zd in shipments[0].events)
                            {
                                DateTime dhhh;
                                // Date and time arrive as two separate DateTime values. The
                                // calendar part of date and the time of day of time are joined
                                // into one string and parsed back with the invariant culture. For
                                // example, a date whose day formats as yyyy-MM-dd and a time of
                                // 14:05:30 give "yyyy-MM-dd 14:05:30", which parses to that day at
                                // 14:05:30.
                                if(DateTime.TryParseExact(string.Format("{0} {1}", zd.date.ToString("yyyy-MM-dd"), zd.time.ToString("HH:mm:ss")), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dhhh))
                                {
                                    output.Created = dhhh;
                                }
                                else
                                {
                                    // If the joined string cannot be parsed, Created falls back to
                                    // the date field alone, with whatever time of day that value
                                    // holds.
                                    output.Created = zd.date;
                                }
                                output.DeliveryEvents.Add(new DeliveryEvent { Date = dhhh, Description = zd.description, Code = zd.code, Depot = zd.location });
                            }

                            // Sorts by date only, newest first. LINQ ordering is stable, so among
                            // events on the same date the service's original order decides whose
                            // description becomes Status.
                            var doc = shipments[0].events.OrderByDescending(a => a.date).ToList();

                            // A successful lookup with an empty event list still sets Result true,
                            // with Status "OK" and no delivery events added.
                            if (doc.Count > 0)
                            {
                                output.Status = doc.FirstOrDefault().description;
                            }
                            else
                            {
                                output.Status = "OK";
                            }
                            output.Result = true;

                        }
                        else
                        {
                            output.Result = false;
                            output.Message = string.Format("Kod: {0}. Komunikat: {1}{2}", res.returnDesc, res.returnDesc, Environment.NewLine);
                            return output;
                        }
                    }
                }
                else
                {
                    // Production version of the lookup. Unlike the sandbox branch, it visits
                    // events in date and time order.
                    using (var client = new calbetro.WSDL.WebCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }

                        var auth = new calbetro.WSDL.WebCyvano.Auth { login = input.Authorization.UserName, password = input.Authorization.Pwd };
                        var shipment = new calbetro.WSDL.WebCyvano.Shipment { shipmentNo = input.TrackingNumber };

                        calbetro.WSDL.WebCyvano.ShipmentsResult[] shipments = new calbetro.WSDL.WebCyvano.ShipmentsResult[1];

                        calbetro.WSDL.WebCyvano.ReturnInfo res = client.getEvents(auth, new calbetro.WSDL.WebCyvano.Shipment[] { shipment }, ref shipments);

                        if (res.success)
                        {
                            // The live branch iterates the events after the sorts, so Created ends
                            // as the time of the last event in that ordering. The loop is ordered
                            // by date and then by time.
                            foreach (calbetro.WSDL.WebCyvano.Event zd in shipments[0].events.OrderBy(a =>  a.date).ThenBy(a => a.time))
                            {
                                DateTime dhhh;
                                if (DateTime.TryParseExact(string.Format("{0} {1}", zd.date.ToString("yyyy-MM-dd"), zd.time.ToString("HH:mm:ss")), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dhhh))
                                {
                                    output.Created = dhhh;
                                }
                                else
                                {
                                    output.Created = zd.date;
                                }

                                output.DeliveryEvents.Add(new DeliveryEvent { Date = dhhh, Description = zd.description, Code = zd.code, Depot = zd.location });
                            }

                            // Status again sorts the original event list by date only, not by
                            // time. When two events share a date, the description used here can
                            // differ from the event the loop visited last.
                            var doc = shipments[0].events.OrderByDescending(a => a.date).ToList();

                            if (doc.Count > 0)
                            {
                                output.Status = doc.FirstOrDefault().description;
                            }
                            else
                            {
                                output.Status = "OK";
                            }
                            output.Result = true;
                            output.Result = true;

                        }
                        else
                        {
                            output.Result = false;
                            output.Message = string.Format("Kod: {0}. Komunikat: {1}{2}", res.returnDesc, res.returnDesc, Environment.NewLine);
                            return output;
                        }
                    }
                }
            }
            catch (FaultException ex)
            {
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Code: {0}", ex.Code.Name);
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Opis: {0} ", ex.Message);

            }
            // Reached both after a successful lookup and after the catch blocks, because only the
            // failure branches return early.
            return output;
        }

        /// <summary>
        /// Makes no service call. It always returns Result false with a fixed message saying the
        /// operation is not available through the API, so callers cannot cancel an order through
        /// this implementation.
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                output.Result = false;
                output.Message = "Metoda nie jest dostępna z pozycji API.";
                return output;
            }
            catch (FaultException ex)
            {
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Code: {0}", ex.Code.Name);
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Opis: {0} ", ex.Message);

            }
            return output;
        }

        /// <summary>
        /// Fetches a label for an existing order. input.TrackingNumber is sent as the order id to
        /// getDocument, along with empty shipment and parcel ids and one parcel entry whose number
        /// is empty. GetLabels chooses the document kind. On success, the returned text is
        /// base64-decoded into ContentLabel, and the matching extension is recorded.
        /// </summary>
        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                if (input.Authorization.Sandbox)
                {
                    using (var client = new calbetro.WSDL.SandBoxCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }

                        var auth = new calbetro.WSDL.SandBoxCyvano.Auth { login = input.Authorization.UserName, password = input.Authorization.Pwd };
                        // Turns input.LabelType into the document name sent to the service and the
                        // file extension reported back.
                        var type = GetLabels(input.LabelType);

                        // doc goes in holding the document type name and comes back through the
                        // same ref variable holding base64 content. orderId, shipId and kolId are
                        // also ref and may be rewritten by the call.
                        string doc = type.Format, orderId = input.TrackingNumber, shipId = string.Empty, kolId = string.Empty;
                        // One parcel entry with an empty parcel number is sent.
                        calbetro.WSDL.SandBoxCyvano.Colli[] colli = { new calbetro.WSDL.SandBoxCyvano.Colli { colliNo = string.Empty } };
                        calbetro.WSDL.SandBoxCyvano.ReturnInfo res = client.getDocument(auth, ref doc, ref orderId, ref shipId, ref kolId, colli);

                        if (res.success)
                        {
                            // FromBase64String throws FormatException for text that is not valid
                            // base64. The general catch then sets Result false and replaces the
                            // message.
                            output.ContentLabel = Convert.FromBase64String(doc);
                            output.Extension = type.Extension;
                            output.Message = "OK";
                            output.Result = true;
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = res.returnDesc;
                            output.Message += string.Format("Kod: {0}. Komunikat: {1}{2}", res.returnDesc, res.returnDesc, Environment.NewLine);
                            return output;
                        }
                    }
                }
                else
                {
                    // Production version of the label request, with the same parameters and
                    // decoding.
                    using (var client = new calbetro.WSDL.WebCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }

                        var auth = new calbetro.WSDL.WebCyvano.Auth { login = input.Authorization.UserName, password = input.Authorization.Pwd };
                        var type = GetLabels(input.LabelType);

                        string doc = type.Format, orderId = input.TrackingNumber, shipId = string.Empty, kolId = string.Empty;
                        calbetro.WSDL.WebCyvano.Colli[] colli = { new calbetro.WSDL.WebCyvano.Colli { colliNo = string.Empty } };
                        calbetro.WSDL.WebCyvano.ReturnInfo res = client.getDocument(auth, ref doc, ref orderId, ref shipId, ref kolId, colli);

                        if (res.success)
                        {
                            output.ContentLabel = Convert.FromBase64String(doc);
                            output.Extension = type.Extension;
                            output.Message = "OK";
                            output.Result = true;
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = res.returnDesc;
                            output.Message += string.Format("Kod: {0}. Komunikat: {1}{2}", res.returnDesc, res.returnDesc, Environment.NewLine);
                            return output;
                        }
                    }
                }
            }
            catch (FaultException ex)
            {
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Code: {0}", ex.Code.Name);
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Opis: {0} ", ex.Message);

            }
            // Reached after a successful fetch or after one of the catch blocks.
            return output;
        }

        /// <summary>
        /// Builds one order from input and submits it with addOrder. On success, it stores the
        /// returned order id as OrderId and fetches a label for it on the same client. If the label
        /// fetch fails, Result stays true and WallBils is not filled, so callers must check
        /// WallBils on their own. If the order fails, every returned error code and message is
        /// joined into Message.
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                // Postal codes are normalised before branching so both branches send the same
                // values. A five-character code gets a hyphen after its second character, so
                // "00001" becomes "00-001". Codes of any other length, "00-001" included, pass
                // through unchanged. A null postal code throws on Length and is reported by the
                // general catch.
                string _shipperPostalCode = input.Shipper.postalCode;
                string _receiverPostalCode = input.Receiver.postalCode;

                if (_shipperPostalCode.Length == 5)
                {
                    _shipperPostalCode = string.Format("{0}-{1}", _shipperPostalCode.Substring(0, 2), _shipperPostalCode.Substring(2, 3));
                }

                if (_receiverPostalCode.Length == 5)
                {
                    _receiverPostalCode = string.Format("{0}-{1}", _receiverPostalCode.Substring(0, 2), _receiverPostalCode.Substring(2, 3));
                }

                if (input.Authorization.Sandbox)
                {
                    using (var client = new calbetro.WSDL.SandBoxCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }

                        // The sandbox flag, login and password all come from input.Authorization.
                        var auth = new calbetro.WSDL.SandBoxCyvano.Auth { login = input.Authorization.UserName, password = input.Authorization.Pwd };
                        // reference, descriptionOfGoods and remarks are cut only when longer than
                        // 50 characters, and then keep their first 49. A 60-character reference is
                        // sent as 49 characters, while one of exactly 50 is sent whole. A null
                        // Reference, Content or Comment throws on Length. The shipper's contact
                        // phone fills both phone fields of the loading address. The receiver's
                        // street number becomes "house/apartment" when an apartment number is
                        // present, so house 12 with apartment 3 is sent as "12/3". orderType is
                        // always "B2B".
                        var order = new calbetro.WSDL.SandBoxCyvano.Order
                        {
                            header = new calbetro.WSDL.SandBoxCyvano.OrderHeader
                            {
                                currency = input.Currency,
                                reference = input.Reference.Length > 50 ? input.Reference.Substring(0, 49) : input.Reference,
                                descriptionOfGoods = input.Content.Length > 50 ? input.Content.Substring(0, 49) : input.Content,
                                orderType = "B2B",
                                remarks = input.Comment.Length > 50 ? input.Comment.Substring(0, 49) : input.Comment
                            },
                            loadingAddress = new calbetro.WSDL.SandBoxCyvano.Address
                            {
                                city = input.Shipper.city,
                                email = input.Shipper.contactEmail,
                                mobilePhone = input.Shipper.contactPhone,
                                phone = input.Shipper.contactPhone,
                                country = input.Shipper.country,
                                name = input.Shipper.name,
                                postCode = _shipperPostalCode,
                                street = input.Shipper.street,
                                streetNo = input.Shipper.houseNumber,
                                person = input.Shipper.contactPerson
                            },
                            unloadingAddress = new calbetro.WSDL.SandBoxCyvano.Address
                            {
                                city = input.Receiver.city,
                                email = input.Receiver.contactEmail,
                                mobilePhone = input.Receiver.contactPhone,
                                phone = input.Receiver.contactPhone,
                                country = input.Receiver.country,
                                name = input.Receiver.name,
                                postCode = _receiverPostalCode,
                                street = input.Receiver.street,
                                streetNo = !string.IsNullOrEmpty(input.Receiver.apartmentNumber) ? string.Format("{0}/{1}", input.Receiver.houseNumber, input.Receiver.apartmentNumber) : input.Receiver.houseNumber,
                                person = input.Receiver.contactPerson
                            },
                            shipper = new calbetro.WSDL.SandBoxCyvano.Address
                            {
                                city = input.Shipper.city,
                                country = input.Shipper.country,
                                name = input.Shipper.name,
                                postCode = _shipperPostalCode,
                                street = input.Shipper.street,
                                email = input.Shipper.contactEmail,
                                mobilePhone = input.Shipper.contactPhone,
                                person = input.Shipper.contactPerson,
                                streetNo = input.Shipper.houseNumber
                            }
                        };
                        decimal global_weight = 0;
                        List<calbetro.WSDL.SandBoxCyvano.Package> packageList = new List<calbetro.WSDL.SandBoxCyvano.Package>();
                        // Each entry in PackSizes becomes one package with quantity "1" and the
                        // order's ServiceType as its symbol. Dimensions are cast to int, which
                        // truncates, so a SizeX of 30.9 is sent as width "30". SizeY maps to
                        // height, SizeZ to length and SizeX to width, while the weight is sent
                        // unrounded.
                        foreach (Sizes item in input.PackSizes)
                        {
                            global_weight += item.Weight;
                            packageList.Add(new calbetro.WSDL.SandBoxCyvano.Package
                            {
                                heightCm = ((int)item.SizeY).ToString(),
                                lenghtCm = ((int)item.SizeZ).ToString(),
                                quantity = "1",
                                widthCm = ((int)item.SizeX).ToString(),
                                weightKg = item.Weight,
                                symbol = input.ServiceType
                            });
                        }

                        // An empty PackSizes produces an empty packages array, not null.
                        order.packages = packageList.ToArray();

                        // Extra services are collected in a fixed order: cash on delivery, then
                        // insurance, then the caller's Addservices in list order.
                        List<calbetro.WSDL.SandBoxCyvano.AdditionalService> additionalServices = new List<calbetro.WSDL.SandBoxCyvano.AdditionalService>();
                        // Cash on delivery and insurance both take input.Amount as their value.
                        // decimal1Specified has to be true, or the XML serializer leaves decimal1
                        // out of the request.
                        if (input.COD)
                        {
                            additionalServices.Add(new calbetro.WSDL.SandBoxCyvano.AdditionalService
                            {
                                symbol = "RohligCOD",
                                decimal1 = input.Amount,
                                decimal1Specified = true                               
                            });
                        }

                        if (input.Insurance)
                        {
                            additionalServices.Add(new calbetro.WSDL.SandBoxCyvano.AdditionalService
                            {
                                symbol = "RohligUbezpieczenie3",
                                decimal1 = input.Amount,
                                decimal1Specified = true
                            });
                        }
                        
                        // A null or empty Addservices list skips the loop, leaving only the
                        // cash-on-delivery and insurance entries, if any.
                        if (input.Addservices != null && input.Addservices.Count > 0)
                        {
                            
                            foreach (Shipping.DeliveryType item in input.Addservices)
                            {
                                // Each caller service becomes one entry whose symbol defaults to
                                // its SKU. An SKU not named in the switch passes through unchanged
                                // with no extra fields.
                                calbetro.WSDL.SandBoxCyvano.AdditionalService ss = new calbetro.WSDL.SandBoxCyvano.AdditionalService();
                                ss.symbol = item.SKU;

                                switch (item.SKU)
                                {
                                    // This SKU and the pallet SKU below act as plain on/off
                                    // services and only set bool1.
                                    case "RohligWinda":
                                        ss.bool1 = true;                                        
                                        break;
                                    // The notification service carries the shipper's email in
                                    // varchar1 and the receiver's in varchar2.
                                    case "RohligZatwierdzeniePowiadomienie":
                                        ss.varchar1 = input.Shipper.contactEmail;
                                        ss.varchar2 = input.Receiver.contactEmail;                                        
                                        break;
                                    case "StdPaleciak":
                                        ss.bool1 = true;
                                        break;
                                    // The three NGD SKUs are sent under one shared symbol, with
                                    // the original SKU moved into varchar1. For example, NGD02 is
                                    // sent with symbol "DostawaPrzedzial" and varchar1 "NGD02".
                                    case "NGD01":
                                    case "NGD02":
                                    case "NGD03":
                                        ss.symbol = "DostawaPrzedzial";
                                        ss.varchar1 = item.SKU;
                                        break;
                                    default:
                                        break; 
                                }

                                additionalServices.Add(ss);
                            }
                        }

                        // The order's additionalServices field is left unset when nothing was
                        // collected, rather than being set to an empty array.
                        if (additionalServices.Count > 0)
                        {
                            order.additionalServices = additionalServices.ToArray();
                        }

                        // addOrder writes the new order id into orderId and any validation errors
                        // into errors through the ref parameters.
                        string orderId = string.Empty;
                        calbetro.WSDL.SandBoxCyvano.ErrorCodesResult[] errors = null;
                        var ress = client.addOrder(auth, order, ref errors, ref orderId);

                        if (ress.success)
                        {
                            output.Result = true;
                            output.Message = "OK";
                            output.OrderId = orderId;
                            // Created is this process's local time when the order was accepted,
                            // not a time returned by the service.
                            output.Created = DateTime.Now;
                            output.Status = "OK";
                            output.Message = "OK";
                            output.Result = true;
                            // The label is requested right after creation on the same open client.
                            // __orderId is a separate copy, so the ref call cannot change orderId,
                            // which is already stored in OrderId and reused for the waybill below.
                            var type = GetLabels(input.LabelType);
                            string doc = type.Format, __orderId = orderId, shipId = string.Empty, kolId = string.Empty;
                            // In the sandbox branch, the parcel entry carries the new order id as
                            // its number.
                            calbetro.WSDL.SandBoxCyvano.Colli[] colli = { new calbetro.WSDL.SandBoxCyvano.Colli { colliNo = orderId } };
                            var res = client.getDocument(auth, ref doc, ref __orderId, ref shipId, ref kolId, colli);

                            // If the label fetch fails, this block is skipped and Result stays
                            // true, so the order exists but the output has no label.
                            if (res.success)
                            {
                                output.WallBils = new List<WayBill>() { new WayBill
                                {
                                    // If decoding throws, control goes to the general catch, which
                                    // sets Result false and replaces Message, while OrderId still
                                    // holds the created order's id.
                                    Content = Convert.FromBase64String(doc),
                                    TrackingNumber = orderId,
                                    ShipmentId = orderId,
                                    Extension = type.Extension
                                } };
                            }
                        }
                        else
                        {
                            // Each returned error is appended to Message as its own line of code
                            // and message text.
                            output.Result = false;
                            foreach (calbetro.WSDL.SandBoxCyvano.ErrorCodesResult item in errors)
                            {
                                output.Message += string.Format("Kod: {0}. Komunikat: {1}{2}", item.code, item.message, Environment.NewLine);
                            }
                        }
                    }
                }
                else
                {
                    // Production version of the order, with the same postal codes already
                    // normalised above.
                    using (var client = new calbetro.WSDL.WebCyvano.ServicePortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo));
                        }

                        var auth = new calbetro.WSDL.WebCyvano.Auth { login = input.Authorization.UserName, password = input.Authorization.Pwd };
                        // Same mapping as the sandbox order, except that the shipper address here
                        // also sets phone. The sandbox branch describes the length cut and the
                        // street-number rule.
                        var order = new calbetro.WSDL.WebCyvano.Order
                        {
                            header = new calbetro.WSDL.WebCyvano.OrderHeader
                            {
                                currency = input.Currency,
                                reference = input.Reference.Length > 50 ? input.Reference.Substring(0, 49) : input.Reference,
                                descriptionOfGoods = input.Content.Length > 50 ? input.Content.Substring(0, 49) : input.Content,
                                orderType = "B2B",
                                remarks = input.Comment.Length > 50 ? input.Comment.Substring(0, 49) : input.Comment
                            },
                            loadingAddress = new calbetro.WSDL.WebCyvano.Address
                            {
                                city = input.Shipper.city,
                                email = input.Shipper.contactEmail,
                                mobilePhone = input.Shipper.contactPhone,
                                phone = input.Shipper.contactPhone,
                                country = input.Shipper.country,
                                name = input.Shipper.name,
                                postCode = _shipperPostalCode,
                                street = input.Shipper.street,
                                streetNo = input.Shipper.houseNumber,
                                person = input.Shipper.contactPerson
                            },
                            unloadingAddress = new calbetro.WSDL.WebCyvano.Address
                            {
                                city = input.Receiver.city,
                                email = input.Receiver.contactEmail,
                                mobilePhone = input.Receiver.contactPhone,
                                phone = input.Receiver.contactPhone,
                                country = input.Receiver.country,
                                name = input.Receiver.name,
                                postCode = _receiverPostalCode,
                                street = input.Receiver.street,
                                streetNo = !string.IsNullOrEmpty(input.Receiver.apartmentNumber) ? string.Format("{0}/{1}", input.Receiver.houseNumber, input.Receiver.apartmentNumber) : input.Receiver.houseNumber,
                                person = input.Receiver.contactPerson
                            },
                            shipper = new calbetro.WSDL.WebCyvano.Address
                            {
                                city = input.Shipper.city,
                                email = input.Shipper.contactEmail,
                                mobilePhone = input.Shipper.contactPhone,
                                phone = input.Shipper.contactPhone,
                                country = input.Shipper.country,
                                name = input.Shipper.name,
                                postCode = _shipperPostalCode,
                                street = input.Shipper.street,
                                streetNo = input.Shipper.houseNumber,
                                person = input.Shipper.contactPerson
                            }
                        };

                        // Only in the live branch, ReplaceCyvanoReference swaps the sources of the
                        // two header fields: reference takes Content and descriptionOfGoods takes
                        // Reference. The same 50/49 cut applies.
                        if(input.ReplaceCyvanoReference)
                        {
                            order.header.reference = input.Content.Length > 50 ? input.Content.Substring(0, 49) : input.Content;
                            order.header.descriptionOfGoods= input.Reference.Length > 50 ? input.Reference.Substring(0, 49) : input.Reference;
                        }

                        decimal global_weight = 0;
                        List<calbetro.WSDL.WebCyvano.Package> packageList = new List<calbetro.WSDL.WebCyvano.Package>();
                        // Same package mapping as the sandbox branch: one package per size entry,
                        // with dimensions truncated to whole centimetres.
                        foreach (Sizes item in input.PackSizes)
                        {
                            global_weight += item.Weight;
                            packageList.Add(new calbetro.WSDL.WebCyvano.Package
                            {
                                heightCm = ((int)item.SizeY).ToString(),
                                lenghtCm = ((int)item.SizeZ).ToString(),
                                quantity = "1",
                                widthCm = ((int)item.SizeX).ToString(),
                                weightKg = item.Weight,
                                symbol = input.ServiceType
                            });
                        }
                        order.packages = packageList.ToArray();

                        List<calbetro.WSDL.WebCyvano.AdditionalService> additionalServices = new List<calbetro.WSDL.WebCyvano.AdditionalService>();
                        // Cash on delivery and insurance again share input.Amount and need
                        // decimal1Specified set.
                        if (input.COD)
                        {
                            additionalServices.Add(new calbetro.WSDL.WebCyvano.AdditionalService
                            {
                                symbol = "RohligCOD",
                                decimal1 = input.Amount,
                                decimal1Specified = true
                            });
                        }

                        if (input.Insurance)
                        {
                            additionalServices.Add(new calbetro.WSDL.WebCyvano.AdditionalService
                            {
                                symbol = "RohligUbezpieczenie3",
                                decimal1 = input.Amount,
                                decimal1Specified = true
                            });
                        }

                        // The SKU rules match the sandbox branch, so a new SKU case must be added
                        // to both switches.
                        if (input.Addservices != null && input.Addservices.Count > 0)
                        {
                            foreach (Shipping.DeliveryType item in input.Addservices)
                            {
                                calbetro.WSDL.WebCyvano.AdditionalService ss = new calbetro.WSDL.WebCyvano.AdditionalService();
                                ss.symbol = item.SKU;

                                switch (item.SKU)
                                {
                                    case "RohligWinda":
                                        ss.bool1 = true;                                        
                                        break;
                                    case "RohligZatwierdzeniePowiadomienie":
                                        ss.varchar1 = input.Shipper.contactEmail;
                                        ss.varchar2 = input.Receiver.contactEmail;
                                        break;
                                    case "StdPaleciak":
                                        ss.bool1 = true;
                                        break;
                                    case "NGD01":
                                    case "NGD02":
                                    case "NGD03":
                                        ss.symbol = "DostawaPrzedzial";
                                        ss.varchar1 = item.SKU;
                                        break;
                                    default:
                                        break;                                        
                                }

                                additionalServices.Add(ss);
                            }
                        }

                        if (additionalServices.Count > 0)
                        {
                            order.additionalServices = additionalServices.ToArray();
                        }

                        // The order id and errors come back through the ref parameters, as in the
                        // sandbox branch.
                        string orderId = string.Empty;
                        calbetro.WSDL.WebCyvano.ErrorCodesResult[] errors = null;
                        var ress = client.addOrder(auth, order, ref errors, ref orderId);

                        if (ress.success)
                        {
                            output.Result = true;
                            output.Message = "OK";
                            output.OrderId = orderId;
                            output.Created = DateTime.Now;
                            output.Status = "OK";
                            output.Message = "OK";
                            output.Result = true;
                            // The label is fetched with a separate copy of the order id, so the
                            // value already stored in OrderId stays fixed.
                            var type = GetLabels(input.LabelType);
                            string doc = type.Format, __orderId = orderId, shipId = string.Empty, kolId = string.Empty;
                            // In the live branch, the parcel entry carries an empty number rather
                            // than the new order id.
                            calbetro.WSDL.WebCyvano.Colli[] colli = { new calbetro.WSDL.WebCyvano.Colli { colliNo = string.Empty } };
                            var res = client.getDocument(auth, ref doc, ref __orderId, ref shipId, ref kolId, colli);

                            // A failed label fetch again leaves Result true and WallBils
                            // unassigned.
                            if (res.success)
                            {
                                output.WallBils = new List<WayBill>() { new WayBill
                                {
                                    Content = Convert.FromBase64String(doc),
                                    TrackingNumber = orderId,
                                    ShipmentId = orderId,
                                    Extension = type.Extension
                                } };
                            }
                        }
                        else
                        {
                            // The returned errors are joined line by line into Message.
                            output.Result = false;
                            foreach (calbetro.WSDL.WebCyvano.ErrorCodesResult item in errors)
                            {
                                output.Message += string.Format("Kod: {0}. Komunikat: {1}{2}", item.code, item.message, Environment.NewLine);
                            }
                        }
                    }
                }
            }
            catch (FaultException ex)
            {
                // SOAP faults from either call in this method, the order or the label, end here
                // and are reported by fault code name.
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Code: {0}", ex.Code.Name);
            }
            catch (Exception ex)
            {
                // Any other exception, including a base64 decoding error on the label, replaces
                // the whole message and sets Result false.
                output.Result = false;
                output.Message = string.Format("Wyjątek przy wysyłaniu paczki. Opis: {0} ", ex.Message);

            }
            // Reached after a successful order, a failed order, or one of the catch blocks,
            // because no branch of this method returns early.
            return output;
        }


        /// <summary>
        /// Maps the caller's label type code to the document name sent to getDocument. 1 gives
        /// "label", 2 gives "labelA6", and any other value, such as 0 or 3, falls back to "label".
        /// Every case reports the extension "pdf", and each call returns a new LabelType.
        /// </summary>
        private LabelType GetLabels(int typeLabel)
        {
            switch (typeLabel)
            {
                case 1:

                    return new LabelType
                    {
                        Format = "label",
                        Extension = "pdf"
                    };
                case 2:

                    return new LabelType
                    {
                        Format = "labelA6",
                        Extension = "pdf"
                    };
                default:

                    return new LabelType
                    {
                        Format = "label",
                        Extension = "pdf"
                    };
            }
        }

        /// <summary>
        /// Pairs the document name passed to getDocument (Format) with the file extension reported
        /// alongside the decoded bytes (Extension). Within this class, instances come from
        /// GetLabels.
        /// </summary>
        public class LabelType
        {
            public string Extension { get; set; }
            public string Format { get; set; }
        }
    }
}
