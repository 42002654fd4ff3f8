/*
 * Sends parcels, prints labels, checks credentials and tracks shipments through generated SOAP
 * clients, implementing IParcel. Most operations pick the sandbox client family (WSDL.SandboxDPD)
 * or the live one (WSDL.WebDPD) from the Sandbox flag in the authorization data; the two branches
 * build the same requests from twin types. Each call turns UserID into an integer master FID,
 * opens its own client in a using block, adds a SoapLoggerBehavior when conf.IsDebug is set, and
 * maps the reply onto an OutputParcel. Exceptions are caught into Result false with the exception
 * text. SendTheParcel registers a package and then fetches one label per returned waybill through
 * the GetLabel/DownloadLabel pair that PrintLabel also uses.
 */
using calbetro.WSDL.StateDPD;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using WSDL = calbetro.WSDL;

namespace ixraLio.Parcel.Interface
{
    /// <summary>
    /// Holds no fields, so every call is independent and all credentials and settings arrive
    /// through the method arguments.
    /// </summary>
    internal class DPD : IParcel
    {
        /// <summary>
        /// Checks that the credentials are present, then sends one cheap postal-code lookup as a
        /// probe. Any non-null reply counts as a working connection. A service fault or transport
        /// error surfaces as an exception and ends in the catch block.
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            var output = new OutputParcel();
            try
            {
                // The checks run password first, then user name, then UserID, so when several are
                // empty only the first of these is reported.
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

                if (string.IsNullOrEmpty(input.UserID))
                {
                    output.Result = false;
                    output.Message = "Pole MasterFID nie może być puste.";
                    return output;
                }

                // Both branches are identical except for the generated namespace and the spelling
                // of the probe postal code.
                if (input.Sandbox)
                {
                    using (var client = new WSDL.SandboxDPD.DPDPackageObjServicesClient())
                    {
                        // The behaviour is attached before the first call, so the logger sees the
                        // request and reply of the probe below. Its second argument is always an
                        // empty string here.
                        if (conf.IsDebug)
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));

                        // Only emptiness of UserID was checked above. A non-numeric value such as
                        // "12a" leaves masterFID at 0, and 0 is still sent as the master FID.
                        int masterFID = 0;
                        int.TryParse(input.UserID, out masterFID);

                        // For XmlSerializer-generated proxies the *Specified flag must be true, or
                        // the value-type masterFid field is left out of the request.
                        var auth = new WSDL.SandboxDPD.authDataV1()
                        {
                            login = input.UserName,
                            password = input.Pwd,
                            masterFidSpecified = true,
                            masterFid = masterFID
                        };

                        // The sandbox probe sends the postal code as five digits without a hyphen.
                        var res = client.findPostalCodeV1(new WSDL.SandboxDPD.postalCodeV1
                        {
                            countryCode = "PL",
                            zipCode = "41300"
                        }, auth);

                        // Only the presence of a reply is tested. Its contents are not inspected,
                        // so any returned postal-code object means OK.
                        if (res != null)
                        {
                            output.Result = true;
                            output.Message = "OK";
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
                    using (var client = new WSDL.WebDPD.DPDPackageObjServicesClient())
                    {
                        if (conf.IsDebug)
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));

                        int masterFID = 0;
                        int.TryParse(input.UserID, out masterFID);

                        var auth = new WSDL.WebDPD.authDataV1()
                        {
                            login = input.UserName,
                            password = input.Pwd,
                            masterFidSpecified = true,
                            masterFid = masterFID
                        };

                        // The live probe sends the same code in the hyphenated form.
                        var res = client.findPostalCodeV1(new WSDL.WebDPD.postalCodeV1
                        {
                            countryCode = "PL",
                            zipCode = "41-300"
                        }, auth);

                        if (res != null)
                        {
                            output.Result = true;
                            output.Message = "OK";
                        }
                        else
                        {
                            output.Result = false;
                            output.Message = "NOK";
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                // The same Polish prefix is used by CheckPackage and PrintLabel, so the caller
                // can't tell which operation failed from the prefix alone.
                output.Result = false;
                output.Message = "Wyjątek przy sprawdzaniu połączenia. Opis: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Reads the tracking history of one waybill through a separate events client. It is only
        /// available for the live service: a sandbox request returns a failure before any client is
        /// created. The authorization here carries only login and password. Events are sorted by
        /// time, each is appended to DeliveryEvents, and the summary fields end up describing the
        /// last event in that order.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            var output = new OutputParcel();

            try
            {
                // Rejects the sandbox before the using block, so no client is opened for test
                // credentials.
                if (input.Authorization.Sandbox)
                {
                    output.Result = false;
                    output.Message = "Nie zaimplementowano dla wersji testowej";
                    return output;
                }
                using (var client = new WSDL.StateDPD.DPDInfoServicesObjEventsClient())
                {
                    // Logging works as in CheckConnection, here wrapping the events call.
                    if (conf.IsDebug)
                        client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));

                    int mastetFID = 0;
                    int.TryParse(input.Authorization.UserID, out mastetFID);

                    var auth = new WSDL.StateDPD.authDataV1()
                    {
                        login = input.Authorization.UserName,
                        password = input.Authorization.Pwd
                    };

                    // A null reply yields "NOK". A reply whose eventsList is null makes OrderBy
                    // throw ArgumentNullException, which the catch block turns into Result false.
                    var result = client.getEventsForWaybillV1(input.TrackingNumber,
                        WSDL.StateDPD.eventsSelectTypeEnum.ALL, "PL", auth); //pobranie wszystkich zdarzeń PL
                    if (result != null)
                    {
                        // eventTime is a string, so this is a string sort. For timestamps in the
                        // fixed yyyy-MM-ddTHH:mm:ss shape that order matches time order, and a
                        // value with a fraction sorts after the same second without one.
                        var orderEvents = result.eventsList.OrderBy(ev => ev.eventTime);
                        foreach (var item in orderEvents)
                        {
                            DateTime dateTimeParsed;
                            // Accepts seconds with zero to three fractional digits. A time with
                            // four or more fractional digits, a time zone suffix, or a space
                            // instead of the T matches none of the patterns.
                            var formats = new[] { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.f", "yyyy-MM-ddTHH:mm:ss.ff", "yyyy-MM-ddTHH:mm:ss.fff" };
                            // Parsing uses the invariant culture, so the result does not depend on
                            // the server's regional settings.
                            if (DateTime.TryParseExact(item.eventTime, formats, System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeParsed))
                            {
                                output.Created = dateTimeParsed;
                            }
                            else
                            {
                                output.Created = System.DateTime.Now;
                            }
                            // Each event keeps its business code, description and depot name. The
                            // Date field takes whatever the parse above left in dateTimeParsed.
                            output.DeliveryEvents.Add(new DeliveryEvent()
                            {
                                Code = item.businessCode,
                                Date = dateTimeParsed,
                                Description = item.description,
                                Depot = item.depotName
                            });
                            // These assignments run on every iteration, so after the loop they
                            // hold the code and description of the last event in sorted order. An
                            // empty event list leaves them unset while Result is still set to
                            // true.
                            output.Status = item.businessCode;
                            output.Message = item.description;
                            output.Created = dateTimeParsed;
                        }
                        output.Result = true;
                    }
                    else
                    {
                        output.Result = false;
                        output.Message = "NOK";
                    }
                }
            }
            catch (System.Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek przy sprawdzaniu połączenia. Opis: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Returns a failed result at once. No client is created and no request is sent.
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            return new OutputParcel() { Message = "Nie zaimplementowano.", Result = false };
        }

        /// <summary>
        /// Maps the numeric LabelType to sandbox label settings. 1 gives label-printer-size PDF, 2
        /// gives A4 PDF, and 3 gives A4 ZPL saved as text. Any other value, such as 0, 4 or a
        /// negative number, falls back to the same settings as 2. Extensions here include the
        /// leading dot, e.g. type 3 gives ".txt".
        /// </summary>
        LabelDPDDev GetLabel2(int typeLabel)
        {
            var labelType = new LabelDPDDev();
            switch (typeLabel)
            {
                case 1:
                    labelType.Size = WSDL.SandboxDPD.outputDocPageFormatDSPEnumV1.LBL_PRINTER;
                    labelType.Format = WSDL.SandboxDPD.outputDocFormatDSPEnumV1.PDF;
                    labelType.Extension = ".pdf";
                    break;
                case 2:
                    labelType.Size = WSDL.SandboxDPD.outputDocPageFormatDSPEnumV1.A4;
                    labelType.Format = WSDL.SandboxDPD.outputDocFormatDSPEnumV1.PDF;
                    labelType.Extension = ".pdf";
                    break;
                case 3:
                    labelType.Size = WSDL.SandboxDPD.outputDocPageFormatDSPEnumV1.A4;
                    labelType.Format = WSDL.SandboxDPD.outputDocFormatDSPEnumV1.ZPL;
                    labelType.Extension = ".txt";
                    break;
                default:
                    labelType.Size = WSDL.SandboxDPD.outputDocPageFormatDSPEnumV1.A4;
                    labelType.Format = WSDL.SandboxDPD.outputDocFormatDSPEnumV1.PDF;
                    labelType.Extension = ".pdf";
                    break;
            }
            return labelType;
        }

        /// <summary>
        /// Mirrors GetLabel2 for the live enums and uses the same number-to-format table.
        /// Extensions are written without a leading dot, so type 1 gives "pdf" and type 3 gives
        /// "txt". PrintLabel and SendTheParcel copy this string straight into their output.
        /// </summary>
        LabelDPD GetLabel(int typeLabel)
        {
            var labelType = new LabelDPD();
            switch (typeLabel)
            {
                case 1:
                    labelType.Size = WSDL.WebDPD.outputDocPageFormatDSPEnumV1.LBL_PRINTER;
                    labelType.Format = WSDL.WebDPD.outputDocFormatDSPEnumV1.PDF;
                    labelType.Extension = "pdf";
                    break;
                case 2:
                    labelType.Size = WSDL.WebDPD.outputDocPageFormatDSPEnumV1.A4;
                    labelType.Format = WSDL.WebDPD.outputDocFormatDSPEnumV1.PDF;
                    labelType.Extension = "pdf";
                    break;
                case 3:
                    labelType.Size = WSDL.WebDPD.outputDocPageFormatDSPEnumV1.A4;
                    labelType.Format = WSDL.WebDPD.outputDocFormatDSPEnumV1.ZPL;
                    labelType.Extension = "txt";
                    break;
                default:
                    labelType.Size = WSDL.WebDPD.outputDocPageFormatDSPEnumV1.A4;
                    labelType.Format = WSDL.WebDPD.outputDocFormatDSPEnumV1.PDF;
                    labelType.Extension = "pdf";
                    break;
            }
            return labelType;
        }

        /// <summary>
        /// Fetches a label for an existing tracking number. It builds the branch-specific auth,
        /// picks the format with GetLabel or GetLabel2, and downloads through the matching
        /// DownloadLabel method. A non-null response puts documentData, as returned, into
        /// ContentLabel and records the extension. Exceptions thrown inside the download helpers
        /// are caught here.
        /// </summary>
        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            var output = new OutputParcel();
            try
            {

                long shipmentId = 0, orderId = 0;
                long.TryParse(input.ShipmentId, out shipmentId);
                long.TryParse(input.OrderId, out orderId);

                // A non-numeric UserID becomes master FID 0, exactly as in CheckConnection.
                int masetFID = 0;
                int.TryParse(input.Authorization.UserID, out masetFID);
                if (input.Authorization.Sandbox)
                {
                    var auth = new WSDL.SandboxDPD.authDataV1()
                    {
                        login = input.Authorization.UserName,
                        password = input.Authorization.Pwd,
                        masterFidSpecified = true,
                        masterFid = masetFID
                    };

                    var type = GetLabel2(input.LabelType);
                    var result = DownloadLabel2(auth, input.TrackingNumber, type, conf);
                    // A null response means the label call returned nothing; faults reported by
                    // the service arrive as exceptions instead.
                    if (result != null)
                    {
                        output.ContentLabel = result.documentData;
                        output.Result = true;
                        output.Extension = type.Extension;
                        output.Message = "OK";
                    }
                    else
                    {
                        output.Result = false;
                        output.Message = "NOK";
                    }
                }
                else
                {
                    var auth = new WSDL.WebDPD.authDataV1()
                    {
                        login = input.Authorization.UserName,
                        password = input.Authorization.Pwd,
                        masterFidSpecified = true,
                        masterFid = masetFID
                    };
                    // Live branch: the extension stored in the output comes from GetLabel and has
                    // no leading dot.
                    var type = GetLabel(input.LabelType);
                    var result = DownloadLabel(auth, input.TrackingNumber, type, conf);
                    if (result != null)
                    {
                        output.ContentLabel = result.documentData;
                        output.Extension = type.Extension;
                        output.Result = true;
                        output.Message = "OK";
                    }
                    else
                    {
                        output.Result = false;
                        output.Message = "NOK";
                    }
                }
            }
            catch (System.Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek przy sprawdzaniu połączenia. Opis: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Requests sandbox label documents for one waybill. The helper has no try/catch, so any
        /// service or transport exception reaches the caller, which in PrintLabel and SendTheParcel
        /// is their outer catch. result starts as null and only changes if generateSpedLabelsV4
        /// returns.
        /// </summary>
        private WSDL.SandboxDPD.documentGenerationResponseV1 DownloadLabel2(WSDL.SandboxDPD.authDataV1 authData, string TrackingNumber, LabelDPDDev labelType, ConfigParcel conf)
        {
            WSDL.SandboxDPD.documentGenerationResponseV1 result = null;
            using (var client = new WSDL.SandboxDPD.DPDPackageObjServicesClient())
            {
                if (conf.IsDebug)
                    client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));

                var services = new WSDL.SandboxDPD.dpdServicesParamsV1();
                // The policy and session type are enums, so their *Specified flags are set as
                // well; without them the serializer leaves the values out of the request.
                services.policy = WSDL.SandboxDPD.policyDSPEnumV1.STOP_ON_FIRST_ERROR;
                services.session = new WSDL.SandboxDPD.sessionDSPV1();
                services.policySpecified = true;

                services.session.sessionType = WSDL.SandboxDPD.sessionTypeDSPEnumV1.DOMESTIC;
                services.session.sessionTypeSpecified = true;

                var sessionDSP = services.session;
                // The session holds exactly one package with one parcel, and that parcel's only
                // populated field is the waybill. The label is therefore requested by tracking
                // number alone.
                sessionDSP.packages = new WSDL.SandboxDPD.packageDSPV1[]
                  {
                       new WSDL.SandboxDPD.packageDSPV1()
                       {
                           parcels = new WSDL.SandboxDPD.parcelDSPV1[]
                           {
                               new WSDL.SandboxDPD.parcelDSPV1()
                               {
                                   waybill = TrackingNumber
                               }
                           }
                       }
                  };

                // Passes the chosen format and page size, the fixed BIC3 label type and an empty
                // string for the next parameter, together with the caller's auth. The same auth
                // object as the package registration is reused.
                result = client.generateSpedLabelsV4(services, labelType.Format, labelType.Size, WSDL.SandboxDPD.outputLabelTypeEnumV1.BIC3, string.Empty, authData);

            }
            return result;
        }

