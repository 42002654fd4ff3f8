/*
 * Talks to a receipt printer through the pointer-taking calls in Tools.Elzab and reports each
 * outcome as a Message. Both public methods turn param.Name into either a host and port or a COM
 * port number, open communication, and turn any non-zero return code into the printer's own text
 * with pErrMessage. AddReceipt reads the printer's VAT table, where rates are stored ×100, then
 * uses getVAT to map each line's VAT text to a 1-based slot. It then sends the payment, the
 * optional number line, the items and the closing steps as one chain. CheckConnection only opens
 * and ends communication, optionally listing the VAT table as text. No state is kept between
 * calls, and each call opens its own session.
 */
using System;
using System.Collections.Generic;

namespace lormeVan.Fiscalization.Interface
{
    internal class Elzab : IKasa
    {
        /// <summary>
        /// Replaces characters one for one, each Replace working on the result of the previous one.
        /// No replacement yields a character that a later call replaces, so the order of the calls
        /// does not change the result.
        /// </summary>
        private string PolskieZnaki(string wejscie)
        {
            return wejscie.Replace(((char)243).ToString(), ((char)162).ToString())
                          .Replace(((char)211).ToString(), ((char)163).ToString())
                          .Replace(((char)241).ToString(), ((char)164).ToString())
                          .Replace(((char)209).ToString(), ((char)165).ToString())
                          .Replace(((char)347).ToString(), ((char)140).ToString())
                          .Replace(((char)261).ToString(), "a")
                          .Replace(((char)346).ToString(), ((char)141).ToString())
                          .Replace(((char)260).ToString(), ((char)143).ToString())
                          .Replace(((char)322).ToString(), ((char)136).ToString())
                          .Replace(((char)321).ToString(), ((char)157).ToString())
                          .Replace(((char)380).ToString(), ((char)175).ToString())
                          .Replace(((char)378).ToString(), ((char)171).ToString())
                          .Replace(((char)379).ToString(), ((char)174).ToString())
                          .Replace(((char)377).ToString(), ((char)172).ToString())
                          .Replace(((char)281).ToString(), ((char)169).ToString())
                          .Replace(((char)280).ToString(), ((char)168).ToString())
                          .Replace(((char)263).ToString(), ((char)134).ToString())
                          .Replace(((char)262).ToString(), ((char)142).ToString())
                          .Replace(((char)324).ToString(), ((char)228).ToString())
                          .Replace(((char)230).ToString(), ((char)145).ToString())
                          .Replace(((char)318).ToString(), ((char)227).ToString())
                          .Replace(((char)170).ToString(), ((char)166).ToString())
                          .Replace(((char)186).ToString(), ((char)167).ToString())
                          .Replace(((char)231).ToString(), ((char)128).ToString());
        }

