/*
 * Talks to the FedEx REST API through FedexREST for two operations of the IParcel contract and
 * returns fixed failure results for the other three. CheckConnection validates three credential
 * fields, builds a FedexREST client and reports whether it connected, returning a fresh
 * authorization on success. SendTheParcel normalizes phone numbers and derives total weight and
 * package count. BuildFedexShipRequest then assembles the payload with BuildStreetLine and
 * GetFedexLabelSpec, SendTheParcel posts it to the shipments endpoint, and each returned piece
 * becomes a WayBill with its decoded label. Failures come back through Result, Message and ErrMsg,
 * and exceptions are caught and turned into messages rather than rethrown; the nested classes map
 * the JSON bodies through Newtonsoft attributes.
 */
using ixraLio.Eksport;
using ixraLio.Parcel.Connection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
namespace ixraLio.Parcel.Interface
{
    //***********************************************************

    internal class Fedex : IParcel
    {
        #region *********** metody *********

        /// <summary>
        /// Validates credentials locally before any network work, then judges the connection only
        /// by FedexREST.IsConnect read right after construction; from conf only ConnStrEmo and
        /// IsDebug are used.
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {

                // Checks run in the order UserName, Pwd, UserID2 and stop at the first empty one,
                // so only one message is returned; API and UserID are passed to the client without
                // any check.
                if (string.IsNullOrEmpty(input.UserName))
                {
                    output.Result = false;
                    output.Message = "Klucz interfejsu API nie może być pusty.";
                }
                else if (string.IsNullOrEmpty(input.Pwd))
                {
                    output.Result = false;
                    output.Message = "Klucz tajny nie może być pusty.";
                }
                else if (string.IsNullOrEmpty(input.UserID2))
                {
                    output.Result = false;
                    output.Message = "Konto nie może być puste.";
                }
                else
                {
                    // Używamy dedykowanej klasy połączenia FedEx REST API
                    var fedexRest = new FedexREST(input.UserName
                                                 , input.Pwd
                                                 , input.API
                                                 , input.UserID
                                                 , input.UserID2
                                                 , input.Sandbox
                                                 , conf.ConnStrEmo
                                                 , conf.IsDebug);

                    // On success Auth carries the result of GetNewAuth so the caller can keep it;
                    // on failure only the bare NOK text is returned, with no status code or
                    // response body.
                    if (fedexRest.IsConnect)
                    {
                        output.Auth = fedexRest.GetNewAuth();
                        output.Result = true;
                        output.Message = "OK.";
                    }
                    else
                    {
                        output.Result = false;
                        output.Message = "NOK";
                    }
                }



            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while constructing FedexREST, ends as Result
                // false with the exception text after a fixed prefix; ErrMsg is not set on this
                // path.
                output.Result = false;
                output.Message = "Wyjątek: " + ex.Message;
            }

            return output;
        }


