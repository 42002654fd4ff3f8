/*
 * Implements IParcel against a SOAP parcel web service. For every call it picks either a sandbox
 * client or a live client, based on the Sandbox flag of the supplied authorization. Most methods
 * follow the same steps: create an OutputParcel, open a client in a using block so it is disposed
 * after the call, attach a SoapLoggerBehavior when conf.IsDebug is set, call one service
 * operation, and map the reply into Result, Message and label bytes. An Err value of "000" is
 * treated as success, and other codes give Result false with the service's description. The class
 * holds no fields, and exceptions are caught and returned as a failed OutputParcel instead of
 * being thrown.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using WayBill = ixraLio.Parcel.WayBill;

namespace ixraLio.Parcel.Interface
{
    /// <summary>
    /// Stateless adapter: every method creates and disposes its own service client, so nothing
    /// carries over from one call to the next.
    /// </summary>
    internal class OrlenPaczka : IParcel
    {
        /// <summary>
        /// Validates the credentials locally, then asks the service for the partner status. Result
        /// is true only when the first row of the first returned table carries Err "000".
        /// </summary>
        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            var output = new OutputParcel();
            try
            {
                // The password is checked before the user name, so when both are empty the caller
                // gets the password message, and the service is never contacted.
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
                // The sandbox and live branches differ only in the generated client type, so any
                // change to one branch must be copied to the other.
                if (input.Sandbox)
                {
                    using (var service = new calbetro.WSDL.SandboxOrlenPaczka.WebServicePwRSoapClient())
                    {
                        // The behavior is added before the first operation call opens the channel,
                        // since a WCF client does not accept new endpoint behaviors once it is
                        // open.
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        var statusSpedytor = service.GivePartnerStatus(input.UserName, input.Pwd);
                        if (statusSpedytor != null)
                        {
                            // Only the first table is read; a DataSet with no tables makes this
                            // indexer throw, and the catch below turns that into a failed result.
                            var table = statusSpedytor.Tables[0];
                            string err = string.Empty;
                            string errDes = string.Empty;
                            // Both branches break, so only the first row decides the outcome; with
                            // no rows, output is returned as constructed and Message stays unset.
                            foreach (DataRow row in table.Rows)
                            {
                                err = row["Err"].ToString();
                                errDes = row["ErrDes"].ToString();
                                // This is an exact string comparison, so a reply such as "0" or "
                                // 000" counts as a failure.
                                if (err == "000")
                                {
                                    output.Message = "OK";
                                    output.Result = true;
                                    break;
                                }
                                else
                                {
                                    output.Message = row["ErrDes"].ToString();
                                    output.Result = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A null DataSet gives a generic failure message with no service code
                            // attached.
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
                else
                {
                    // Same flow as the sandbox branch, against the live client.
                    using (var service = new calbetro.WSDL.WebOrlenPaczka.WebServicePwRSoapClient())
                    {
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        var statusSpedytor = service.GivePartnerStatus(input.UserName, input.Pwd);
                        if (statusSpedytor != null)
                        {
                            var table = statusSpedytor.Tables[0];
                            string err = string.Empty;
                            string errDes = string.Empty;
                            foreach (DataRow row in table.Rows)
                            {
                                err = row["Err"].ToString();
                                errDes = row["ErrDes"].ToString();
                                if (err == "000")
                                {
                                    output.Message = "OK";
                                    output.Result = true;
                                    break;
                                }
                                else
                                {
                                    output.Message = row["ErrDes"].ToString();
                                    output.Result = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            output.Message = "Błąd";
                            output.Result = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here, including a transport error, a SOAP fault or a missing
                // "Err" or "ErrDes" column. The exception text is appended to a fixed message.
                output.Result = false;
                output.Message = "Wyjątek poczas sprawdzania połączenie. Opis: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Looks up a parcel by input.TrackingNumber. The live branch fetches a duplicate of the
        /// label and returns it exactly as PrintLabel does. The sandbox branch requests the full
        /// status history instead.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            var output = new OutputParcel();
            try
            {
                if (input.Authorization.Sandbox)
                {
                    using (var service = new calbetro.WSDL.SandboxOrlenPaczka.WebServicePwRSoapClient())
                    {
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        // This operation takes the tracking number first and the credentials after
                        // it. LabelPrintDuplicate uses the opposite order, so arguments must not
                        // be copied between the two calls.
                        DataSet responseLabel = service.GiveMePackStatusFullHistory(input.TrackingNumber, input.Authorization.UserName, input.Authorization.Pwd);
                        if (responseLabel != null)
                        {
                            foreach (DataRow row in responseLabel.Tables[0].Rows)
                            {
                            }
                        }

                    }
                }
                else
                {
                    // Result is preset to false so that a null response still reports failure;
                    // Message then stays unset.
                    output.Result = false;
                    using (var service = new calbetro.WSDL.WebOrlenPaczka.WebServicePwRSoapClient())
                    {
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        byte[] label = null;
                        // Arguments are user name, password, then tracking number.
                        var response = service.LabelPrintDuplicate(input.Authorization.UserName, input.Authorization.Pwd, input.TrackingNumber);
                        if (response != null)
                        {
                            label = response.Label;
                            var err = response.Err;
                            var errDes = response.ErrDes;
                            // On "000" the returned bytes are passed through unchanged. Extension
                            // is always set to "pdf"; the content is not inspected.
                            if (err == "000")
                            {
                                output.Result = true;
                                output.ContentLabel = label;
                                output.Extension = "pdf";
                            }
                            else
                            {
                                output.Result = false;
                                // Failure messages combine the service code and its description,
                                // for example code "101" with its text gives "Kod: 101. Opis:
                                // <text>.".
                                output.Message = $"Kod: {err}. Opis: {errDes}.";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A fresh OutputParcel is returned here, so anything already written to output is
                // discarded.
                return new OutputParcel()
                {
                    Message = "Wyjątek podczas wysyłania paczki. Opis: " + ex.Message,
                    Result = false
                };
            }
            return output;
        }

        /// <summary>
        /// Makes no service call and cannot throw; it always returns Result false with a fixed
        /// message.
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            return new OutputParcel()
            {
                Message = "Nie zaimplementowano.",
                Result = false
            };
        }

        /// <summary>
        /// Fetches a duplicate label for input.TrackingNumber. Both branches call the same
        /// LabelPrintDuplicate operation, differing only in the client type, and the label bytes
        /// are returned as "pdf".
        /// </summary>
        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            var output = new OutputParcel();
            try
            {
                if (input.Authorization.Sandbox)
                {
                    using (var service = new calbetro.WSDL.SandboxOrlenPaczka.WebServicePwRSoapClient())
                    {
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        byte[] label = null;
                        // Unlike the live branch, Result is not preset here, so a null response
                        // leaves output as constructed.
                        var response = service.LabelPrintDuplicate(input.Authorization.UserName, input.Authorization.Pwd, input.TrackingNumber);
                        if (response != null)
                        {
                            label = response.Label;
                            var err = response.Err;
                            var errDes = response.ErrDes;
                            // Label bytes are copied to ContentLabel only on "000"; on any other
                            // code ContentLabel stays unset and the caller gets the code and
                            // description instead.
                            if (err == "000")
                            {
                                output.Result = true;
                                output.ContentLabel = label;
                                output.Extension = "pdf";
                            }
                            else
                            {
                                output.Result = false;
                                output.Message = $"Kod: {err}. Opis: {errDes}.";
                            }
                        }
                    }
                }
                else
                {
                    // Preset to false so that a null response reports failure.
                    output.Result = false;
                    using (var service = new calbetro.WSDL.WebOrlenPaczka.WebServicePwRSoapClient())
                    {
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        byte[] label = null;
                        var response = service.LabelPrintDuplicate(input.Authorization.UserName, input.Authorization.Pwd, input.TrackingNumber);
                        if (response != null)
                        {
                            label = response.Label;
                            var err = response.Err;
                            var errDes = response.ErrDes;
                            if (err == "000")
                            {
                                output.Result = true;
                                output.ContentLabel = label;
                                output.Extension = "pdf";
                            }
                            else
                            {
                                output.Result = false;
                                output.Message = $"Kod: {err}. Opis: {errDes}.";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing Authorization, is returned as a
                // failed result instead of propagating.
                return new OutputParcel()
                {
                    Message = "Wyjątek podczas wysyłania paczki. Opis: " + ex.Message,
                    Result = false
                };
            }
            return output;
        }

        /// <summary>
        /// Registers a shipment and returns one WayBill holding the tracking code and the label
        /// bytes. Receiver and shipper names are split on spaces into two parts before the call.
        /// All fields go to GenerateLabelBusinessPack as a long positional argument list, and the
        /// label arrives through the ref parameter. The tracking code is read from the returned
        /// table.
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            var output = new OutputParcel();
            try
            {
                if (input.Authorization.Sandbox)
                {
                    // When the receiver has no contact person, the receiver's name is used as the
                    // source of the two name parts.
                    var forename = input.Receiver.contactPerson;
                    if (string.IsNullOrEmpty(forename))
                    {
                        forename = input.Receiver.name;
                    }
                    // Only the first two space-separated words are sent. "First Middle Last" sends
                    // "First" and "Middle", and "First  Last" with a double space sends "First"
                    // and an empty string. A single word makes surName[1] throw below, which ends
                    // in the catch block.
                    var surName = forename.Split(' ');
                    // Only the shipper's contact person is checked for at least two words before
                    // the call. A null contactPerson throws here instead and is caught below.
                    var adminContactForename = input.Shipper.contactPerson.Split(' ');
                    if (adminContactForename.Length < 2)
                    {
                        output.Message = "Proszę uzupełnić poprawnie osobą kontaktową w konfiguracji spedytora.";
                        output.Result = false;
                        return output;
                    }
                    using (var service = new calbetro.WSDL.SandboxOrlenPaczka.WebServicePwRSoapClient())
                    {
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        var trimPlus = "+48";
                        byte[] label = null;
                        // The sandbox strips a leading "+48" from the receiver phone, so
                        // "+48600100200" is sent as "600100200". Numbers without that prefix are
                        // passed unchanged.
                        var receiverPhone = input.Receiver.contactPhone.StartsWith(trimPlus) ? input.Receiver.contactPhone.Substring(trimPlus.Length) : input.Receiver.contactPhone;
                        // The value is multiplied by 100 and truncated by the int cast: an Amount
                        // of 12.345 is sent as "1234". The COD flag is sent as bool.ToString(),
                        // i.e. "True" or "False", and the COD amount as "0" when COD is off.
                        // Receiver postal code dashes are removed ("00-950" becomes "00950"), but
                        // the shipper postal code is sent as stored. The reference doubles as the
                        // COD reference only when COD is on.
                        var responseLabel = service.GenerateLabelBusinessPack(input.Authorization.UserName, input.Authorization.Pwd, input.DeliveryPoint, string.Empty, input.ServiceSizeType, ((int)(input.Amount * 100)).ToString(), input.COD.ToString(), !input.COD ? "0" : ((int)(input.Amount * 100)).ToString(), input.Insurance.ToString(), input.Receiver.contactEmail, surName[0], surName[1], input.Receiver.CompanyName, input.Receiver.street, input.Receiver.houseNumber, input.Receiver.apartmentNumber, input.Receiver.city, input.Receiver.postalCode.Replace("-", string.Empty), receiverPhone, input.Shipper.contactEmail, adminContactForename[0], adminContactForename[1], string.Empty, input.Shipper.street, input.Shipper.houseNumber, input.Shipper.apartmentNumber, input.Shipper.city, input.Shipper.postalCode, input.Shipper.contactPhone, input.Reference, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "0", input.COD ? input.Reference : string.Empty, "1", string.Empty, string.Empty, "2", ref label);
                        if (responseLabel != null)
                        {
                            // A DataSet with no tables makes Tables[0] throw, and the catch
                            // returns a failed result.
                            var table = responseLabel.Tables[0];
                            var err = string.Empty;
                            var errDes = string.Empty;
                            var packCodeRuch = string.Empty;
                            var destinationCode = string.Empty;
                            var destinationId = string.Empty;
                            var packPrice = string.Empty;
                            var packPaid = string.Empty;
                            var labelData = string.Empty;
                            // Every row overwrites the collected values, so the last row wins.
                            // "Err" and "ErrDes" are read unconditionally and throw if absent. The
                            // optional columns are read only when the switch finds them, so a
                            // missing column leaves an empty string.
                            foreach (DataRow row in table.Rows)
                            {
                                err = row["Err"].ToString();
                                errDes = row["ErrDes"].ToString();
                                foreach (DataColumn col in table.Columns)
                                {
                                    switch (col.ColumnName)
                                    {
                                        case "PackCode_RUCH":
                                            packCodeRuch = row["PackCode_RUCH"].ToString();
                                            break;
                                        case "DestinationCode":
                                            destinationCode = row["DestinationCode"].ToString();
                                            break;
                                        case "DestinationId":
                                            destinationId = row["DestinationId"].ToString();
                                            break;
                                        case "PackPrice":
                                            packPrice = row["PackPrice"].ToString();
                                            break;
                                        case "PackPaid":
                                            packPaid = row["PackPaid"].ToString();
                                            break;
                                        case "LabelData":
                                            labelData = row["LabelData"].ToString();
                                            break;
                                    }
                                }
                            }
                            // In the sandbox, success requires Err "000"; a tracking code alone is
                            // not enough.
                            if (err == "000")
                            {
                                output.Result = true;
                                // The WayBill's Content is the byte array filled through the ref
                                // argument of GenerateLabelBusinessPack, not a value read from the
                                // table.
                                output.WallBils = new System.Collections.Generic.List<WayBill>
                                {
                                    new WayBill
                                    {
                                        TrackingNumber = packCodeRuch,
                                        Content = label,
                                        Extension = "pdf"
                                    }
                                };
                            }
                            else
                            {
                                output.Result = false;
                                output.Message = $"Kod: {err}. Opis: {errDes}.";
                            }
                        }
                    }
                }
                else
                {
                    // Preset to false so that a null response from the live service still reports
                    // failure.
                    output.Result = false;
                    var name = input.Receiver.contactPerson;
                    if (string.IsNullOrEmpty(name))
                    {
                        name = input.Receiver.name;
                    }
                    // Same two-part split as in the sandbox: a one-word receiver name throws at
                    // surName[1] and is turned into a failed result by the catch.
                    var surName = name.Split(' ');
                    var adminContactForename = input.Shipper.contactPerson.Split(' ');
                    if (adminContactForename.Length < 2)
                    {
                        output.Message = "Proszę uzupełnić poprawnie osobą kontaktową w konfiguracji spedutora.";
                        output.Result = false;
                        return output;
                    }

                    // A six-character point code is wrapped into a longer form, so "ABC123"
                    // becomes "XX-ABC123-00-00". Other lengths, and empty values, are passed
                    // unchanged.
                    if (!string.IsNullOrEmpty(input.DeliveryPoint) && input.DeliveryPoint.Length == 6)
                    {
                        // This writes back into the caller's input object. A repeated call sees
                        // the 15-character form, which is not wrapped again.
                        input.DeliveryPoint = string.Format("XX-{0}-00-00", input.DeliveryPoint);
                    }

                    using (var service = new calbetro.WSDL.WebOrlenPaczka.WebServicePwRSoapClient())
                    {
                        // Attached before the call below so that call goes through the logger.
                        if (conf.IsDebug) service.Endpoint.EndpointBehaviors.Add(new SoapLoggerBehavior(conf.ConnStrEmo, string.Empty));
                        byte[] label = null;
                        // Live amounts are in grosze as in the sandbox: 12.34 gives "1234". When COD
                        // is off the COD amount is an empty string, not "0". The receiver phone
                        // keeps any "+48" prefix.
                        var responseLabel = service.GenerateLabelBusinessPack(input.Authorization.UserName, input.Authorization.Pwd, input.DeliveryPoint, string.Empty,  input.ServiceSizeType, ((int)(input.Amount * 100)).ToString(), input.COD.ToString(), !input.COD ? string.Empty : ((int)(input.Amount * 100)).ToString(), input.Insurance.ToString(), input.Receiver.contactEmail, surName[0], surName[1], input.Receiver.CompanyName, input.Receiver.street, input.Receiver.houseNumber, input.Receiver.apartmentNumber, input.Receiver.city, input.Receiver.postalCode.Replace("-", string.Empty), input.Receiver.contactPhone, input.Shipper.contactEmail, adminContactForename[0], adminContactForename[1], string.Empty, input.Shipper.street, input.Shipper.houseNumber, input.Shipper.apartmentNumber, input.Shipper.city, input.Shipper.postalCode, input.Shipper.contactPhone, input.Reference, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "0", input.COD ? input.Reference : string.Empty, "1", string.Empty, string.Empty, "2", ref label);
                        if (responseLabel != null)
                        {
                            var table = responseLabel.Tables[0];
                            var err = string.Empty;
                            var errDes = string.Empty;
                            var packCodeRuch = string.Empty;
                            var destinationCode = string.Empty;
                            var destinationId = string.Empty;
                            var packPrice = string.Empty;
                            var packPaid = string.Empty;
                            var labelData = string.Empty;
                            // Same row and column scan as the sandbox branch: the last row wins,
                            // and missing optional columns leave empty strings.
                            foreach (DataRow row in table.Rows)
                            {
                                err = row["Err"].ToString();
                                errDes = row["ErrDes"].ToString();
                                foreach (DataColumn col in table.Columns)
                                {
                                    switch (col.ColumnName)
                                    {
                                        case "PackCode_RUCH":
                                            packCodeRuch = row["PackCode_RUCH"].ToString();
                                            break;
                                        case "DestinationCode":
                                            destinationCode = row["DestinationCode"].ToString();
                                            break;
                                        case "DestinationId":
                                            destinationId = row["DestinationId"].ToString();
                                            break;
                                        case "PackPrice":
                                            packPrice = row["PackPrice"].ToString();
                                            break;
                                        case "PackPaid":
                                            packPaid = row["PackPaid"].ToString();
                                            break;
                                        case "LabelData":
                                            labelData = row["LabelData"].ToString();
                                            break;
                                    }
                                }
                            }
                            // The live branch also counts any non-empty tracking code as success.
                            // A reply with a non-"000" Err but a code still yields a WayBill, and
                            // its ErrDes is not reported.
                            if (err == "000" || !string.IsNullOrEmpty(packCodeRuch))
                            {
                                output.Result = true;
                                // The ref-filled label bytes may still be null here if the service
                                // returned none; they are passed on as is.
                                output.WallBils = new System.Collections.Generic.List<WayBill>
                                {
                                    new WayBill
                                    {
                                        TrackingNumber = packCodeRuch,
                                        Content = label,
                                        Extension = "pdf"
                                    }
                                };
                            }
                            else
                            {
                                output.Result = false;
                                // Reached only when Err is not "000" and no tracking code came
                                // back.
                                output.Message = $"Kod: {err}. Opis: {errDes}.";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either branch end here, including a null Receiver, Shipper or
                // phone, or a short name split. Anything already set on output is discarded.
                return new OutputParcel()
                {
                    Message = "Wyjątek podczas wysyłania paczki. Opis: " + ex.Message,
                    Result = false
                };
            }
            // Returned for both the success and the service-error paths, as well as the early
            // shipper-name check, which returns on its own before this point.
            return output;
        }


    }
}