        /// <summary>
        /// Live twin of DownloadLabel2, built with WSDL.WebDPD types. The request shape, the
        /// policy, the DOMESTIC session type and BIC3 are the same.
        /// </summary>
        private WSDL.WebDPD.documentGenerationResponseV1 DownloadLabel(WSDL.WebDPD.authDataV1 authData, string TrackingNumber, LabelDPD labelType, ConfigParcel conf)
        {
            WSDL.WebDPD.documentGenerationResponseV1 result = null;
            using (var client = new WSDL.WebDPD.DPDPackageObjServicesClient())
            {
                if (conf.IsDebug)
                    client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));

                var services = new WSDL.WebDPD.dpdServicesParamsV1();
                services.policy = WSDL.WebDPD.policyDSPEnumV1.STOP_ON_FIRST_ERROR;
                services.session = new WSDL.WebDPD.sessionDSPV1();
                services.policySpecified = true;

                services.session.sessionType = WSDL.WebDPD.sessionTypeDSPEnumV1.DOMESTIC;
                services.session.sessionTypeSpecified = true;

                var sessionDSP = services.session;
                sessionDSP.packages = new WSDL.WebDPD.packageDSPV1[]
                  {
                       new WSDL.WebDPD.packageDSPV1()
                       {
                           parcels = new WSDL.WebDPD.parcelDSPV1[]
                           {
                               new WSDL.WebDPD.parcelDSPV1()
                               {
                                   waybill = TrackingNumber
                               }
                           }
                       }
                  };