        /// <summary>
        /// Prints one sales receipt in a fixed order: connect, read the VAT table, register the
        /// payment, open the receipt, optionally print the number line, add the items, then open
        /// the drawer, close the receipt and end communication. The first non-zero return code
        /// stops the chain and is turned into the printer's error text; after a failure or an
        /// exception the communication is ended.
        /// </summary>
        public unsafe Message AddReceipt(Parametr param, List<Line> lines)
        {
            int retValue;
            // Buffer of capacity 255 that pErrMessage fills with the printer's text for a return
            // code; it is read back with ToString.
            System.Text.StringBuilder strError = new System.Text.StringBuilder(255);
            int elzabPort = 0;
            string ipAddres = string.Empty;
            int port = 0;

            // A network name must split into exactly two parts, "host:port". A missing port or an
            // extra colon leaves ipAddres empty, and a port that does not parse leaves port at 0.
            if (param.TypeConnection == Connection.NETWORK)
            {
                string[] arr = param.Name.Split(':');
                if (arr.Length == 2)
                {
                    ipAddres = arr[0].Trim();
                    int.TryParse(arr[1].Trim(), out port);
                }
            }
            else
            {
                // Every "COM" is removed and the rest is parsed, so "COM3" gives 3. A name without
                // "COM", or with a non-numeric remainder, leaves elzabPort at 0.
                if(param.Name.Contains("COM"))
                    int.TryParse(param.Name.Replace("COM", string.Empty), out elzabPort);
            }
            // Fixed baud rate and retry count for the serial init; the network init takes only the
            // retry count.
            int speed = 9600;
            int attempts = 5;

            Message result = new Message() { Error = false, Msg = "Nie znaleziono drukarki" };
            // Seven VAT slots as the printer reports them. Slots beyond the reported count keep
            // the array default of 0, and getVAT can match that 0.
            int[] dtablicaStanowVAT = new int[7];
            // Set once the printer answers; the finally block uses it to free the port for the next receipt.
            bool connected = false;

            try
            {
                // A non-empty host selects the network init. Otherwise the serial init is used,
                // even for a NETWORK connection whose name did not parse.
                if (!string.IsNullOrEmpty(ipAddres))
                    retValue = Tools.Elzab.CommunicationInit2(ipAddres, port, attempts);
                else
                    retValue = Tools.Elzab.CommunicationInit(elzabPort, speed, attempts);
                if (retValue == 0)
                {
                    connected = true;
                    int iloscStawekVAT;
                    int stawka1, stawka2, stawka3, stawka4, stawka5, stawka6, stawka7;

                    // The method is unsafe because ReadVAT writes the count and up to seven rates
                    // through pointers to these locals.
                    retValue = Tools.Elzab.ReadVAT(&iloscStawekVAT, &stawka1, &stawka2,
                                                &stawka3, &stawka4, &stawka5, &stawka6, &stawka7);

                    // The table is filled before retValue is checked. Each case copies only the
                    // first count rates, and a count outside 3–7 leaves every slot 0. For example,
                    // a count of 4 with 2300, 800, 500, 0 gives {2300, 800, 500, 0, 0, 0, 0}.
                    switch (iloscStawekVAT)
                    {
                        case (7):
                            {
                                dtablicaStanowVAT[0] = stawka1;
                                dtablicaStanowVAT[1] = stawka2;
                                dtablicaStanowVAT[2] = stawka3;
                                dtablicaStanowVAT[3] = stawka4;
                                dtablicaStanowVAT[4] = stawka5;
                                dtablicaStanowVAT[5] = stawka6;
                                dtablicaStanowVAT[6] = stawka7;
                            }
                            break;
                        case (6):
                            {
                                dtablicaStanowVAT[0] = stawka1;
                                dtablicaStanowVAT[1] = stawka2;
                                dtablicaStanowVAT[2] = stawka3;
                                dtablicaStanowVAT[3] = stawka4;
                                dtablicaStanowVAT[4] = stawka5;
                                dtablicaStanowVAT[5] = stawka6;
                            }
                            break;
                        case (5):
                            {
                                dtablicaStanowVAT[0] = stawka1;
                                dtablicaStanowVAT[1] = stawka2;
                                dtablicaStanowVAT[2] = stawka3;
                                dtablicaStanowVAT[3] = stawka4;
                                dtablicaStanowVAT[4] = stawka5;
                            }
                            break;
                        case (4):
                            {
                                dtablicaStanowVAT[0] = stawka1;
                                dtablicaStanowVAT[1] = stawka2;
                                dtablicaStanowVAT[2] = stawka3;
                                dtablicaStanowVAT[3] = stawka4;
                            }
                            break;
                        case (3):
                            {
                                dtablicaStanowVAT[0] = stawka1;
                                dtablicaStanowVAT[1] = stawka2;
                                dtablicaStanowVAT[2] = stawka3;
                            }
                            break;
                        default:
                            {
                                dtablicaStanowVAT[0] = 0;
                                dtablicaStanowVAT[1] = 0;
                                dtablicaStanowVAT[2] = 0;
                                dtablicaStanowVAT[3] = 0;
                                dtablicaStanowVAT[4] = 0;
                                dtablicaStanowVAT[5] = 0;
                                dtablicaStanowVAT[6] = 0;
                            }
                            break;
                    }
                    // A failed ReadVAT skips the whole receipt and drops to the error-text step
                    // below, which still uses its code.
                    if (retValue == 0)
                    {
                        // An empty lines list gives a total of 0, and the chain then prints a
                        // receipt with no items.
                        decimal sum = 0;
                        foreach (var item in lines)
                        {
                            // The payment total uses the same two-decimal quantity that is sent
                            // per item, so the two sums agree. For example, price 2.50 and qty
                            // 1.234 give 2.50 × 1.23 = 3.075, rounded to 3.08.
                            sum += Math.Round(item.Price * Math.Round(item.Qty, 2), 2, MidpointRounding.AwayFromZero);
                        }

                        // The total is sent in grosze: 3.08 × 100 = 308.
                        if ((retValue = Tools.Elzab.pFillPayment(1, param.PaymentName, (int)(sum * 100), 0)) == 0)
                        {
                            // Each step runs only when the previous one returned 0. A non-zero
                            // code falls out of the nesting with retValue still holding it, and
                            // pErrMessage below turns it into text.
                            if ((retValue = Tools.Elzab.ReceiptBegin()) == 0)
                            {
                                // The number line is sent only when param.Number is non-empty.
                                // Otherwise retValue is still 0 from ReceiptBegin and the items
                                // follow directly.
                                if (!string.IsNullOrEmpty(param.Number))
                                {
                                    int printed;
                                    retValue = Tools.Elzab.pFillLines(12, param.Number, &printed);
                                }
                                // If the number line fails, a fixed message is returned instead of
                                // the printer's text. connected is still true, so the finally
                                // block ends the session.
                                if (retValue == 0)
                                {
                                    // error stays true while every item is accepted. It turns
                                    // false on the first rejected item, which stops the loop, so
                                    // later items are not sent and the drawer and closing steps
                                    // are skipped.
                                    bool error = true;
                                    foreach (var item in lines)
                                    {
                                        int vatRate = 0;
                                        // VAT text that is not an integer, such as "ZW", parses to
                                        // 0. The rate is scaled ×100 to match the table, so "8"
                                        // becomes 800.
                                        int.TryParse(item.VAT, out vatRate);
                                        int vatCode = this.getVAT(vatRate * 100, item.VAT, dtablicaStanowVAT);
                                        // Quantity and price are sent as integers ×100, and the
                                        // cast truncates. Qty 1.234 rounds to 1.23 and is sent as
                                        // 123, while price 2.555 gives 255.5, which is cut to 255.
                                        if ((retValue = Tools.Elzab.pReceiptItemEx(1, item.Name, vatCode, 0,
                                               (int)(Math.Round(item.Qty, 2) * 100), 2, item.JM, (int)(item.Price * 100))) != 0)
                                        {
                                            error = false;
                                            break;
                                        }
                                    }
                                    if (error)
                                    {
                                        // && evaluates left to right, so the drawer opens before
                                        // the receipt is closed, and communication ends only after
                                        // both succeed. The first failure leaves its code in
                                        // retValue.
                                        if ((retValue = Tools.Elzab.OpenDrawer(1)) == 0 && (retValue = Tools.Elzab.ReceiptEnd(0)) == 0
                                            && (retValue = Tools.Elzab.CommunicationEnd()) == 0)
                                        {
                                            // Cleared so that the finally block does not end
                                            // communication a second time after the
                                            // CommunicationEnd that just succeeded.
                                            connected = false;
                                            return new Message() { Error = false, Msg = "Paragon został wydrukowany" };
                                        }
                                    }
                                }
                                else
                                    return new Message() { Error = true, Msg = "Błąd podczas wypełniania blado" };
                            }
                        }
                    }
                    // Reached after any failed step past connecting, including a failed
                    // CommunicationEnd. connected is still true here, so the finally block calls
                    // CommunicationEnd after the message is built.
                    Tools.Elzab.pErrMessage(retValue, strError);
                    result = new Message() { Error = true, Msg = strError.ToString() };
                }
                else
                {
                    // The init itself failed, so connected is false and the finally block ends
                    // nothing.
                    Tools.Elzab.pErrMessage(retValue, strError);
                    result = new Message() { Error = true, Msg = strError.ToString() };
                }

            }
            catch (Exception ex)
            {
                // An exception inside the try, such as from a null lines list, becomes the
                // message. The finally block still ends the session if it was open.
                result = new Message() { Error = true, Msg = ex.Message };
            }
            finally
            {
                // Any way out after connecting but a printed receipt ends the communication,
                // so the next receipt finds the port free.
                if (connected)
                    Tools.Elzab.CommunicationEnd();
            }

            return result;
        }

