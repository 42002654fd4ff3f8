/*
 * Prints a fiscal receipt on a Posnet device, or only checks that a device can be opened, through
 * the native calls of ToolPosnet. AddReceipt creates a device handle, configures it for serial,
 * USB or network, opens the device and reads its VAT rates with GetVatStavki into the vatRates
 * list. It then calls SendReceipt, which posts requests one at a time: open the job, one product
 * line per Line, payment, total, close. If any of those steps fails, SendReceipt posts a cancel
 * request. Errors come back in a Message instead of as exceptions. The device is closed and the
 * handle destroyed when the method returns normally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using lormeVan.Fiscalization.Tools;
using lormeVan.Fiscalization.Interface;

namespace PosnetDriver
{
    /// <summary>
    /// obsuga kas Posnet Thermal na podstawie dokumentacji
    /// </summary>
    class PosnetFiscalPrinter : IKasa
    {
        /// <summary>
        /// Device type codes for POS_CreateDeviceHandle; connection kinds that are not recognised
        /// fall back to the serial code.
        /// </summary>
        private const int DeviceTypeCom = 1;
        private const int DeviceTypeUsb = 2;
        private const int DeviceTypeNet = 3;
        /// <summary>
        /// Parameter identifiers for POS_SetDeviceParam: one for the serial-style config string,
        /// two for the network address and port.
        /// </summary>
        private const uint ParamConfigString = 131073u;
        private const uint ParamNetAddress = 131077u;
        private const uint ParamNetPort = 131078u;
        /// <summary>
        /// Both POS_GetRequestStatus and POS_WaitForRequestCompleted report success as zero, so
        /// every request result is compared against this.
        /// </summary>
        private const uint StatusOk = 0u;

        /// <summary>
        /// Filled by GetVatStavki and read by GetStawkaVatName. A receipt's lines can only be
        /// mapped to rate numbers after the rates have been read on the same instance.
        /// </summary>
        private List<VAT> vatRates;

        /// <summary>
        /// Wysyanie wydruku sprzeday na kas
        /// </summary>
        /// <param name="Kasa">Ustawienia poczenia z kas</param>
        /// <param name="Pozdocs">Pozycje sprzeday</param>
        /// <returns></returns>
        public Message AddReceipt(Parametr Kasa, List<Line> Pozdocs)
        {
            // Starts as success; each later step overwrites Error and Msg, and a thrown exception
            // replaces the whole object in the catch.
            Message msg = new Message() { Error = false, Msg = string.Empty };
            try
            {
                IntPtr hHandle = IntPtr.Zero;
                int type = 0; //Podstawienie 1, gdy nie ma typu poczenia

                // Maps the connection kind to the handle type. The handle must be created with the
                // right type before any parameter is set on it.
                switch (Kasa.TypeConnection)
                {
                    case Connection.RS232: type = DeviceTypeCom; break;
                    case Connection.USB: type = DeviceTypeUsb; break;
                    case Connection.NETWORK: type = DeviceTypeNet; break;
                    default: type = DeviceTypeCom; break;
                }

                // uchwyt urzdzenia
                hHandle = ToolPosnet.POS_CreateDeviceHandle(type);
                ToolPosnet.POS_SetDebugLevel(hHandle, 0xFFFFFFFE);

                string nConfig = string.Empty; //Konfigurujemy port COM

                // RS232, USB and unknown kinds all get the same "port=...;baudrate=..." string
                // built from Kasa.Name and Kasa.Speed. Only NETWORK reads Name as "host:port".
                switch (Kasa.TypeConnection)
                {
                    case Connection.RS232:
                        nConfig = string.Format("port={0};baudrate={1};parity=0;stopbits=0;flowctrl=0;databits=3", Kasa.Name, Kasa.Speed);
                        ToolPosnet.POS_SetDeviceParam(hHandle, ParamConfigString, nConfig);
                        break;
                    case Connection.USB:
                        nConfig = string.Format("port={0};baudrate={1};parity=0;stopbits=0;flowctrl=0;databits=3", Kasa.Name, Kasa.Speed);
                        ToolPosnet.POS_SetDeviceParam(hHandle, ParamConfigString, nConfig);
                        break;
                    case Connection.NETWORK:
                        // Name must contain exactly one colon. For example, "host:port" splits
                        // into two parts that are trimmed and sent as address and port. A name
                        // with no colon or two colons returns an error before the device is
                        // opened.
                        string[] split = Kasa.Name.Split(':');
                        if (split.Length == 2)
                        {
                            ToolPosnet.POS_SetDeviceParam(hHandle, ParamNetAddress, split[0].Trim());
                            ToolPosnet.POS_SetDeviceParam(hHandle, ParamNetPort, split[1].Trim());
                        }
                        else { return new Message() { Error = true, Msg = "Bd konfiguracji portu kasy - niewaciwy adres/port! " }; }
                        break;
                    default:
                        nConfig = string.Format("port={0};baudrate={1};parity=0;stopbits=0;flowctrl=0;databits=3", Kasa.Name, Kasa.Speed);
                        ToolPosnet.POS_SetDeviceParam(hHandle, ParamConfigString, nConfig);
                        break;
                }

                //Otwieramy port co kasy
                IntPtr hDevice = ToolPosnet.POS_OpenDevice(hHandle);
                // A zero device pointer means the open failed. The error code is read from the
                // handle, not from the device, and turned into Polish text through
                // POS_GetErrorString.
                if (hDevice == IntPtr.Zero)
                {
                    string error = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(hHandle), "pl"));
                    msg.Error = true;
                    msg.Msg = string.Format("Nie udao si nawiza poczenia z kas fiskaln {0}\r\nBd: {1}", nConfig, error);
                }
                else
                {
                    // The VAT rates must be loaded first, because SendReceipt turns each line's
                    // VAT text into a rate number through vatRates.
                    Message msgGetVAT = GetVatStavki(hDevice);
                    if (msgGetVAT.Error)
                    {
                        msg.Error = true;
                        msg.Msg = msgGetVAT.Msg;
                    }
                    else
                    {
                        // The payment name, payment id and NIP come from the connection settings.
                        // Of these, only the payment name and id are used when the receipt is
                        // built.
                        Message msgReceipt = SendReceipt(hDevice, Pozdocs, Kasa.PaymentName, Kasa.PaymentId, Kasa.NIP);
                        if (msgReceipt.Error == true)
                        {
                            msg.Error = true;
                            msg.Msg = msgReceipt.Msg;
                        }
                        else
                        {
                            msg.Error = false;
                            msg.Msg = msgReceipt.Msg;
                        }
                    }
                }

                // Runs on both the failed-open and the success paths, so the device close and
                // handle release always follow the work above unless an exception skipped here.
                ToolPosnet.POS_CloseDevice(hDevice); //Zamykamy port kasy fiskalnej
                ToolPosnet.POS_DestroyDeviceHandle(hHandle); //Czycimy uchwyt urzdzenia                            
            }
            catch (Exception err)
            {
                // An exception from any native call or from the configuration lands here. The
                // message text becomes the result.
                msg = new Message() { Error = true, Msg = err.Message };
            }
            return msg;
        }


        /// <summary>
        /// Zwraca numer kolejny stawki VAT w kasie
        /// </summary>
        /// <param name="vat"></param>
        /// <returns></returns>
        private int GetStawkaVatName(string vat)
        {
            // Compares the device's rate value with the "%" removed against the trimmed input. For
            // example, a device value "23%" matches the line VAT " 23 ". The first match wins, and
            // its Order, the position in which GetVatStavki read it, is returned. Returns -1 when
            // nothing matches.
            var stawki = (from a in vatRates where a.Value.Replace("%", string.Empty) == vat.Trim() select a).FirstOrDefault();
            if (stawki != null) { return stawki.Order; }
            return -1;
        }

        /// <summary>
        /// Zwraca message z blem komunikacyjnym
        /// </summary>
        /// <param name="hDevice"></param>
        /// <returns></returns>
        private string GetErrorMessage(IntPtr hDevice)
        {
            string ret = string.Empty;
            try
            {
                // Turns the last error code of the given handle into Polish text. A failure inside
                // the native calls or the marshalling yields an empty string instead of an
                // exception.
                ret = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(hDevice), "pl"));
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return ret;
        }

        /// <summary>
        /// Wywoanie wydruku
        /// </summary>
        /// <param name="hDevice"></param>
        /// <param name="Pozdocs"></param>
        private Message SendReceipt(IntPtr hDevice, List<Line> Pozdocs, string paymentName, string paymentId, string NIP)
        {
            Message msg = new Message() { Error = false, Msg = string.Empty };

            // Opens the receipt job by posting a CCRX_JOB request with the parameter "1". Each
            // request is posted, waited on for up to 2000 ms, and then its status is checked.
            IntPtr hRequest = ToolPosnet.POS_CreateRequest(hDevice, ToolPosnet.POS_PARAM_CCRX_JOB);
            ToolPosnet.POS_PushRequestParam(hRequest, ToolPosnet.POS_PARAM_CCRX_JOB, "1");
            ToolPosnet.POS_PostRequest(hRequest, 0);
            ToolPosnet.POS_WaitForRequestCompleted(hRequest, 2000);

            // When the job fails to open, the request is not destroyed here. Control goes straight
            // to the cancel block at the end.
            if (ToolPosnet.POS_GetRequestStatus(hRequest) != StatusOk)
            {
                string error = GetErrorMessage(hRequest);
                msg = new Message() { Error = true, Msg = "Bd w otwieraniu dokumentu (WYDR) " + error };
            }
            else
            {
                // From here each successful request is destroyed before the next is created,
                // because hRequest is reused for every step.
                ToolPosnet.POS_DestroyRequest(hRequest);

                if (msg.Error == false)
                {
                    decimal sumTotal;
                    sumTotal = 0;

                    // An empty line list counts as an error, so the job that was already opened
                    // gets cancelled below.
                    if (Pozdocs.Count == 0)
                    {
                        msg.Error = true;
                        msg.Msg = "Bd: Brak dostpnych pozycji z dokumentu do wyduku";
                    }
                    else
                    {
                        //Dodajemy pozycje dokumentu
                        foreach (Line pozdoc in Pozdocs)
                        {
                            // The price is sent in hundredths, truncated toward zero. For example,
                            // 12.34 becomes 1234, and 12.345 also becomes 1234.
                            int TaxPrice = (int)(pozdoc.Price * 100);
                            int TaxRate = GetStawkaVatName(pozdoc.VAT);
                            // The running total is the sum, in hundredths, of price times
                            // quantity, with each line rounded half away from zero. For example,
                            // price 0.05 and quantity 0.5 give 5 × 0.5 = 2.5, which rounds to 3.
                            sumTotal = sumTotal + Math.Round(TaxPrice * pozdoc.Qty, MidpointRounding.AwayFromZero);

                            // The line format is "name;qty;price;rate;". The rate is the index
                            // found in vatRates, or -1 when the VAT text did not match.
                            string line = string.Format("{0};{1};{2};{3};", pozdoc.Name, (pozdoc.Qty).ToString(), TaxPrice, TaxRate);
                            // The text is turned into bytes with the default ANSI code page, and
                            // those bytes are then read back as IBM852 before the request is
                            // created.
                            hRequest = ToolPosnet.POS_CreateRequestEx(hDevice, ToolPosnet.POS_PARAM_CCRX_PRODUCT_DATA, Encoding.GetEncoding("ibm852").GetString(Encoding.Default.GetBytes(line)));
                            ToolPosnet.POS_PostRequest(hRequest, 0);
                            ToolPosnet.POS_WaitForRequestCompleted(hRequest, 2000);

                            // The first line that fails stops the loop, and its request is left
                            // undestroyed. The error message names that product.
                            if (ToolPosnet.POS_GetRequestStatus(hRequest) != StatusOk)
                            {
                                msg.Error = true;
                                msg.Msg = string.Format("Bd przy dodawaniu pozycji {0}", pozdoc.Name);
                                break;
                            }
                            else
                            {
                                ToolPosnet.POS_DestroyRequest(hRequest);
                            }
                        }
                    }

                    if (msg.Error == false)
                    {
                        // The payment request carries the truncated total in hundredths, followed
                        // by the payment name and id from the settings. It waits up to 5000 ms,
                        // longer than the other steps.
                        hRequest = ToolPosnet.POS_CreateRequestEx(hDevice, ToolPosnet.POS_PARAM_CCRX_PAYMENT_DATA, string.Format("0;{0};1;{1};{2}", (int)sumTotal, paymentName, paymentId));

                        ToolPosnet.POS_PostRequest(hRequest, 0);
                        ToolPosnet.POS_WaitForRequestCompleted(hRequest, 5000);
                        if (ToolPosnet.POS_GetRequestStatus(hRequest) != StatusOk)
                        {
                            msg.Error = true;
                            string error = GetErrorMessage(hRequest);
                            msg.Msg = "Bd w przyjmowaniu patnoci";
                        }
                        else
                        {
                            // After the payment succeeds, a second payment-data request with code
                            // 5 sends the same total. Only after that is the fiscal close request
                            // posted.
                            ToolPosnet.POS_DestroyRequest(hRequest);

                            //Wstawiamy sum dokumentu
                            hRequest = ToolPosnet.POS_CreateRequestEx(hDevice, ToolPosnet.POS_PARAM_CCRX_PAYMENT_DATA, string.Format("5;{0}", (int)sumTotal));
                            ToolPosnet.POS_PostRequest(hRequest, 0);
                            ToolPosnet.POS_WaitForRequestCompleted(hRequest, 2000);
                            if (ToolPosnet.POS_GetRequestStatus(hRequest) != StatusOk)
                            {
                                msg.Error = true;
                                msg.Msg = "Bd przy zamykaniu dokumentu";
                            }
                            else
                            {
                                // The total request succeeded, so the receipt is closed. A failed
                                // close still sets Error, which triggers the cancel request below.
                                ToolPosnet.POS_DestroyRequest(hRequest);
                                //Zamykamy dokument
                                hRequest = ToolPosnet.POS_CreateRequest(hDevice, ToolPosnet.POS_PARAM_CCRX_CLOSE_FISCAL_RECEIPT);
                                ToolPosnet.POS_PostRequest(hRequest, 0);
                                ToolPosnet.POS_WaitForRequestCompleted(hRequest, 2000);
                                if (ToolPosnet.POS_GetRequestStatus(hRequest) != StatusOk)
                                {
                                    msg.Error = true;
                                    msg.Msg = "Bd w zamykaniu dokumentu (Zamykanie dokumentu)";
                                }
                            }
                        }

                        // Releases whichever request hRequest holds at this point: the failed
                        // payment or total request, or the close request.
                        ToolPosnet.POS_DestroyRequest(hRequest);
                    }
                    else
                    { msg.Error = true; }
                }
            }

            // Any error after the job was opened lands here. A CCRX_JOB request with no pushed
            // parameter is posted to cancel the receipt.
            if (msg.Error)
            {
                //Anulujemy paragon, jeli by rzuci bad w sprzeday
                hRequest = ToolPosnet.POS_CreateRequest(hDevice, ToolPosnet.POS_PARAM_CCRX_JOB);
                ToolPosnet.POS_PostRequest(hRequest, 0);
                ToolPosnet.POS_WaitForRequestCompleted(hRequest, 2000);
                // The cancel status is read and the request destroyed. msg keeps the error from
                // the step that failed, whatever the cancel result is.
                uint status = ToolPosnet.POS_GetRequestStatus(hRequest);
                ToolPosnet.POS_DestroyRequest(hRequest);
            }

            return msg;
        }

        /// <summary>
        /// Pobranie stawek VAT
        /// </summary>
        /// <param name="hDevice"></param>
        /// <returns></returns>
        private Message GetVatStavki(IntPtr hDevice)
        {
            Message msg = new Message() { Error = false, Msg = string.Empty };
            try
            {
                IntPtr hRequest = ToolPosnet.POS_CreateRequest(hDevice, ToolPosnet.POS_PARAM_RECEIPT_STATUS);
                ToolPosnet.POS_PostRequest(hRequest, 0);
                // POS_WaitForRequestCompleted returns its own status, and a non-zero value is
                // reported with its code and Polish text. The request status is checked separately
                // afterwards.
                uint status = ToolPosnet.POS_WaitForRequestCompleted(hRequest, 5000);
                if (status != StatusOk)
                {
                    msg.Error = true;
                    msg.Msg = "Nie udao si odczyta stawek VAT" + status.ToString() + " - bd: " + Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(status, "pl"));
                }
                else
                {
                    StringBuilder valueBuffer = new StringBuilder(250);
                    StringBuilder nameBuffer = new StringBuilder(16);
                    // Capacity 250 matches the length passed to POS_PopResponseValue for the
                    // value. The name buffer holds 16 characters.
                    status = ToolPosnet.POS_GetRequestStatus(hRequest);
                    if (status != StatusOk)
                    {
                        msg.Error = true;
                        msg.Msg = "Nie udao si odczyta stawek VAT" + status.ToString() + " - bd: " + Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(status, "pl"));
                    }
                    else
                    {
                        // Pops name/value pairs until the call returns non-zero. The order of
                        // reading becomes the rate number, starting at 0.
                        int i = 0;
                        //Pobieramy kolejne dane VAT-owe
                        while (ToolPosnet.POS_PopResponseValue(hRequest, nameBuffer, valueBuffer, 250) == StatusOk)
                        {
                            // Each rate is added with its trimmed name, trimmed value and read
                            // position. Entries are appended to the shared list, and nothing is
                            // removed here.
                            vatRates.Add(new VAT() { Name = nameBuffer.ToString().Trim(), Value = valueBuffer.ToString().Trim(), Order = i });/*Uzupeniamy stawki VAT dla kasy*/
                            i++;
                        }
                    }
                }

                ToolPosnet.POS_DestroyRequest(hRequest);
            }
            catch (Exception err)
            {
                // Unlike the other catch blocks, this one adds the stack trace to the message.
                msg = new Message()
                {
                    Error = true,
                    Msg = "Bd podczas pobierania stawek VAT: " + err.Message + Environment.NewLine + "Trace: " + Environment.NewLine + err.StackTrace
                };
            }
            return msg;
        }

        /// <summary>
        /// Sprawdzanie poczenia
        /// </summary>
        /// <param name="Kasa"></param>
        /// <returns></returns>
        public Message CheckConnection(Parametr Kasa)
        {
            Message msg = new Message() { Error = false, Msg = string.Empty };

            try
            {
                IntPtr hHandle = IntPtr.Zero;
                int type = 0; //Podstawienie 1, gdy nie ma typu poczenia

                switch (Kasa.TypeConnection)
                {
                    case Connection.RS232: type = DeviceTypeCom; break;
                    case Connection.USB: type = DeviceTypeUsb; break;
                    case Connection.NETWORK: type = DeviceTypeNet; break;
                    default: type = DeviceTypeCom; break;
                }

                // This serial-style string is built for every connection kind. It is applied only
                // to non-network devices, but it appears in the failure message in all cases.
                string nConfig = string.Format("port={0};baudrate={1};parity=0;stopbits=0;flowctrl=0;databits=3", Kasa.Name, Kasa.Speed);

                // uchwyt urzdzenia
                hHandle = ToolPosnet.POS_CreateDeviceHandle(type);
                ToolPosnet.POS_SetDebugLevel(hHandle, 0xFFFFFFFE);
                // A network name that does not split into exactly two parts sets no address. The
                // open is still attempted, whereas AddReceipt returns an error in that case.
                if (Kasa.TypeConnection == Connection.NETWORK)
                {
                    string[] split = Kasa.Name.Split(':');
                    if (split.Length == 2)
                    {
                        ToolPosnet.POS_SetDeviceParam(hHandle, ParamNetAddress, split[0].Trim());
                        ToolPosnet.POS_SetDeviceParam(hHandle, ParamNetPort, split[1].Trim());
                    }
                }
                else { ToolPosnet.POS_SetDeviceParam(hHandle, ParamConfigString, nConfig); }
                //Otwieramy port co kasy
                IntPtr hDevice = ToolPosnet.POS_OpenDevice(hHandle);
                // A successful open only replaces msg with a fresh success message. The device is
                // closed right after, so nothing stays connected between calls.
                if (hDevice == IntPtr.Zero)
                {
                    string error = Marshal.PtrToStringAnsi(ToolPosnet.POS_GetErrorString(ToolPosnet.POS_GetError(hHandle), "pl"));
                    msg.Error = true;
                    msg.Msg = string.Format("Nie udao si nawiza poczenia z kas fiskaln {0}\r\nBd: {1}", nConfig, error);
                }
                else { msg = new Message() { Error = false, Msg = string.Empty }; }

                // Closes the device and destroys the handle on both branches. Opening and closing
                // the device is the only test this method performs.
                ToolPosnet.POS_CloseDevice(hDevice); //Zamykamy port kasy fiskalnej
                ToolPosnet.POS_DestroyDeviceHandle(hHandle); //Czycimy uchwyt urzdzenia  
            }
            catch (Exception err)
            {
                msg = new Message() { Error = true, Msg = err.Message };
            }
            return msg;
        }

        /// <summary>
        /// The VAT list starts empty. Each instance gets its own list, which GetVatStavki fills.
        /// </summary>
        public PosnetFiscalPrinter()
        {
            vatRates = new List<VAT>();
        }
    }
}