        /// <summary>
        /// sprawdzenie statusu paczki spedytora
        /// </summary>

        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            // Status checks are not supported for FedEx: a failure with a fixed message is
            // returned, as in DeletePackage and PrintLabel.
            OutputParcel output = new OutputParcel() { Message = "Nie zaimplementowano.", Result = false };
            return output;
        }

        /// <summary>
        /// usunięcie paczki
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel() { Message = "Nie zaimplementowano.", Result = false };
            return output;

        }

        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel() { Message = "Nie zaimplementowano.", Result = false };
            return output;
        }

        /// <summary>
        /// nadawanie paczki
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            // A new FedexREST client is built on every call from input.Authorization, one
            // create-shipment request is sent, and output is filled from the HTTP status and body;
            // a null Authorization, Receiver or Shipper throws inside the try and is reported as
            // an exception message.
            OutputParcel output = new OutputParcel();
          

            try
            {
                CultureInfo cul = new CultureInfo("pl-PL", false);

                // UŻYWAMY FedexREST do REST API
                var fedexRest
                    = new FedexREST(input.Authorization.UserName
                                 , input.Authorization.Pwd
                                 , input.Authorization.API
                                 , input.Authorization.UserID
                                 , input.Authorization.UserID2
                                 , input.Authorization.Sandbox
                                 , conf.ConnStrEmo
                                 , conf.IsDebug);

                // Normalizacja numerów telefonów 
                string receiverPhone = input.Receiver.contactPhone;
                string shipperPhone = input.Shipper.contactPhone;
                // Both numbers are normalized when the receiver's country equals PL ignoring case;
                // the shipper's own country is not consulted. A null receiver country throws here
                // and ends in the outer catch.
                if (input.Receiver.country.Equals("pl", StringComparison.OrdinalIgnoreCase))
                {
                    receiverPhone = GEIS.NormalizePolishMobile(receiverPhone);
                    shipperPhone = GEIS.NormalizePolishMobile(shipperPhone);
                }
                // When normalization leaves nothing but a raw number was given, the raw number is
                // used, with a plus prepended if it has none, e.g. 48123 becomes +48123. Outside
                // PL receiverPhone already equals the raw value, so this branch only takes effect
                // after normalization.
                if (string.IsNullOrEmpty(receiverPhone) && !string.IsNullOrEmpty( input.Receiver.contactPhone))
                {
                    if (!input.Receiver.contactPhone.Contains("+"))
                    {


                        receiverPhone = "+" + input.Receiver.contactPhone;
                    }
                    else
                    {
                        receiverPhone = input.Receiver.contactPhone;
                    }
                }
                // Same fallback for the shipper number, again only reachable after normalization
                // emptied it.
                if (string.IsNullOrEmpty(shipperPhone) && !string.IsNullOrEmpty(input.Shipper.contactPhone))
                {
                    if (!input.Shipper.contactPhone.Contains("+"))
                    {


                        shipperPhone = "+" + input.Shipper.contactPhone;
                    }
                    else
                    {
                        shipperPhone = input.Shipper.contactPhone;
                    }
                }

                // Oblicz wagę i liczbę paczek z pack sizes lub zastosuj domyślne wartości dla prostej wysyłki
                decimal totalWeight = (input.PackSizes != null && input.PackSizes.Count > 0) ? (decimal)input.PackSizes.Sum(p => p.Weight) : 0.00m;
                // PackSizes with weights 2.5 and 1.5 give a total of 4.0 and a count of 2. With
                // PackSizes null or empty the weight is 0.00 and the count 1, and
                // BuildFedexShipRequest then sends one line item carrying that 0.00 weight.
                int packageCount = (input.PackSizes != null && input.PackSizes.Count > 0) ? input.PackSizes.Count : 1;

                // Utwórz żądanie ship FedEx REST API
                var shipRequest = BuildFedexShipRequest(input, conf, shipperPhone, receiverPhone, totalWeight, packageCount);

                // Wyślij żądanie do FedEx REST API shipments endpoint
                var response = fedexRest.DoRequest<FedexShipResponse>("/ship/v1/shipments", ixraLio.Eksport.SendHelperREST.TypeREST.POST, shipRequest);

                // Przetwórz odpowiedź
                if (fedexRest.LastStatusCode == 200)
                {
                    // Success needs both HTTP 200 and at least one transaction shipment; a null
                    // response, or a 200 without shipments, falls to the error branch below with
                    // the status in the message.
                    if ((response?.Output?.TransactionShipments != null) && response.Output.TransactionShipments.Count > 0)
                    {
                        // Result is set before any label is decoded; an exception during decoding
                        // is caught outside and turns Result back to false.
                        output.Result = true;
                        output.Message = "OK";                     
                        output.Created = DateTime.Now;                  

                        // Przetwórz każdą transakcję shipment
                        foreach (var transactionShipment in response.Output.TransactionShipments)
                        {
                           
                            // The master tracking number is the fallback for every piece of this
                            // shipment and becomes the ShipmentId of each of its waybills.
                            string masterTrackingNumber = transactionShipment.MasterTrackingNumber;                          

                            // Przetwórz piece responses (packages)
                            if (transactionShipment.PieceResponses != null)
                            {
                                foreach (var pieceResponse in transactionShipment.PieceResponses)
                                {
                                   

                                    // Each piece response becomes one WayBill; a piece without its
                                    // own tracking number takes the master one.
                                    string trackingNumber = pieceResponse.TrackingNumber ?? masterTrackingNumber;
                                    // Content stays null and Extension stays pdf when the piece
                                    // has no LABEL document with non-empty content.
                                    byte[] labelContent = null;
                                    string labelExtension = "pdf";

                                    // Extract base64 encoded label from package documents
                                    var labelDocument = pieceResponse.PackageDocuments?
                                        .FirstOrDefault(d => string.Equals(d.ContentType, "LABEL", StringComparison.OrdinalIgnoreCase));

                                    // Only the first document whose ContentType is LABEL, compared
                                    // ignoring case, is used; any further documents of the piece
                                    // are ignored.
                                    if (labelDocument != null && !string.IsNullOrEmpty(labelDocument.EncodedLabel))
                                    {
                                        // Dekoduj w base64 ciąg znaków EncodedLabel 
                                        labelContent = Convert.FromBase64String(labelDocument.EncodedLabel);

                                        // Określ rozszerzenie pliku na podstawie typu dokumentu 
                                        if (!string.IsNullOrEmpty(labelDocument.DocType))
                                        {
                                            // The extension is DocType lower-cased, e.g. PDF gives
                                            // pdf; an empty DocType keeps the pdf default.
                                            labelExtension = labelDocument.DocType.ToLowerInvariant();
                                        }
                                    }

                                    // ShipmentId is the master tracking number, or the piece's own
                                    // number when the master is null.
                                    output.WallBils.Add(new WayBill()
                                    {
                                        TrackingNumber = trackingNumber,
                                        Content = labelContent,
                                        ShipmentId = masterTrackingNumber ?? trackingNumber,
                                        Extension = labelExtension
                                    });
                                }
                            }
                        }                      
                    }
                    else
                    {
                        // A 200 without shipments is reported like any other failure, so Message
                        // reads the fixed prefix followed by 200.
                        output.Result = false;
                        output.Message = "Błąd : " + fedexRest.LastStatusCode.ToString();
                        // Try to parse error response
                        if (!string.IsNullOrEmpty(fedexRest.LastResponseBody))
                        {
                            try
                            {
                                // The body is parsed as a FedEx error list; if it is not that JSON
                                // shape the exception is swallowed and the status-only message
                                // stays.
                                var errorResponse = JsonConvert.DeserializeObject<FedexErrorResponse>(fedexRest.LastResponseBody);
                                if (errorResponse?.Errors != null && errorResponse.Errors.Count > 0)
                                {
                                    // Errors are appended as code: message pairs joined by
                                    // semicolons, e.g. two errors A and B give the status, then ".
                                    // A: x; B: y".
                                    output.Message += ". " + string.Join("; ", errorResponse.Errors.Select(e => $"{e.Code}: {e.Message}"));
                                }
                            }
                            catch
                            {
                                // Ignore parsing errors, use original message
                            }
                        }
                        // ErrMsg keeps the final Message plus the raw response body on a new line,
                        // so nothing returned by the service is lost even when parsing failed.
                        output.ErrMsg = output.Message + Environment.NewLine + fedexRest.LastResponseBody;
                    }
                }

                else
                {
                    // A non-200 status is handled exactly like a 200 without shipments: status in
                    // Message, parsed FedEx errors appended, raw body in ErrMsg.
                    output.Result = false;
                    output.Message = "Błąd : " + fedexRest.LastStatusCode.ToString();
                    // Try to parse error response
                    if (!string.IsNullOrEmpty(fedexRest.LastResponseBody))
                    {
                        try
                        {
                            var errorResponse = JsonConvert.DeserializeObject<FedexErrorResponse>(fedexRest.LastResponseBody);
                            if (errorResponse?.Errors != null && errorResponse.Errors.Count > 0)
                            {
                                output.Message += ". " + string.Join("; ", errorResponse.Errors.Select(e => $"{e.Code}: {e.Message}"));
                            }
                        }
                        catch
                        {
                            // Ignore parsing errors, use original message
                        }
                    }
                    output.ErrMsg = output.Message + Environment.NewLine + fedexRest.LastResponseBody;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a malformed base64 label, leave Result false with a prefixed
                // message and no ErrMsg; waybills added before the exception stay in output.
                output.Result = false;
                output.Message = "Wyjątek podczas wysyłania paczki FedEx: " + ex.Message;
            }

            return output;
        }

        /// <summary>
        /// Buduje payload żądania ship FedEx REST API na podstawie danych wejściowych
        /// </summary>
        private FedexShipRequest BuildFedexShipRequest(InputParcel input, ConfigParcel conf, string phoneSender, string phoneReceiver, decimal totalWeight, int packageCount)
        {
            // A null or empty UserID2 becomes an empty string, and the same value is sent both as
            // the request account and as the payor's account.
            string accountNumber = !string.IsNullOrEmpty(input.Authorization.UserID2) ? input.Authorization.UserID2 : string.Empty;
            // The ship date is today's local date formatted as year, month and day separated by
            // dashes.
            string shipDate = DateTime.Today.ToString("yyyy-MM-dd");

            // The shipper address is a single street line from BuildStreetLine; the country is
            // upper-cased (a null stays null) and Residential is fixed to false. This object and
            // shipperContact are reused for the payor.
            var shipper = new FedexAddress
            {
                StreetLines = new List<string> { BuildStreetLine(input.Shipper.street, input.Shipper.houseNumber, input.Shipper.apartmentNumber) },
                City = input.Shipper.city,
                PostalCode = input.Shipper.postalCode,
                CountryCode = input.Shipper.country?.ToUpperInvariant(),
                Residential = false
            };
            // CompanyName is null rather than empty when no shipper name is given; PhoneNumber is
            // the number already normalized by SendTheParcel.
            var shipperContact = new FedexContact
            {
                PersonName = input.Shipper.contactPerson,
                CompanyName = !string.IsNullOrEmpty(input.Shipper.name) ? input.Shipper.name : null,
                PhoneNumber = phoneSender,
                EmailAddress = input.Shipper.contactEmail
            };
            var shipperParty = new FedexParty { Address = shipper, Contact = shipperContact };

            // Built like the shipper address, but Residential is left at its default false;
            // StateOrProvinceCode is set for neither party.
            var recipient = new FedexAddress
            {
                StreetLines = new List<string> { BuildStreetLine(input.Receiver.street, input.Receiver.houseNumber, input.Receiver.apartmentNumber) },
                City = input.Receiver.city,
                PostalCode = input.Receiver.postalCode,
                CountryCode = input.Receiver.country?.ToUpperInvariant()
            };
            // The receiver's name fills PersonName, and also CompanyName when CompanyName is
            // empty, so both fields may carry the same text.
            var recipientContact = new FedexContact
            {
                PersonName = input.Receiver.name,
                CompanyName = string.IsNullOrEmpty(input.Receiver.CompanyName)?input.Receiver.name:input.Receiver.CompanyName, 
                PhoneNumber = phoneReceiver,
                EmailAddress = input.Receiver.contactEmail
            };
            var recipientParty = new FedexParty { Address = recipient, Contact = recipientContact };

            // Charges go to the sender's account: the responsible party reuses the shipper address
            // and contact objects, so a change to either affects both places in the payload.
            var payor = new FedexPayor
            {
                ResponsibleParty = new FedexResponsibleParty
                {
                    AccountNumber = new FedexAccountNumber { Value = accountNumber },
                    Address = shipper,
                    Contact = shipperContact
                }
            };

            // Package line items – one entry per package in PackSizes, or a single entry for weight-only input
            var lineItems = new List<FedexRequestedPackageLineItem>();
            // With PackSizes, SequenceNumber runs 1, 2, 3 as strings. Dimensions are truncated by
            // the int casts, e.g. 30.9 becomes 30, and SizeZ, SizeX and SizeY feed length, width
            // and height.
            if (input.PackSizes != null && input.PackSizes.Count > 0)
            {
                int seqNo = 1;
                foreach (var size in input.PackSizes)
                {
                    lineItems.Add(new FedexRequestedPackageLineItem
                    {
                        SequenceNumber = seqNo.ToString(),
                        Weight = new FedexWeight { Units = "KG", Value = (decimal)size.Weight },
                        Dimensions = new FedexDimensions
                        {
                            Length = (int)size.SizeZ,
                            Width = (int)size.SizeX,
                            Height = (int)size.SizeY,
                            Units = "CM"
                        }
                    });
                    seqNo++;
                }
            }
            else
            {
                // Without PackSizes a single item with no Dimensions is sent, carrying totalWeight
                // as its weight.
                lineItems.Add(new FedexRequestedPackageLineItem
                {
                    SequenceNumber = "1",
                    Weight = new FedexWeight { Units = "KG", Value = totalWeight }
                });
            }

            // The label settings come from the numeric LabelType through GetFedexLabelSpec.
            var labelSpec = GetFedexLabelSpec(input.LabelType);
            // ServiceType is passed through from input unchanged; pickup, packaging and payment
            // types are fixed. TotalPackageCount comes from SendTheParcel and matches the
            // line-item count whenever PackSizes is given.
            var ret = new FedexRequestedShipment
            {
                ShipDatestamp = shipDate,
                PickupType = "USE_SCHEDULED_PICKUP",
                ServiceType = input.ServiceType,
                PackagingType = "YOUR_PACKAGING",
                TotalWeight = new FedexWeight { Units = "KG", Value = totalWeight },
                Shipper = shipperParty,
                Recipients = new List<FedexParty> { recipientParty },
                ShippingChargesPayment = new FedexShippingChargesPayment
                {
                    PaymentType = "SENDER",
                    Payor = payor
                },
                LabelSpecification = labelSpec,
                TotalPackageCount = packageCount,
                RequestedPackageLineItems = lineItems
            };

            // The envelope requests a confirmed shipment, processed synchronously, with label
            // documents in the response; these are the PackageDocuments that SendTheParcel
            // decodes.
            return new FedexShipRequest
            {
                LabelResponseOptions = "LABEL",
                MergeLabelDocOption = "LABELS_AND_DOCS",
                AccountNumber = new FedexAccountNumber { Value = accountNumber },
                ShipAction = "CONFIRM",
                ProcessingOptionType = "SYNCHRONOUS_ONLY",
                OneLabelAtATime = false,
                RequestedShipment = ret,
                Version = new FedexVersion { Major = "1", Minor = "0", Patch = "0" }
            };
        }

 

        /// <summary>
        /// Maps the label type to an image and stock type, always with COMMON2D format. Types 3 and
        /// 4 produce identical settings, and any value outside 1 to 4, such as 0, gives the same
        /// result as 2.
        /// </summary>
        public FedexLabelSpecification GetFedexLabelSpec(int printType)
        {
            var labelSpec = new FedexLabelSpecification { LabelFormatType = "COMMON2D" };
            switch (printType)
            {
                case 1: // PDF 7x4.75
                    labelSpec.ImageType = "PDF";
                    labelSpec.LabelStockType = "PAPER_7X475";
                    break;
                case 2: // PDF 4x6
                    labelSpec.ImageType = "PDF";
                    labelSpec.LabelStockType = "PAPER_4X6";
                    break;
                case 3: // ZPL 203dpi
                    labelSpec.ImageType = "ZPLII";
                    labelSpec.LabelStockType = "STOCK_4X6";
                    break;
                case 4: // ZPL 300dpi
                    labelSpec.ImageType = "ZPLII";
                    labelSpec.LabelStockType = "STOCK_4X6";
                    break;
                default:
                    labelSpec.ImageType = "PDF";
                    labelSpec.LabelStockType = "PAPER_4X6";
                    break;
            }
            return labelSpec;
        }

        /// <summary>
        /// Joins street, house number and apartment into the one street line sent for each party;
        /// null parts count as empty.
        /// </summary>
        private string BuildStreetLine(string street, string houseNo, string apartment)
        {

         
            street = street ?? string.Empty;
            houseNo = houseNo ?? string.Empty;
            apartment = apartment ?? string.Empty;

            // The apartment counts only if it is not whitespace, and the separator is always a
            // slash, e.g. Polna, 5, 2 gives Polna 5/2 and Polna, empty, 2 gives Polna /2. Trim
            // removes only outer spaces, so all-empty input gives an empty string.
            if (!string.IsNullOrWhiteSpace(apartment))
                return (street + " " + houseNo + "/" + apartment).Trim();

            return (street + " " + houseNo ).Trim();
        }



        #endregion

        #region FedEx REST Request/Response DTOs

        // FedEx REST API request/response DTOs for shipment creation

        public class FedexShipResponse
        {
            /// <summary>
            /// Success body of the shipments call; SendTheParcel reads Output.TransactionShipments,
            /// each shipment's MasterTrackingNumber and PieceResponses, and each piece's
            /// TrackingNumber and PackageDocuments.
            /// </summary>
            [JsonProperty("transactionId")]
            public string TransactionId { get; set; }

            [JsonProperty("output")]
            public FedexShipOutput Output { get; set; }
        }

        public class FedexShipOutput
        {
            [JsonProperty("transactionShipments")]
            public List<FedexTransactionShipment> TransactionShipments { get; set; }
        }

        public class FedexTransactionShipment
        {
            [JsonProperty("masterTrackingNumber")]
            public string MasterTrackingNumber { get; set; }

            [JsonProperty("serviceType")]
            public string ServiceType { get; set; }

            /// <summary>
            /// May be null or empty; SendTheParcel then adds no waybill for that shipment even
            /// though Result is true.
            /// </summary>
            [JsonProperty("pieceResponses")]
            public List<FedexPieceResponse> PieceResponses { get; set; }
        }

        public class FedexPieceResponse
        {
            [JsonProperty("trackingNumber")]
            public string TrackingNumber { get; set; }

            [JsonProperty("deliveryDatestamp")]
            public string DeliveryDatestamp { get; set; }

            [JsonProperty("packageDocuments")]
            public List<FedexPackageDocument> PackageDocuments { get; set; }
        }

        public class FedexPackageDocument
        {
            /// <summary>
            /// ContentType is matched against LABEL ignoring case, EncodedLabel is base64-decoded
            /// into the waybill content, and DocType is lower-cased into its extension.
            /// </summary>
            [JsonProperty("contentType")]
            public string ContentType { get; set; }

            [JsonProperty("encodedLabel")]
            public string EncodedLabel { get; set; }

            [JsonProperty("docType")]
            public string DocType { get; set; }
        }

        public class FedexErrorResponse
        {
            /// <summary>
            /// Error body parsed from LastResponseBody after a failed call; only the Code and
            /// Message of each error end up in the returned text.
            /// </summary>
            [JsonProperty("transactionId")]
            public string TransactionId { get; set; }

            [JsonProperty("errors")]
            public List<FedexError> Errors { get; set; }
        }

        public class FedexError
        {
            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("message")]
            public string Message { get; set; }

            [JsonProperty("parameterList")]
            public List<FedexErrorParameter> ParameterList { get; set; }
        }

        public class FedexErrorParameter
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("value")]
            public string Value { get; set; }
        }

        // FedEx REST API request DTOs for shipment creation

        /// <summary>Root payload for POST /ship/v1/shipments</summary>
        public class FedexShipRequest
        {
            /// <summary>
            /// Request root passed to DoRequest; the JSON names come from the JsonProperty
            /// attributes, so C# member names can change without altering them when Newtonsoft
            /// serializes the object.
            /// </summary>
            [JsonProperty("labelResponseOptions")]
            public string LabelResponseOptions { get; set; }

            [JsonProperty("mergeLabelDocOption")]
            public string MergeLabelDocOption { get; set; }

            [JsonProperty("accountNumber")]
            public FedexAccountNumber AccountNumber { get; set; }

            [JsonProperty("shipAction")]
            public string ShipAction { get; set; }

            [JsonProperty("processingOptionType")]
            public string ProcessingOptionType { get; set; }

            /// <summary>
            /// Always sent as false by BuildFedexShipRequest.
            /// </summary>
            [JsonProperty("oneLabelAtATime")]
            public bool OneLabelAtATime { get; set; }

            [JsonProperty("requestedShipment")]
            public FedexRequestedShipment RequestedShipment { get; set; }

            [JsonProperty("version")]
            public FedexVersion Version { get; set; }
        }

        public class FedexAccountNumber
        {
            [JsonProperty("value")]
            public string Value { get; set; }
        }

        public class FedexVersion
        {
            [JsonProperty("major")]
            public string Major { get; set; }

            [JsonProperty("minor")]
            public string Minor { get; set; }

            [JsonProperty("patch")]
            public string Patch { get; set; }
        }

        public class FedexRequestedShipment
        {
            /// <summary>
            /// Holds the dashed year-month-day string built from the local date.
            /// </summary>
            [JsonProperty("shipDatestamp")]
            public string ShipDatestamp { get; set; }

            [JsonProperty("pickupType")]
            public string PickupType { get; set; }

            [JsonProperty("serviceType")]
            public string ServiceType { get; set; }

            [JsonProperty("packagingType")]
            public string PackagingType { get; set; }

            [JsonProperty("totalWeight")]
            public FedexWeight TotalWeight { get; set; }

            [JsonProperty("shipper")]
            public FedexParty Shipper { get; set; }

            [JsonProperty("recipients")]
            public List<FedexParty> Recipients { get; set; }

            [JsonProperty("shippingChargesPayment")]
            public FedexShippingChargesPayment ShippingChargesPayment { get; set; }

            [JsonProperty("labelSpecification")]
            public FedexLabelSpecification LabelSpecification { get; set; }

            /// <summary>
            /// Set from the count computed in SendTheParcel: the number of PackSizes entries, or 1
            /// without them.
            /// </summary>
            [JsonProperty("totalPackageCount")]
            public int TotalPackageCount { get; set; }

            [JsonProperty("requestedPackageLineItems")]
            public List<FedexRequestedPackageLineItem> RequestedPackageLineItems { get; set; }
        }

        public class FedexWeight
        {
            [JsonProperty("units")]
            public string Units { get; set; }

            /// <summary>
            /// Decimal weight; every weight built in this class uses KG as Units.
            /// </summary>
            [JsonProperty("value")]
            public decimal Value { get; set; }
        }

        public class FedexParty
        {
            [JsonProperty("address")]
            public FedexAddress Address { get; set; }

            [JsonProperty("contact")]
            public FedexContact Contact { get; set; }
        }

        public class FedexAddress
        {
            [JsonProperty("streetLines")]
            public List<string> StreetLines { get; set; }

            [JsonProperty("city")]
            public string City { get; set; }

            [JsonProperty("stateOrProvinceCode")]
            public string StateOrProvinceCode { get; set; }

            [JsonProperty("postalCode")]
            public string PostalCode { get; set; }

            [JsonProperty("countryCode")]
            public string CountryCode { get; set; }

            /// <summary>
            /// Non-nullable, so an address that never sets it carries false.
            /// </summary>
            [JsonProperty("residential")]
            public bool Residential { get; set; }
        }

        public class FedexContact
        {
            [JsonProperty("personName")]
            public string PersonName { get; set; }

            [JsonProperty("companyName")]
            public string CompanyName { get; set; }

            [JsonProperty("phoneNumber")]
            public string PhoneNumber { get; set; }

            [JsonProperty("emailAddress")]
            public string EmailAddress { get; set; }
        }

        public class FedexShippingChargesPayment
        {
            [JsonProperty("paymentType")]
            public string PaymentType { get; set; }

            [JsonProperty("payor")]
            public FedexPayor Payor { get; set; }
        }

        public class FedexPayor
        {
            [JsonProperty("responsibleParty")]
            public FedexResponsibleParty ResponsibleParty { get; set; }
        }

        public class FedexResponsibleParty
        {
            [JsonProperty("accountNumber")]
            public FedexAccountNumber AccountNumber { get; set; }

            [JsonProperty("contact")]
            public FedexContact Contact { get; set; }

            [JsonProperty("address")]
            public FedexAddress Address { get; set; }
        }

        public class FedexLabelSpecification
        {
            /// <summary>
            /// All three fields are filled by GetFedexLabelSpec from the numeric label type.
            /// </summary>
            [JsonProperty("labelFormatType")]
            public string LabelFormatType { get; set; }

            [JsonProperty("imageType")]
            public string ImageType { get; set; }

            [JsonProperty("labelStockType")]
            public string LabelStockType { get; set; }
        }

        public class FedexRequestedPackageLineItem
        {
            /// <summary>
            /// Sent as a string, numbered from 1 in the order of PackSizes.
            /// </summary>
            [JsonProperty("sequenceNumber")]
            public string SequenceNumber { get; set; }

            [JsonProperty("weight")]
            public FedexWeight Weight { get; set; }

            [JsonProperty("dimensions")]
            public FedexDimensions Dimensions { get; set; }
        }

        public class FedexDimensions
        {
            /// <summary>
            /// Whole numbers in CM; BuildFedexShipRequest fills them by truncating the package
            /// sizes, and leaves them out entirely for a weight-only item.
            /// </summary>
            [JsonProperty("length")]
            public int Length { get; set; }

            [JsonProperty("width")]
            public int Width { get; set; }

            [JsonProperty("height")]
            public int Height { get; set; }

            [JsonProperty("units")]
            public string Units { get; set; }
        }

        #endregion
    }
}