        /// <summary>
        /// Returns the 1-based position of the first table entry that matches, which AddReceipt
        /// passes to pReceiptItemEx as the VAT code. With no match it returns the table length plus
        /// one, which is 8 here. For example, {2300, 800, 500, 0, 0, 0, 0} with rate 800 gives 2,
        /// and rate 0 stops at the first zero slot and gives 4.
        /// </summary>
        private int getVAT(int vatRate, string vatName, int[] stawkaVat)
        {
            int retValue = 1;

            foreach (var item in stawkaVat)
            {
                int stawka = 0;
                int.TryParse(item.ToString(), out stawka);
                if ((stawka == 0 && item == 10000 && vatName == "ZW") || (stawka == vatRate))
                    break;
                // One step per entry passed over, starting from 1, so the result is a position
                // rather than an index.
                retValue++;
            }

            return retValue;
        }

        /// <summary>
        /// Opens communication with the same name parsing as AddReceipt and reports success in the
        /// message. When param.TestVAT is set, one line per VAT slot replaces that message.
        /// Communication is ended only when the init returned 0.
        /// </summary>
        public unsafe Message CheckConnection(Parametr param)
        {
            int retValue;
            System.Text.StringBuilder strError = new System.Text.StringBuilder(255);
            int elzabPort = 0;
            string ipAddres = string.Empty;
            int port = 0;

            if (param.TypeConnection == Connection.NETWORK)
            {
                string[] arr = param.Name.Split(':');
                if (arr.Length == 2)
                {
                    ipAddres = arr[0].Trim();
                    int.TryParse(arr[1].Trim(), out port);
                }
            }
            else
            {
                if (param.Name.Contains("COM"))
                    int.TryParse(param.Name.Replace("COM", string.Empty), out elzabPort);
            }
            int speed = 9600;
            int attempts = 5;

            if (!string.IsNullOrEmpty(ipAddres))
                retValue = Tools.Elzab.CommunicationInit2(ipAddres, port, attempts);
            else
                retValue = Tools.Elzab.CommunicationInit(elzabPort, speed, attempts);
            // This default text is what comes back when the init succeeds and TestVAT is off.
            Message result = new Message() { Error = false, Msg = "Połączono z drukarką" };
            if (retValue == 0)
            {
                if (param.TestVAT)
                {
                    // Cleared so the case blocks can append. Case 7 assigns its first line and the
                    // other cases use +=, which gives the same text on an empty string.
                    result.Msg = string.Empty;
                    int iloscStawekVAT = 3;
                    // Set to known values so that slots printed raw past the reported count show 0
                    // unless ReadVAT wrote them.
                    int stawka1 = 0;
                    int stawka2 = 0;
                    int stawka3 = 0;
                    int stawka4 = 0;
                    int stawka5 = 0;
                    int stawka6 = 0;
                    int stawka7 = 0;

                    retValue = Tools.Elzab.ReadVAT(
                               &iloscStawekVAT, &stawka1, &stawka2,
                               &stawka3, &stawka4, &stawka5, &stawka6, &stawka7);

                    // Slots up to the reported count go through a label rule: 25500 and 10000 map
                    // to fixed labels, and any other value is the rate ÷100 in integer division,
                    // mostly as two digits. So 800 gives "08", 2300 gives "23" and 850 gives "08".
                    // Slots past the count are printed as raw numbers, and a count outside 3–7
                    // gives a single notice instead.
                    switch (iloscStawekVAT)
                    {
                        case (7):
                            {
                                result.Msg = string.Format("VAT1 - {0}{1}", stawka1 == 25500 ? "23" : stawka1 == 10000 ? "ZW" : (stawka1 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT2 - {0}{1}", stawka2 == 25500 ? "23" : stawka2 == 10000 ? "ZW" : (stawka2 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT3 - {0}{1}", stawka3 == 25500 ? "23" : stawka3 == 10000 ? "ZW" : (stawka3 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT4 - {0}{1}", stawka4 == 25500 ? "23" : stawka4 == 10000 ? "ZW" : (stawka4 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT5 - {0}{1}", stawka5 == 25500 ? "23" : stawka5 == 10000 ? "ZW" : (stawka5 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT6 - {0}{1}", stawka6 == 25500 ? "23" : stawka6 == 10000 ? "ZW" : (stawka6 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT7 - {0}{1}", stawka7 == 25500 ? "23" : stawka7 == 10000 ? "ZW" : (stawka7 / 100).ToString(), Environment.NewLine);
                            }
                            break;
                        case (6):
                            {
                                result.Msg += string.Format("VAT1 - {0}{1}", stawka1 == 25500 ? "22" : stawka1 == 10000 ? "ZW" : (stawka1 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT2 - {0}{1}", stawka2 == 25500 ? "8" : stawka2 == 10000 ? "ZW" : (stawka2 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT3 - {0}{1}", stawka3 == 25500 ? "5" : stawka3 == 10000 ? "ZW" : (stawka3 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT4 - {0}{1}", stawka4 == 25500 ? "0" : stawka4 == 10000 ? "ZW" : (stawka4 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT5 - {0}{1}", stawka5 == 25500 ? "4" : stawka5 == 10000 ? "ZW" : (stawka5 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT6 - {0}{1}", stawka6 == 25500 ? "1" : stawka6 == 10000 ? "ZW" : (stawka6 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT7 - {0}{1}", stawka7, Environment.NewLine);
                            }
                            break;
                        case (5):
                            {
                                result.Msg += string.Format("VAT1 - {0}{1}", stawka1 == 25500 ? "23" : stawka1 == 10000 ? "ZW" : (stawka1 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT2 - {0}{1}", stawka2 == 25500 ? "8" : stawka2 == 10000 ? "ZW" : (stawka2 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT3 - {0}{1}", stawka3 == 25500 ? "5" : stawka3 == 10000 ? "ZW" : (stawka3 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT4 - {0}{1}", stawka4 == 25500 ? "0" : stawka4 == 10000 ? "ZW" : (stawka4 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT5 - {0}{1}", stawka5 == 25500 ? "4" : stawka5 == 10000 ? "ZW" : (stawka5 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT6 - {0}{1}", stawka6, Environment.NewLine);
                                result.Msg += string.Format("VAT7 - {0}{1}", stawka7, Environment.NewLine);
                            }
                            break;
                        case (4):
                            {
                                result.Msg += string.Format("VAT1 - {0}{1}", stawka1 == 25500 ? "23" : stawka1 == 10000 ? "ZW" : (stawka1 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT2 - {0}{1}", stawka2 == 25500 ? "8" : stawka2 == 10000 ? "ZW" : (stawka2 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT3 - {0}{1}", stawka3 == 25500 ? "5" : stawka3 == 10000 ? "ZW" : (stawka3 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT4 - {0}{1}", stawka4 == 25500 ? "0" : stawka4 == 10000 ? "ZW" : (stawka4 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT5 - {0}{1}", stawka5, Environment.NewLine);
                                result.Msg += string.Format("VAT6 - {0}{1}", stawka6, Environment.NewLine);
                                result.Msg += string.Format("VAT7 - {0}{1}", stawka7, Environment.NewLine);
                            }
                            break;
                        case (3):
                            {
                                result.Msg += string.Format("VAT1 - {0}{1}", stawka1 == 25500 ? "23" : stawka1 == 10000 ? "ZW" : (stawka1 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT2 - {0}{1}", stawka2 == 25500 ? "8" : stawka2 == 10000 ? "ZW" : (stawka2 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT3 - {0}{1}", stawka3 == 25500 ? "5" : stawka3 == 10000 ? "ZW" : (stawka3 / 100).ToString("00"), Environment.NewLine);
                                result.Msg += string.Format("VAT4 - {0}{1}", stawka4, Environment.NewLine);
                                result.Msg += string.Format("VAT5 - {0}{1}", stawka5, Environment.NewLine);
                                result.Msg += string.Format("VAT6 - {0}{1}", stawka6, Environment.NewLine);
                                result.Msg += string.Format("VAT7 - {0}{1}", stawka7, Environment.NewLine);
                            }
                            break;
                        default:
                            result.Msg += "Drukarka nie zwróciła wartości dla informacji o stawkach vat";
                            break;
                    }
                }
                // Ends the session opened above, whether or not the VAT listing ran.
                Tools.Elzab.CommunicationEnd();
            }
            else
            {
                // The init failed: the printer's error text replaces the success message, and no
                // CommunicationEnd is sent.
                Tools.Elzab.pErrMessage(retValue, strError);
                result = new Message() { Error = true, Msg = strError.ToString() };
            }
            return result;
        }
    }
}
