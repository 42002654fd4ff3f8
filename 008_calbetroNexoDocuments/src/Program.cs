/*
 * Command-line tool that reads a JSON list of invoices from a folder under the common application
 * data directory, saves each in InsERT nexo as an invoice, a receipt or both, prints it, and
 * writes per-document results back as JSON. Main parses key=value arguments into a Connection and
 * a pair of file names, fills connection defaults in preview mode, and opens the connection. It
 * then branches on the print mode: TAK creates invoices, adding a linked receipt for retail
 * customers without a tax ID, and any other value creates and prints receipts only. Failures
 * outside per-document handling go into one summary Message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using lormeVan.Set;
using lormeVan.Set.Faktury;
using InsERT;
using Newtonsoft.Json;

namespace calbetro.Nexo.Documents
{
    internal class Program
    {
        static void Main(string[] args)
        {
            // Holds one Message per processed document and becomes the output file's content
            // whenever it is non-empty.
            List<Message> result = new List<Message>();

            // Summary message for failures before or outside per-document processing; it is
            // written only if result ends up empty.
            Message message = new Message();
            string fileName = string.Empty;
            string fileNameResult = string.Empty;
            // Print mode: only the exact value TAK selects the invoice branch, so the default NIE
            // and any other value lead to receipt-only processing.
            string rodzajDruku = "NIE";

            System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
            message.Version = version.ToString();

            try
            {
                Connection cn = new Connection();

                cn.IsWindowsAuthentication = false;

                string path = String.Empty;

                // Builds the nested folder one level at a time and creates each missing level; the
                // input and output files both live in the innermost folder.
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"lormeVan");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                path = Path.Combine(path, @"LormeVan");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                path = Path.Combine(path, @"OfflineDocument");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }


                bool isPrintPreview = false;
                // Each argument is matched by substring and split on '='. An argument without '='
                // makes s[1] throw, and the outer catch turns that into the summary error.
                foreach(string arg in args)
                {
                    if (arg.Contains("--user"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        cn.UserName = s[1];
                    }
                    else if (arg.Contains("--password"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        cn.Password = s[1];
                    }
                    else if (arg.Contains("--dbname"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        cn.DatabaseName = s[1];
                    }
                    else if (arg.Contains("--server"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        cn.Server = s[1];
                    }
                    else if (arg.Contains("--appuser"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        cn.AppUserName = s[1];
                    }
                    else if (arg.Contains("--apppassword"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        cn.AppPassword = s[1];
                    }
                    else if (arg.Contains("--useWinAuth"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        // Convert.ToBoolean accepts only true or false, ignoring case; any other
                        // text throws and ends in the outer catch.
                        cn.IsWindowsAuthentication = Convert.ToBoolean(s[1]);
                    }
                    else if (arg.Contains("--mode"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        _ = s[1];
                    }
                    else if (arg.Contains("--filename"))
                    {
                        var s = arg.Split(new char[] { '=' });

                        // Example: --filename=ABC reads ABC.json from the folder and writes
                        // results to ABC_in.json, so fileNameResult is the input and fileName is
                        // the output.
                        fileName = string.Format(@"{0}\{1}_in.json", path, s[1]);
                        fileNameResult = string.Format(@"{0}\{1}.json", path, s[1]);
                    }
                    else if (arg.Contains("--drukuj"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        rodzajDruku = s[1];
                    }
                    else if (arg.Contains("--previewPrint"))
                    {
                        var s = arg.Split(new char[] { '=' });
                        // Only a true value enables preview mode; it pauses for one second here
                        // and for thirty seconds after the loop.
                        isPrintPreview = Convert.ToBoolean(s[1]);
                        if (isPrintPreview)
                        {
                            Console.WriteLine("Zawieszenie");
                            Thread.Sleep(1000);
                        }
                    }

                }

                // Preview mode fills every connection setting left empty with a built-in default.
                // It then switches to Windows authentication regardless of the arguments, so the
                // SQL user name and password are not used to connect.
                if (isPrintPreview)
                {
                    Console.WriteLine("Zawieszenie");
                    Thread.Sleep(30*1000);

                    if (string.IsNullOrEmpty(cn.UserName))
                        cn.UserName = "sa";

                    if(string.IsNullOrEmpty(cn.Password))
                        cn.Password = "<PASSWORD>";

                    if(string.IsNullOrEmpty(cn.DatabaseName))
                        cn.DatabaseName = "IUsrOfflineDB";

                    if (string.IsNullOrEmpty(cn.Server))
                        cn.Server = "203.0.113.10";

                    if(string.IsNullOrEmpty(cn.AppUserName))
                        cn.AppUserName = "Admin";

                    if(string.IsNullOrEmpty(cn.AppPassword))
                        cn.AppPassword = "";

                    if (cn.IsWindowsAuthentication == false)
                        cn.IsWindowsAuthentication = true;

                    // Without --filename, preview mode uses the OFFLINE pair of files so results
                    // are still written.
                    if (string.IsNullOrEmpty(fileNameResult))
                    {
                        fileName = string.Format(@"{0}\{1}_in.json", path, "OFFLINE");
                        fileNameResult = string.Format(@"{0}\{1}.json", path, "OFFLINE");
                    }

                    // Only an explicit empty --drukuj= value reaches this point empty; it is reset
                    // to NIE.
                    if (string.IsNullOrEmpty(rodzajDruku))
                        rodzajDruku = "NIE";
                }

                if (cn.Open())
                {
                    if (isPrintPreview)
                    {
                        Console.WriteLine("Zawieszenie");
                        Thread.Sleep(1000);
                    }

                    // A missing input file is reported in the summary message rather than by an
                    // exception.
                    if (File.Exists(fileNameResult))
                    {
                        // A file holding JSON null yields null and goes to the else branch below;
                        // malformed JSON throws and reaches the outer catch.
                        List<Invoice> inv = JsonConvert.DeserializeObject<List<Invoice>>(File.ReadAllText(fileNameResult));

                        if (inv != null)
                        {
                            if (rodzajDruku == "TAK")
                            {
                                foreach(Invoice i in inv)
                                {
                                    IFaktura faktura = Fabryka.GetInvoice(2);

                                    // Each invoice gets its own IFaktura from the factory, bound
                                    // to the opened connection.
                                    faktura.Conn = cn.Conn;
                                    faktura.Trans = null;

                                    Message msgDoc = new Message();

                                    // Retail documents without a tax ID get a receipt first. The
                                    // invoice is created only if that receipt succeeded; otherwise
                                    // the receipt's failure message is reported for this document.
                                    if (i.IsDetal && string.IsNullOrEmpty(i.TAXID) )
                                    {
                                        //paragon
                                        Message msgReceipt = faktura.AddReceipt(i);

                                        if (msgReceipt.Result)
                                        {
                                            i.IsRetailInvoice = true;
                                            // The incoming ErpId moves to OrderID and is replaced
                                            // by the new receipt's id before AddInvoice. If ErpId
                                            // was A and the receipt id is B, the invoice is
                                            // created with OrderID A and ErpId B.
                                            i.OrderID = i.ErpId;
                                            i.ErpId =  msgReceipt.Id; //Powinno zawierac id paragonu z insERt nexo PRO
                                            // Fiscal printing happens only for a positive device
                                            // number, and the receipt type is fixed at 1 in this
                                            // branch.
                                            if (i.FiscalDevice > 0)
                                            {
                                                faktura.PrintReceipt(new ReceiptPrintInput() { DokId = msgReceipt.Id, Printer = i.FiscalDevice, Time = i.TimeReceipt, PrintName = i.ReceiptPrinter, ReceiptType = 1, WybranyWzorzec = i.WzorceReceipt });
                                            }

                                            msgDoc = faktura.AddInvoice(i);

                                        }
                                        else
                                            msgDoc = msgReceipt;
                                    }
                                    else
                                        msgDoc = faktura.AddInvoice(i);


                                    // Printing is tried only for a saved document; a failed print
                                    // leaves the save result in msgDoc unchanged and only omits
                                    // ContentFile.
                                    if (msgDoc.Result)
                                    {
                                        Message msgPrint = faktura.PrintInvoice(new IvoicePrintInput()
                                        {
                                            IdDokumentu = msgDoc.Id,
                                            PrintName = i.PrinterName,
                                            WybranyWzorzec = i.Wzorce,
                                            IsDetal = (i.IsDetal == true) ? 1 : 0
                                        });

                                        if (msgPrint.Result)
                                        {
                                            msgDoc.ContentFile = msgPrint.ContentFile;
                                        }
                                    }

                                    // Each invoice adds exactly one message, whether it succeeded
                                    // or failed.
                                    result.Add(msgDoc);
                                }
                            }
                            else
                            {
                                // Receipt-only mode turns every invoice into a receipt and prints
                                // it on success, using the receipt type from the input rather than
                                // a fixed value.
                                foreach (Invoice i in inv)
                                {
                                    Message msgReceipt = new Message();

                                    IFaktura receipt = Fabryka.GetInvoice(2);

                                    receipt.Conn = cn.Conn;
                                    receipt.Trans = null;

                                    msgReceipt = receipt.AddReceipt(i);
                                    if (msgReceipt.Result)
                                    {
                                        Message printedReceipt = receipt.PrintReceipt(new ReceiptPrintInput() { DokId = msgReceipt.Id, Printer = i.FiscalDevice, Time = i.TimeReceipt, PrintName = i.ReceiptPrinter, ReceiptType = i.ReceiptType, WybranyWzorzec = i.WzorceReceipt });

                                        // ResultPrinter holds the result of printing the receipt.
                                        msgReceipt.ResultPrinter = printedReceipt.Result;
                                        // ContentFile is copied only when printing succeeded and
                                        // produced content.
                                        if (printedReceipt.Result && printedReceipt.ContentFile != null)
                                            msgReceipt.ContentFile = printedReceipt.ContentFile;
                                    }
                                    result.Add(msgReceipt);
                                }
                            }
                        }
                        else
                        {
                            message.Msg = "Błąd desrializacji dokumentów ze stringa";
                            message.Result = false;
                        }
                    }
                    else
                    {
                        message.Msg = string.Format("Błąd pliku {0}", fileNameResult);
                        message.Result = false;
                    }
                }
                else
                {
                    message.Msg = cn.ErrMsg;
                    message.Result = false;
                }


                message.Version = version.ToString();
                message.Application = "BCK.1";


                // Releases the nexo handle opened by cn.Open once all documents have been handled.
                if (cn.Conn != null)
                {
                    cn.Conn.Dispose();
                    cn.Conn = null;
                }


                cn = null;

            }
            catch (Exception ex)
            {
                // The exception message and stack trace go into the summary; it is written only if
                // a file name was parsed before the failure and no per-document message was
                // collected.
                message.Version = version.ToString();
                message.Application = "BCK.1";
                message.Result = false;
                message.Msg = "Błąd programu nexo-Desktop: " + ex.Message;
                message.StackTrace = ex.StackTrace;
            }

            // Nothing is written without a file name, which happens when --filename is absent
            // outside preview mode. An empty result is replaced by the summary message, so the
            // written array always has at least one element.
            if (!string.IsNullOrEmpty(fileName))
            {
                if (result.Count == 0)
                    result.Add(message);

                string toJson = JsonConvert.SerializeObject(result);
                File.WriteAllText(fileName, toJson);
            }
        }
    }
}
