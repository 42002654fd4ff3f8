/*
 * Wraps the DHL24 web API SOAP clients to test credentials, create shipments with their labels,
 * reprint a label, read tracking events and delete a shipment, each returning an OutputParcel.
 * Each public method reads the Sandbox flag from the credentials and runs one of two branches that
 * differ only in which generated client namespace they use, so any change has to be made in both.
 * Every call opens its own client in a using block, attaches the SOAP logger when debug is on,
 * sends AuthData built from the user name and password, and maps the reply onto the output.
 * Exceptions inside the try are not passed to the caller: they become Result false with the
 * exception message appended. GetLabels turns the caller's numeric label choice into a format code
 * and file extension that PrintLabel and SendTheParcel share.
 */
using static ixraLio.Parcel.Shipping;
using WebDHL = calbetro.WSDL.WebDHL;
using SandboxDHL = calbetro.WSDL.SandboxDHL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web;

namespace ixraLio.Parcel.Interface
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls; all state lives in method
    /// locals and in the input, config and output objects passed in or created per call.
    /// </summary>
    class DHL : IParcel
    {
        /// <summary>
        /// Tests credentials by making a real authenticated request rather than a dedicated login
        /// call. Success means only that the service returned a non-null reply; a rejected login
        /// reaches the caller through the catch block, with the exception text in Message.
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                // Password is checked before user name, so when both are empty the caller sees
                // only the password message.
                if (string.IsNullOrEmpty(input.Pwd))
                {
                    output.Result = false;
                    output.Message = "Hasło nie może być puste.";
                    return output;
                }
                else if (string.IsNullOrEmpty(input.UserName))
                {
                    output.Result = false;
                    output.Message = "Użytkownik nie może być pusty.";
                    return output;
                }
                // Sandbox picks the test service client; otherwise the production client runs the
                // same steps.
                if (input.Sandbox) {
                    using (calbetro.WSDL.SandboxDHL.DHL24WebapiPortClient client = new SandboxDHL.DHL24WebapiPortClient())
                    {
                        // The logger is attached before the first call so it is already in place
                        // when the channel opens; it gets the connection string from the config
                        // and an empty second argument.
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        // The version reply is not read; the call only has to succeed, and a
                        // transport failure here ends in the catch block before any credentials
                        // are sent.
                        client.getVersion();

                        var authData = new SandboxDHL.AuthData
                        {
                            password = input.Pwd,
                            username = input.UserName
                        };
                        // The query date is two days ahead of the local clock, e.g. a check made
                        // on a Monday asks about Wednesday.
                        DateTime x = DateTime.Now.AddDays(2);
                        string day = x.ToString("yyyy-MM-dd");
                        // A fixed postal code, city, street and house number are sent; only
                        // whether a reply comes back matters, not which services it lists.
                        var result = client.getPostalCodeServices(authData, "41300", day, "Dąbrowa Górnicza", "ul. 11 Listopada", "1", "");

                        // Any non-null reply counts as a working connection, even one that lists
                        // no services.
                        if(result!=null)
                        {
                            output.Message = "OK";
                            output.Result = true;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                else
                {

                    using (calbetro.WSDL.WebDHL.DHL24WebapiPortClient client = new WebDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        // Same sequence as the sandbox branch, against the production client.
                        client.getVersion();

                        var authData = new WebDHL.AuthData
                        {
                            password = input.Pwd,
                            username = input.UserName
                        };
                        DateTime x = DateTime.Now.AddDays(2);
                        string day = x.ToString("yyyy-MM-dd");
                        var result = client.getPostalCodeServices(authData, "41300", day, "Dąbrowa Górnicza", "ul. 11 Listopada", "1", "");

                        if (result != null)
                        {
                            output.Message = "OK";
                            output.Result = true;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                // Reached on any exception from either service call; the exception is swallowed
                // and its message is appended to the fixed text.
                output.Result = false;
                output.Message = "Wyjątek poczas sprawdzania połączenie. Opis: " + ex.Message;
                return output;
            }
        }

        /// <summary>
        /// Reads the tracking history for input.ShipmentId and copies each event into
        /// DeliveryEvents in timestamp order. After the loop Status and Message hold the code and
        /// description of the last, most recent event. A null reply gives Result false; a reply
        /// with an empty event list still gives Result true with no events, while a reply with no
        /// event list makes OrderBy throw and ends in the catch block.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                // Same sandbox switch as in CheckConnection, read here from the nested
                // Authorization object.
                if (input.Authorization.Sandbox)
                {
                    using (calbetro.WSDL.SandboxDHL.DHL24WebapiPortClient client = new SandboxDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new SandboxDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };
                        // Only the shipment number is sent; OrderId plays no part in tracking.
                        var result = client.getTrackAndTraceInfo(authData, input.ShipmentId);

                        if (result != null)
                        {
                            // Sorting the timestamp strings gives time order because the
                            // yyyy-MM-dd HH:mm:ss text is fixed width with the largest units
                            // first, so comparing the text character by character matches
                            // comparing the times.
                            foreach (var r in result.events.OrderBy(a => a.timestamp))
                            {
                                DateTime dt;
                                // A timestamp in any other layout fails to parse and leaves dt at
                                // DateTime.MinValue, which is the value the event's Date then
                                // receives.
                                if (DateTime.TryParseExact(r.timestamp, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                                {
                                    output.Created = dt;
                                }
                                else
                                {
                                    output.Created = DateTime.Now;
                                }

                                // Events are appended one per pass, so DeliveryEvents follows the
                                // sorted order.
                                output.DeliveryEvents.Add(new DeliveryEvent { Date = dt, Description = r.description, Code = r.status, Depot = r.terminal });
                                // Overwritten on every pass, so only the last event's status and
                                // description remain in the output.
                                output.Status = r.status;
                                output.Message = r.description;
                                output.Created = dt;
                            }

                            output.Result = true;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                else
                {
                    using (calbetro.WSDL.WebDHL.DHL24WebapiPortClient client = new WebDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new WebDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };
                        var result = client.getTrackAndTraceInfo(authData, input.ShipmentId);

                        if (result != null)
                        {
                            // Same mapping as the sandbox branch.
                            foreach (var r in result.events.OrderBy(a => a.timestamp))
                            {
                                DateTime dt;
                                if (DateTime.TryParseExact(r.timestamp, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                                {
                                    output.Created = dt;
                                }
                                else
                                {
                                    output.Created = DateTime.Now;
                                }

                                output.DeliveryEvents.Add(new DeliveryEvent { Date = dt, Description = r.description, Code = r.status, Depot = r.terminal });
                                output.Status = r.status;
                                output.Message = r.description;
                                output.Created = dt;
                            }
                            output.Result = true;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek poczas nadawania przesyłki. Opis: " + ex.Message;
                return output;
            }
        }

        /// <summary>
        /// Asks the service to delete a shipment and reports the service's own verdict rather than
        /// just whether a reply arrived.
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                if (input.Authorization.Sandbox)
                {
                    using (calbetro.WSDL.SandboxDHL.DHL24WebapiPortClient client = new SandboxDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new SandboxDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };
                        // The dispatch number is the caller's OrderId when it has text and an
                        // empty string otherwise, so a null OrderId is never sent.
                        var result = client.deleteShipment(authData,
                            new SandboxDHL.DeleteShipmentRequest {
                                shipmentIdentificationNumber = input.ShipmentId, 
                                dispatchIdentificationNumber = !string.IsNullOrEmpty(input.OrderId) ? input.OrderId : string.Empty
                            });

                        if (result != null)
                        {
                            // An error text from the service takes priority as the message;
                            // without one, Message is OK even when the result flag is false.
                            output.Message = !string.IsNullOrEmpty(result.error) ? result.error : "OK";
                            // The reply's result is a nullable flag; a missing value counts as
                            // failure.
                            output.Result = result.result??false;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                else
                {
                    using (calbetro.WSDL.WebDHL.DHL24WebapiPortClient client = new WebDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new WebDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };
                        // Same request shape and reply handling as the sandbox branch.
                        var result = client.deleteShipment(authData, 
                            new WebDHL.DeleteShipmentRequest
                            { shipmentIdentificationNumber = input.ShipmentId, dispatchIdentificationNumber = !string.IsNullOrEmpty(input.OrderId) ? input.OrderId : string.Empty });

                        if (result != null)
                        {
                            output.Message = !string.IsNullOrEmpty(result.error) ? result.error : "OK";
                            output.Result = result.result??false;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek poczas nadawania przesyłki. Opis: " + ex.Message;
                return output;
            }
        }

        /// <summary>
        /// Maps the caller's label number to the format code sent to the service and the extension
        /// the decoded bytes should be saved with: 1 and any unlisted number, including 0 or
        /// negatives, give LBLP as pdf, 2 gives BLP as pdf, 3 gives ZBLP as txt and 4 gives ZBLP300
        /// as txt. A new object is returned on each call, so a caller may change it without
        /// affecting others.
        /// </summary>
        private LabelType GetLabels(int typeLabel)
        {
            switch (typeLabel)
            {
                case 1:
                    return new LabelType
                    {
                        Format = "LBLP",
                        Extension = "pdf"
                    };
                case 2:
                    return new LabelType
                    {
                        Format = "BLP",
                        Extension = "pdf"
                    };
                case 3:
                    return new LabelType
                    {
                        Format = "ZBLP",
                        Extension = "txt"
                    };
                case 4:
                    return new LabelType
                    {
                        Format = "ZBLP300",
                        Extension = "txt"
                    };
                // Falls back to the same pair as case 1, so an unset label type still yields a pdf
                // label.
                default:
                    return new LabelType
                    {
                        Format = "LBLP",
                        Extension = "pdf"
                    };

            }
        }

        /// <summary>
        /// Fetches the label for one existing shipment. Only the first entry of the reply is read;
        /// its labelData arrives as Base64 and is returned as raw bytes in ContentLabel, with the
        /// extension from GetLabels.
        /// </summary>
        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                // Resolved before the branch so both clients use the same format and extension.
                var labels = GetLabels(input.LabelType);
                if (input.Authorization.Sandbox)
                {
                    using (calbetro.WSDL.SandboxDHL.DHL24WebapiPortClient client = new SandboxDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new SandboxDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };

                        var itemToPrint = new SandboxDHL.ItemToPrint
                        {
                            shipmentId = input.ShipmentId,
                            labelType = labels.Format
                        };

                        // The API takes an array of items; a single one is sent here.
                        var response = client.getLabels(authData, new [] { itemToPrint });

                        if (response != null)
                        {
                            // Base64 text that fails to decode throws FormatException, which the
                            // catch block turns into a failed result.
                            output.ContentLabel = Convert.FromBase64String(response[0].labelData);
                            output.Extension = labels.Extension;
                            output.Message = "OK";
                            output.Result = true;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                else
                {
                    using (calbetro.WSDL.WebDHL.DHL24WebapiPortClient client = new WebDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new WebDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };

                        var itemToPrint = new WebDHL.ItemToPrint
                        {
                            shipmentId = input.ShipmentId,
                            labelType = labels.Format
                        };

                        // Same request and mapping as the sandbox branch.
                        var response = client.getLabels(authData, new[] { itemToPrint });
                        if (response != null)
                        {
                            output.ContentLabel = Convert.FromBase64String(response[0].labelData);
                            output.Message = "OK";
                            output.Result = true;
                            output.Extension = labels.Extension;
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek poczas nadawania przesyłki. Opis: " + ex.Message;
                return output;
            }
        }

        /// <summary>
        /// Creates a shipment from the caller's addresses, packages and extra services, then
        /// fetches a label for each shipment the service returns. Steps run in a fixed order: work
        /// out the dispatch date, strip dashes from both postal codes, build the shipment and its
        /// pieces, add cash on delivery and insurance, send it, and only then request labels with
        /// the new shipment ids. Each label ends up as a WayBill in output.WallBils, with the
        /// tracking number equal to the shipment id.
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();

            try
            {
                // Polish culture is used only to read the account number; dates sent to the
                // service use the invariant culture.
                CultureInfo plCulture = new CultureInfo("pl-PL", false);
                var labels = GetLabels(input.LabelType);

                int account = 0;
                // A user id that does not parse leaves account at 0, so the payment block then
                // carries the account number 0; NumberStyles.Number also accepts leading and
                // trailing spaces, which ToString later drops.
                int.TryParse(input.Authorization.UserID, NumberStyles.Number, plCulture, out account);

                int addDays = 0;
                // Chooses the dispatch day from the local clock with a 13:00 cut-off: Monday to
                // Thursday before 13:00 ship today and from 13:00 tomorrow; Friday before 13:00
                // ships today and from 13:00 on Monday; Saturday adds two days and Sunday one,
                // both landing on Monday.
                switch (DateTime.Now.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        addDays = 1;
                        break;
                    case DayOfWeek.Saturday:
                        addDays = 2;
                        break;
                    case DayOfWeek.Friday:
                        // Three days from Friday skips the weekend, e.g. Friday 14:30 gives
                        // Monday.
                        if (DateTime.Now.Hour >= 13)
                        {
                            addDays = 3;
                        }
                        else
                        {
                            addDays = 0;
                        }

                        break;
                    default:
                        addDays = 0;
                        // Thursday at 13:00 or later gives Friday, a working day, so no weekend
                        // skip is needed in this branch.
                        if (DateTime.Now.Hour >= 13)
                        {
                            addDays = 1;
                        }

                        break;
                }

                // The time of day is kept here, but only the date part is sent.
                // Output.Created also gets this value.
                DateTime planDate = DateTime.Now.AddDays(addDays);

                // Postal codes are written back into the caller's input without dashes, e.g.
                // 41-300 becomes 41300; a null postal code throws here and ends in the catch block
                // before any request is made.
                input.Shipper.postalCode = input.Shipper.postalCode.Replace("-", string.Empty);
                input.Receiver.postalCode = input.Receiver.postalCode.Replace("-", string.Empty);

                if (input.Authorization.Sandbox)
                {
                    using (calbetro.WSDL.SandboxDHL.DHL24WebapiPortClient client = new SandboxDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new SandboxDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };
                        // Payment is by the shipper through bank transfer from the parsed account,
                        // and only the date part of planDate becomes the shipment date; comment,
                        // reference and content are shortened when they exceed the lengths tested
                        // here.
                        var shipment = new SandboxDHL.ShipmentFullData
                        {
                            comment = input.Comment.Length > 100 ? input.Comment.Substring(0, 99) : input.Comment,
                            reference = input.Reference.Length > 200 ? input.Reference.Substring(0, 199) : input.Reference,
                            service = new SandboxDHL.ServiceDefinition
                            {
                                product = input.ServiceType
                            },
                            payment = new SandboxDHL.PaymentData
                            {
                                payerType = "SHIPPER",
                                accountNumber = account.ToString(),
                                paymentMethod = "BANK_TRANSFER",
                                costsCenter = string.Empty
                            },
                            shipmentDate = planDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            receiver = new SandboxDHL.ReceiverAddressData
                            {
                                country = input.Receiver.country,
                                street = input.Receiver.street,
                                city = input.Receiver.city,
                                name = input.Receiver.name,
                                postalCode = input.Receiver.postalCode,
                                apartmentNumber = input.Receiver.apartmentNumber,
                                houseNumber = input.Receiver.houseNumber,
                                postnummer = input.Receiver.postnummer,
                                addressType = input.Receiver.addressType,
                                isPackstation = input.Receiver.isPackstation,
                                isPostfiliale = input.Receiver.isPostfiliale
                            },
                            shipper = new SandboxDHL.AddressData
                            {
                                apartmentNumber = input.Shipper.apartmentNumber,
                                city = input.Shipper.city,
                                houseNumber = input.Shipper.houseNumber,
                                name = input.Shipper.name,
                                postalCode = input.Shipper.postalCode,
                                street = input.Shipper.street
                            },
                            skipRestrictionCheck = false,
                            content = input.Content.Length > 30 ? input.Content.Substring(0, 29) : input.Content
                        };
                        // Piece flags are collected from the extra services first, because every
                        // piece gets the same type and non-standard flag.
                        var pieceList = new List<SandboxDHL.PieceDefinition>();
                        bool nonstandard = false;
                        string typePackage = "PACKAGE";

                        // Only the NONSTANDARD and PALLET codes change the pieces; any other code
                        // is ignored here, and repeats have the same effect as one occurrence. A
                        // single PALLET entry turns every piece into a pallet.
                        foreach (ixraLio.Parcel.Shipping.DeliveryType del in input.Addservices)
                        {
                            switch (del.SKU)
                            {
                                case "NONSTANDARD":
                                    nonstandard = true;
                                    break;
                                case "PALLET":
                                    typePackage = "PALLET";
                                    break;
                            }
                        }
                        // One piece is added per entry in PackSizes, each with quantity 1, so
                        // three equal boxes need three entries.
                        foreach (Sizes size in input.PackSizes)
                        {
                            // Each value is cast to int before the test, dropping the fraction,
                            // and a result of zero or less is sent as null; e.g. a height of 0.6
                            // becomes 0 and is left out, while a weight of 2.7 is sent as 2.
                            pieceList.Add(new SandboxDHL.PieceDefinition
                            {
                                height = (int)size.SizeY <= 0 ? new int?() : (int)size.SizeY,
                                length = (int)size.SizeZ <= 0 ? new int?() : (int)size.SizeZ,
                                width = (int)size.SizeX <= 0 ? new int?() : (int)size.SizeX,
                                weight = (int)size.Weight <= 0 ? new float?() : (int)size.Weight,
                                type = typePackage,
                                quantity = 1,
                                nonStandard = nonstandard
                            });
                        }

                        shipment.pieceList = pieceList.ToArray();

                        // Cash on delivery and insurance both take their value from input.Amount
                        // converted to float; the collect reference is the full Reference, not the
                        // shortened one set above.
                        if (input.COD)
                        {
                            shipment.service.collectOnDelivery = true;
                            shipment.service.collectOnDeliveryValue =(float) input.Amount;
                            shipment.service.collectOnDeliveryForm = "BANK_TRANSFER";
                            shipment.service.collectOnDeliveryReference = input.Reference;
                        }
                        if (input.Insurance)
                        {
                            shipment.service.insurance = true;
                            shipment.service.insuranceValue = (float)input.Amount;
                        }

                        // Only one shipment is sent, but the reply is read as a list and each
                        // entry gets its own label request.
                        var response = client.createShipments(authData, new[] { shipment });

                        // A non-null reply marks success and sets Created to planDate before any
                        // label is fetched, so a missing label leaves Result true; only an
                        // exception changes it to false.
                        if (response != null)
                        {
                            output.Result = true;
                            output.Created = planDate;
                            foreach (var item in response)
                            {
                                // A null entry sets Message without changing Result, and later
                                // entries can still add waybills after it.
                                if (item != null)
                                {
                                    var itemToPrint = new SandboxDHL.ItemToPrint
                                    {
                                        shipmentId = item.shipmentId,
                                        labelType = labels.Format
                                    };
                                    // Labels are requested per shipment with the same credentials
                                    // and format, after the shipment exists on the service side.
                                    var labelRes = client.getLabels(authData, new[] { itemToPrint });
                                    if (labelRes != null)
                                    {
                                        // Each returned label becomes its own WayBill, with its
                                        // Base64 data decoded into Content.
                                        foreach (var itemRes in labelRes)
                                        {
                                            output.WallBils.Add(new WayBill
                                            {
                                                ShipmentId = item.shipmentId,
                                                TrackingNumber = item.shipmentId,
                                                Content = Convert.FromBase64String(itemRes.labelData),
                                                Extension = labels.Extension
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // When no label reply comes back, the WayBill is still
                                        // recorded without Content, so the caller keeps the
                                        // shipment id.
                                        output.WallBils.Add(new WayBill
                                        {
                                            ShipmentId = item.shipmentId,
                                            TrackingNumber = item.shipmentId,
                                            Extension = labels.Extension
                                        });
                                    }

                                }
                                else
                                {
                                    output.Message = "Niezindentyfikowany błąd";
                                }
                            }
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = "Niezindentyfikowany błąd";
                        }
                    }
                }
                else
                {

                    // Mirror of the sandbox branch using the production client types; the same
                    // date, postal code and piece rules apply.
                    using (calbetro.WSDL.WebDHL.DHL24WebapiPortClient client = new WebDHL.DHL24WebapiPortClient())
                    {
                        if (conf.IsDebug)
                        {
                            client.Endpoint.EndpointBehaviors.Add(new Parcel.SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        }
                        var authData = new WebDHL.AuthData
                        {
                            password = input.Authorization.Pwd,
                            username = input.Authorization.UserName
                        };
                        var shipment = new WebDHL.ShipmentFullData
                        {
                            comment = input.Comment.Length > 100 ? input.Comment.Substring(0, 99) : input.Comment,
                            reference = input.Reference.Length > 200 ? input.Reference.Substring(0, 199) : input.Reference,
                            service = new WebDHL.ServiceDefinition
                            {
                                product = input.ServiceType
                            },
                            payment = new WebDHL.PaymentData
                            {
                                payerType = "SHIPPER",
                                accountNumber = account.ToString(),
                                paymentMethod = "BANK_TRANSFER",
                                costsCenter = string.Empty
                            },
                            shipmentDate = planDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            receiver = new WebDHL.ReceiverAddressData
                            {
                                country = input.Receiver.country,
                                street = input.Receiver.street,
                                city = input.Receiver.city,
                                name = input.Receiver.name,
                                postalCode = input.Receiver.postalCode,
                                apartmentNumber = input.Receiver.apartmentNumber,
                                houseNumber = input.Receiver.houseNumber,
                                postnummer = input.Receiver.postnummer,
                                addressType = input.Receiver.addressType,
                                isPackstation = input.Receiver.isPackstation,
                                isPostfiliale = input.Receiver.isPostfiliale
                            },
                            shipper = new WebDHL.AddressData
                            {
                                apartmentNumber = input.Shipper.apartmentNumber,
                                city = input.Shipper.city,
                                houseNumber = input.Shipper.houseNumber,
                                name = input.Shipper.name,
                                postalCode = input.Shipper.postalCode,
                                street = input.Shipper.street
                            },
                            skipRestrictionCheck = false,
                            content = input.Content.Length > 30 ? input.Content.Substring(0, 29) : input.Content
                        };
                        var pieceList = new List<WebDHL.PieceDefinition>();
                        bool nonstandard = false;
                        string typePackage = "PACKAGE";

                        foreach (ixraLio.Parcel.Shipping.DeliveryType del in input.Addservices)
                        {
                            switch (del.SKU)
                            {
                                case "NONSTANDARD":
                                    nonstandard = true;
                                    break;
                                case "PALLET":
                                    typePackage = "PALLET";
                                    break;
                            }
                        }
                        foreach (Sizes size in input.PackSizes)
                        {
                            pieceList.Add(new WebDHL.PieceDefinition
                            {
                                height = (int)size.SizeY <= 0 ? new int?() : (int)size.SizeY,
                                length = (int)size.SizeZ <= 0 ? new int?() : (int)size.SizeZ,
                                width = (int)size.SizeX <= 0 ? new int?() : (int)size.SizeX,
                                weight = (int)size.Weight <= 0 ? new float?() : (int)size.Weight,
                                type = typePackage,
                                quantity = 1,
                                nonStandard = nonstandard
                            });
                        }

                        shipment.pieceList = pieceList.ToArray();

                        if (input.COD)
                        {
                            shipment.service.collectOnDelivery = true;
                            shipment.service.collectOnDeliveryValue = (float)input.Amount;
                            shipment.service.collectOnDeliveryForm = "BANK_TRANSFER";
                            shipment.service.collectOnDeliveryReference = input.Reference;
                        }
                        if (input.Insurance)
                        {
                            shipment.service.insurance = true;
                            shipment.service.insuranceValue = (float)input.Amount;
                        }

                        // Same create-then-label sequence as the sandbox branch.
                        var response = client.createShipments(authData, new[] { shipment });

                        if (response!= null)
                        {
                            output.Result = true;
                            output.Created = planDate;
                            foreach (var item in response)
                            {
                                if (item != null)
                                {
                                    var itemToPrint = new WebDHL.ItemToPrint
                                    {
                                        shipmentId = item.shipmentId,
                                        labelType = labels.Format
                                    };
                                    var labelRes = client.getLabels(authData, new[] { itemToPrint });
                                    if (labelRes != null)
                                    {
                                        foreach (var itemRes in labelRes)
                                        {
                                            output.WallBils.Add(new WayBill { ShipmentId = item.shipmentId, TrackingNumber = item.shipmentId, Content = Convert.FromBase64String(itemRes.labelData), Extension = labels.Extension });
                                        }
                                    }
                                    else
                                    {
                                        output.WallBils.Add(new WayBill { ShipmentId = item.shipmentId, TrackingNumber = item.shipmentId, Extension = labels.Extension });
                                    }

                                }
                                else
                                {
                                    output.Message = "Niezindentyfikowany błąd";
                                }
                            }
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = "Niezindentyfikowany błąd";
                        }
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                // An exception after createShipments has returned also lands here, so Result false
                // does not prove that no shipment was created on the service side.
                output.Result = false;
                output.Message = "Wyjątek poczas nadawania przesyłki. Opis: " + ex.Message;
                return output;
            }
        }

        /// <summary>
        /// Pairs a label format code sent to the service with the file extension returned to the
        /// caller; GetLabels is where instances are made.
        /// </summary>
        public class LabelType
        {
            public string Extension
            {
                get;
                set;
            }

            public string Format
            {
                get;
                set;
            }
        }
    }
}