                // The reply is returned unchanged. Callers read only its documentData.
                result = client.generateSpedLabelsV4(services, labelType.Format, labelType.Size, WSDL.WebDPD.outputLabelTypeEnumV1.BIC3, string.Empty, authData);

            }
            return result;
        }

        /// <summary>
        /// Registers one package holding one parcel per PackSizes entry, then downloads a label for
        /// every waybill the service returns. The flow is: strip hyphens from postal codes, build
        /// the auth and address blocks, add parcels, add optional declared-value, COD and pickup
        /// services, call generatePackagesNumbersV9, then validate the first package and parcel.
        /// Early failures return a fresh OutputParcel. An exception anywhere, including a label
        /// download after successful registration, lands in the outer catch, which sets Result
        /// false and replaces Message.
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            var result = new OutputParcel();

            try
            {
                int masetFID = 0;
                int.TryParse(input.Authorization.UserID, out masetFID);

                // Both postal codes lose every hyphen before either branch runs, so "41-300" is
                // sent as "41300". A null postal code throws here and is reported through the
                // outer catch.
                input.Shipper.postalCode = input.Shipper.postalCode.Replace("-", string.Empty);
                input.Receiver.postalCode = input.Receiver.postalCode.Replace("-", string.Empty);

                if (input.Authorization.Sandbox)
                {
                    using (var client = new WSDL.SandboxDPD.DPDPackageObjServicesClient())
                    {
                        if (conf.IsDebug)
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));

                        //send package
                        var auth = new WSDL.SandboxDPD.authDataV1()
                        {
                            login = input.Authorization.UserName,
                            password = input.Authorization.Pwd,
                            masterFidSpecified = true,
                            masterFid = masetFID
                        };



                        // The parts are joined with single spaces whether or not they are empty.
                        // For example, street "A", house "5" and an empty apartment give "A 5 ".
                        string senderAddr = string.Format("{0} {1} {2}", input.Shipper.street, input.Shipper.houseNumber, input.Shipper.apartmentNumber);
                        string receiverAddr = string.Format("{0} {1} {2}", input.Receiver.street, input.Receiver.houseNumber, input.Receiver.apartmentNumber);

                        // The payer is THIRD_PARTY with thirdPartyFID set to the master FID, and
                        // both address blocks carry the same FID. The receiver's company is filled
                        // only when IsCompany is true, while the sender's company repeats the
                        // shipper's name. References longer than 100 characters are cut to their
                        // first 99 characters; one of exactly 100 characters is sent whole.
                        var package = new WSDL.SandboxDPD.packageOpenUMLFeV11()
                        {
                            payerType = WSDL.SandboxDPD.payerTypeEnumOpenUMLFeV1.THIRD_PARTY,
                            payerTypeSpecified = true,
                            receiver = new WSDL.SandboxDPD.packageAddressOpenUMLFeV1()
                            {
                                address = receiverAddr,
                                city = input.Receiver.city,
                                company = input.Receiver.IsCompany ? input.Receiver.CompanyName : string.Empty,
                                countryCode = input.Receiver.country,
                                postalCode = input.Receiver.postalCode,
                                email = input.Receiver.contactEmail,
                                name = input.Receiver.name,
                                phone = input.Receiver.contactPhone,
                                fid = masetFID,
                                fidSpecified = true
                            },
                            sender = new WSDL.SandboxDPD.packageAddressOpenUMLFeV1()
                            {
                                fid = masetFID,
                                fidSpecified = true,
                                address = senderAddr,
                                city = input.Shipper.city,
                                company = input.Shipper.name,
                                countryCode = input.Shipper.country,
                                email = input.Shipper.contactEmail,
                                name = input.Shipper.name,
                                phone = input.Shipper.contactPhone,
                                postalCode = input.Shipper.postalCode
                            },
                            services = new WSDL.SandboxDPD.servicesOpenUMLFeV11(),
                            reference = input.Reference.Length > 100 ? input.Reference.Substring(0, 99) : input.Reference,
                            ref1 = input.Content.Length > 100 ? input.Content.Substring(0, 99) : input.Content,
                            ref2 = string.Empty,
                            thirdPartyFID = masetFID,
                            thirdPartyFIDSpecified = true
                        };

                        var parcels = new List<WSDL.SandboxDPD.parcelOpenUMLFeV3>();

                        // Parcel numbers start at 1 and the total is PackSizes.Count. With
                        // Reference "R7" and three sizes, the parcel references are "R7 cz.1/3",
                        // "R7 cz.2/3" and "R7 cz.3/3". This per-parcel text uses the full
                        // Reference, not the truncated package reference.
                        int parcelNo = 1;
                        foreach (var item in input.PackSizes)
                        {
                            var culture = new System.Globalization.CultureInfo("pl-PL");
                            var reference = string.Format("{0} cz.{1}/{2}", input.Reference, parcelNo, input.PackSizes.Count);

                            // Sizes and weight are sent as text with two decimals and an invariant
                            // dot separator, so 3 becomes "3.00" whatever the thread culture is.
                            parcels.Add(new WSDL.SandboxDPD.parcelOpenUMLFeV3()
                            {
                                sizeX = item.SizeX.ToString("F2", CultureInfo.InvariantCulture),
                                sizeY = item.SizeY.ToString("F2", CultureInfo.InvariantCulture),
                                sizeZ = item.SizeZ.ToString("F2", CultureInfo.InvariantCulture),
                                weight = item.Weight.ToString("F2", CultureInfo.InvariantCulture),
                                content = input.Content,
                                reference = reference,
                                customerData1 = string.Empty,
                                customerData2 = string.Empty,
                                customerData3 = string.Empty
                            });
                            parcelNo++;
                        }

                        package.parcels = parcels.ToArray();

                        // The declared value is added only when Insurance is set and Amount is
                        // positive. With Insurance and Amount 0 the package goes out without one.
                        // An unsupported currency code such as "USD" makes GetCurrency2 throw, and
                        // the outer catch reports "Nieobsługiwana waluta: USD" after its prefix.
                        if (input.Insurance && input.Amount > 0)
                        {
                            package.services.declaredValue = new WSDL.SandboxDPD.serviceDeclaredValueOpenUMLFeV1()
                            {
                                amount = input.Amount.ToString("F2", CultureInfo.InvariantCulture),
                                currencySpecified = true,
                                currency = GetCurrency2(input.Currency)
                            };
                        }

                        // A COD request with Amount exactly 0 returns before anything is sent to
                        // the service. The COD amount and currency use the same formatting and
                        // mapping as the declared value.
                        if (input.COD)
                        {
                            if (input.Amount == 0)
                            {
                                return new OutputParcel() { Message = "Brak wartości paczki dla pobrania", Result = false };
                            }
                            package.services.cod = new WSDL.SandboxDPD.serviceCODOpenUMLFeV1()
                            {
                                amount = input.Amount.ToString("F2", CultureInfo.InvariantCulture),
                                currency = GetCurrency2(input.Currency),
                                currencySpecified = true
                            };
                        }
                        // Any non-blank DeliveryPoint adds the pickup-point service, with the text
                        // used unchanged as the point identifier.
                        if (!string.IsNullOrWhiteSpace(input.DeliveryPoint)) //DpdPickup
                        {
                            package.services.dpdPickup =
                                new WSDL.SandboxDPD.serviceDpdPickupOpenUMLFeV1()
                                {
                                    pudo = input.DeliveryPoint
                                };
                        }

                        var packages = new WSDL.SandboxDPD.packageOpenUMLFeV11[]
                        {
                            package
                        };

                        // ALL_OR_NOTHING is passed with the single-package array, together with
                        // the language code "PL" and the auth built above.
                        var response = client.generatePackagesNumbersV9(packages,
                            WSDL.SandboxDPD.pkgNumsGenerationPolicyV1.ALL_OR_NOTHING, "PL", auth);

                        // There are three failure shapes: a null response, a response with no
                        // packages, which reports response.Status, and validation details on the
                        // first package or first parcel.
                        if (response != null)
                        {
                            if (response.Packages.Length > 0)
                            {
                                // Success is judged only on the first package and its first
                                // parcel. Validation details on any later parcel are not examined.
                                var responsePackage = response.Packages.FirstOrDefault();
                                var responseParcel = responsePackage.Parcels.FirstOrDefault();

                                if (responsePackage != null &&
                                    (responsePackage.ValidationDetails == null || responsePackage.ValidationDetails.Length == 0) &&
                                    (responseParcel.ValidationDetails == null || responseParcel.ValidationDetails.Length == 0))
                                {
                                    // OrderId is the session id of the registration call, and
                                    // Created is the local time at which the reply was processed,
                                    // not a time from the service. Status comes from the first
                                    // package.
                                    result.OrderId = response.SessionId.ToString();
                                    result.Created = System.DateTime.Now;
                                    result.Status = responsePackage.Status;
                                    result.Message = "OK";
                                    result.Result = true;
                                    result.WallBils = new List<WayBill>();
                                    // Every parcel of every returned package gets its own label
                                    // download and WayBill entry, so three parcels mean three
                                    // download calls. ShipmentId is taken from the first package
                                    // for every entry. A null download result leaves Content null
                                    // while the entry and Result true remain.
                                    foreach (var pkg in response.Packages)
                                    {
                                        pkg.Parcels.ToList().ForEach(parcel =>
                                        {
                                            var type = GetLabel2(input.LabelType);
                                            var res = DownloadLabel2(auth, parcel.Waybill, type, conf);
                                            result.WallBils.Add(new WayBill()
                                            {
                                                Extension = type.Extension,
                                                ShipmentId = responsePackage.PackageId.ToString(),
                                                TrackingNumber = parcel.Waybill,
                                                Content = res != null ? res.documentData : null
                                            });
                                        });
                                    }
                                }
                                else
                                {
                                    // Each validation detail appends one segment, with the field
                                    // names in asterisks followed by the info text and a newline.
                                    // Info "bad" for field "postalCode" appends " Paczka. Pole:
                                    // *postalCode*. bad." and a newline.
                                    result.Result = false;
                                    result.Message = $"Błąd przy nadawaniu paczki.";
                                    if (responsePackage.ValidationDetails != null && responsePackage.ValidationDetails.Length > 0)
                                    {
                                        foreach (var validation in responsePackage.ValidationDetails)
                                        {
                                            result.Message += string.Format(" Paczka. Pole: *{2}*. {0}.{1}", validation.Info, System.Environment.NewLine, validation.FieldNames);
                                        }
                                    }
                                    // Parcel-level details use the same pattern with the word
                                    // "Parcel", and they follow any package-level segments.
                                    if (responseParcel.ValidationDetails != null && responseParcel.ValidationDetails.Length != 0)
                                    {
                                        foreach (var validation in responseParcel.ValidationDetails)
                                        {
                                            result.Message += string.Format(" Parcel. Pole: *{2}*. {0}.{1}", validation.Info, System.Environment.NewLine, validation.FieldNames);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // The service returned a reply but no packages, so its Status is
                                // included to explain the refusal.
                                result.Result = false;
                                result.Message = $"Błąd przy nadawaniu paczki. Status:{response.Status}";
                            }
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = "Błąd przy nadawaniu paczki";
                        }
                    }
                }
                else
                {
                    // Live branch. It builds the same request from WSDL.WebDPD types and uses
                    // GetCurrency, GetLabel and DownloadLabel in place of their sandbox twins.
                    using (var client = new WSDL.WebDPD.DPDPackageObjServicesClient())
                    {
                        if (conf.IsDebug)
                            client.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));

                        //send package
                        var auth = new WSDL.WebDPD.authDataV1()
                        {
                            login = input.Authorization.UserName,
                            password = input.Authorization.Pwd,
                            masterFidSpecified = true,
                            masterFid = masetFID
                        };



                        string senderAddr = string.Format("{0} {1} {2}", input.Shipper.street, input.Shipper.houseNumber, input.Shipper.apartmentNumber);
                        string receiverAddr = string.Format("{0} {1} {2}", input.Receiver.street, input.Receiver.houseNumber, input.Receiver.apartmentNumber);

                        var package = new WSDL.WebDPD.packageOpenUMLFeV11()
                        {
                            payerType = WSDL.WebDPD.payerTypeEnumOpenUMLFeV1.THIRD_PARTY,
                            payerTypeSpecified = true,
                            receiver = new WSDL.WebDPD.packageAddressOpenUMLFeV1()
                            {
                                address = receiverAddr,
                                city = input.Receiver.city,
                                company = input.Receiver.IsCompany ? input.Receiver.CompanyName : string.Empty,
                                countryCode = input.Receiver.country,
                                postalCode = input.Receiver.postalCode,
                                email = input.Receiver.contactEmail,
                                name = input.Receiver.name,
                                phone = input.Receiver.contactPhone,
                                fid = masetFID,
                                fidSpecified = true
                            },
                            sender = new WSDL.WebDPD.packageAddressOpenUMLFeV1()
                            {
                                fid = masetFID,
                                fidSpecified = true,
                                address = senderAddr,
                                city = input.Shipper.city,
                                company = input.Shipper.name,
                                countryCode = input.Shipper.country,
                                email = input.Shipper.contactEmail,
                                name = input.Shipper.name,
                                phone = input.Shipper.contactPhone,
                                postalCode = input.Shipper.postalCode
                            },
                            services = new WSDL.WebDPD.servicesOpenUMLFeV11(),
                            reference = input.Reference.Length > 100 ? input.Reference.Substring(0, 99) : input.Reference,
                            ref1 = input.Content.Length > 100 ? input.Content.Substring(0, 99) : input.Content,
                            ref2 = string.Empty,
                            thirdPartyFID = masetFID,
                            thirdPartyFIDSpecified = true
                        };

                        var parcels = new List<WSDL.WebDPD.parcelOpenUMLFeV3>();

                        int parcelNo = 1;
                        foreach (var item in input.PackSizes)
                        {
                            var culture = new System.Globalization.CultureInfo("pl-PL");
                            var reference = string.Format("{0} cz.{1}/{2}", input.Reference, parcelNo, input.PackSizes.Count);

                            parcels.Add(new WSDL.WebDPD.parcelOpenUMLFeV3()
                            {
                                sizeX = item.SizeX.ToString("F2", CultureInfo.InvariantCulture),
                                sizeY = item.SizeY.ToString("F2", CultureInfo.InvariantCulture),
                                sizeZ = item.SizeZ.ToString("F2", CultureInfo.InvariantCulture),
                                weight = item.Weight.ToString("F2", CultureInfo.InvariantCulture),
                                content = input.Content,
                                reference = reference,
                                customerData1 = string.Empty,
                                customerData2 = string.Empty,
                                customerData3 = string.Empty
                            });
                            parcelNo++;
                        }

                        package.parcels = parcels.ToArray();

                        // The rule is the same as in the sandbox branch: a positive Amount with
                        // Insurance adds a declared value, and an unknown currency code throws
                        // from GetCurrency into the outer catch.
                        if (input.Insurance && input.Amount > 0)
                        {
                            package.services.declaredValue = new WSDL.WebDPD.serviceDeclaredValueOpenUMLFeV1()
                            {
                                amount = input.Amount.ToString("F2", CultureInfo.InvariantCulture),
                                currencySpecified = true,
                                currency = GetCurrency(input.Currency)
                            };
                        }

                        // Here too, a COD request with Amount 0 returns before the registration
                        // call.
                        if (input.COD)
                        {
                            if (input.Amount == 0)
                            {
                                return new OutputParcel() { Message = "Brak wartości paczki dla pobrania", Result = false };
                            }
                            package.services.cod = new WSDL.WebDPD.serviceCODOpenUMLFeV1()
                            {
                                amount = input.Amount.ToString("F2", CultureInfo.InvariantCulture),
                                currency = GetCurrency(input.Currency),
                                currencySpecified = true
                            };
                        }
                        if (!string.IsNullOrWhiteSpace(input.DeliveryPoint)) //DpdPickup
                        {
                            package.services.dpdPickup =
                                new WSDL.WebDPD.serviceDpdPickupOpenUMLFeV1()
                                {
                                    pudo = input.DeliveryPoint
                                };
                        }

                        var packages = new WSDL.WebDPD.packageOpenUMLFeV11[]
                        {
                            package
                        };

                        // The live call uses the same ALL_OR_NOTHING policy and language code as
                        // the sandbox branch.
                        var response = client.generatePackagesNumbersV9(packages,
                            WSDL.WebDPD.pkgNumsGenerationPolicyV1.ALL_OR_NOTHING, "PL", auth);

                        if (response != null)
                        {
                            if (response.Packages.Length > 0)
                            {
                                var responsePackage = response.Packages.FirstOrDefault();
                                var responseParcel = responsePackage.Parcels.FirstOrDefault();

                                if (responsePackage != null &&
                                    (responsePackage.ValidationDetails == null || responsePackage.ValidationDetails.Length == 0) &&
                                    (responseParcel.ValidationDetails == null || responseParcel.ValidationDetails.Length == 0))
                                {
                                    result.OrderId = response.SessionId.ToString();
                                    result.Created = System.DateTime.Now;
                                    result.Status = responsePackage.Status;
                                    result.Message = "OK";
                                    result.Result = true;
                                    result.WallBils = new List<WayBill>();
                                    // Labels are fetched with GetLabel, so each WayBill's
                                    // Extension has no leading dot here, e.g. "pdf".
                                    foreach (var pkg in response.Packages)
                                    {
                                        pkg.Parcels.ToList().ForEach(parcel =>
                                        {
                                            var type = GetLabel(input.LabelType);
                                            var res = DownloadLabel(auth, parcel.Waybill, type, conf);
                                            result.WallBils.Add(new WayBill()
                                            {
                                                Extension = type.Extension,
                                                ShipmentId = responsePackage.PackageId.ToString(),
                                                TrackingNumber = parcel.Waybill,
                                                Content = res != null ? res.documentData : null
                                            });

                                        });
                                    }
                                }
                                else
                                {
                                    result.Result = false;
                                    result.Message = $"Błąd przy nadawaniu paczki.";
                                    if (responsePackage.ValidationDetails != null && responsePackage.ValidationDetails.Length > 0)
                                    {
                                        foreach (var validation in responsePackage.ValidationDetails)
                                        {
                                            result.Message += string.Format(" Paczka. Pole: *{2}*. {0}.{1}", validation.Info, System.Environment.NewLine, validation.FieldNames);
                                        }
                                    }
                                    // Parcel-level validation segments follow the package-level
                                    // ones, exactly as in the sandbox branch.
                                    if (responseParcel.ValidationDetails != null && responseParcel.ValidationDetails.Length > 0)
                                    {
                                        foreach (var validation in responseParcel.ValidationDetails)
                                        {
                                            result.Message += string.Format(" Parcel. Pole: *{2}*. {0}.{1}", validation.Info, System.Environment.NewLine, validation.FieldNames);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = $"Błąd przy nadawaniu paczki. Status:{response.Status}";
                            }
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = "Błąd przy nadawaniu paczki";
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // This prefix differs from the one in CheckConnection, CheckPackage and
                // PrintLabel. Message is replaced, but fields such as OrderId and WallBils set
                // before the exception keep their values.
                result.Result = false;
                result.Message = "Wyjątek przy nadawaniu paczki. Opis: " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Maps sandbox currency codes. The match is exact and case-sensitive. No currency (null or
        /// empty) means PLN, the default of InputParcel; any other value throws an ArgumentException.
        /// </summary>
        WSDL.SandboxDPD.serviceCurrencyEnum GetCurrency2(string currency)
        {
            switch (currency)
            {
                case null:
                case "":
                case "PLN":
                    return WSDL.SandboxDPD.serviceCurrencyEnum.PLN;
                case "EUR":
                    return WSDL.SandboxDPD.serviceCurrencyEnum.EUR;
                case "CZK":
                    return WSDL.SandboxDPD.serviceCurrencyEnum.CZK;
                case "RON":
                    return WSDL.SandboxDPD.serviceCurrencyEnum.RON;
                default:
                    // The rejected code is appended to the message. In SendTheParcel the outer
                    // catch turns this exception into a failed result.
                    throw new ArgumentException("Nieobsługiwana waluta: " + currency);
            }
        }

        /// <summary>
        /// Maps live currency codes. The match is exact and case-sensitive. No currency (null or
        /// empty) means PLN, the default of InputParcel; any other value throws an ArgumentException.
        /// </summary>
        WSDL.WebDPD.serviceCurrencyEnum GetCurrency(string currency)
        {
            switch (currency)
            {
                case null:
                case "":
                case "PLN":
                    return WSDL.WebDPD.serviceCurrencyEnum.PLN;
                case "EUR":
                    return WSDL.WebDPD.serviceCurrencyEnum.EUR;
                case "CZK":
                    return WSDL.WebDPD.serviceCurrencyEnum.CZK;
                case "RON":
                    return WSDL.WebDPD.serviceCurrencyEnum.RON;
                default:
                    // This throw is reached from the live branch of SendTheParcel and is reported
                    // the same way as in GetCurrency2.
                    throw new ArgumentException("Nieobsługiwana waluta: " + currency);
            }
        }


        /// <summary>
        /// Holds the sandbox label settings chosen by GetLabel2. GetLabel2 sets all three
        /// properties in every case, so the ".pdf" default does not reach PrintLabel or
        /// SendTheParcel.
        /// </summary>
        public class LabelDPDDev
        {
            public WSDL.SandboxDPD.outputDocFormatDSPEnumV1 Format { get; set; }
            public WSDL.SandboxDPD.outputDocPageFormatDSPEnumV1 Size { get; set; }

            public string Extension { get; set; } = ".pdf";
        }
        /// <summary>
        /// Holds the live label settings chosen by GetLabel. Every branch of GetLabel overwrites
        /// Extension with a dotless value, so the ".pdf" default here does not reach the output.
        /// </summary>
        public class LabelDPD
        {
            public WSDL.WebDPD.outputDocFormatDSPEnumV1 Format { get; set; }
            public WSDL.WebDPD.outputDocPageFormatDSPEnumV1 Size { get; set; }

            public string Extension { get; set; } = ".pdf";
        }
    }
}
