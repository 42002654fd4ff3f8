/*
 * Talks to the ABC Data price-list and resource web services using a login and password from the
 * registry store. It saves replies as XML files and, for descriptions, EAN codes and pictures,
 * writes the results into the shop database. The simple Get methods each build a PriceList client
 * with no timeout, call one operation, reparse the returned node through XDocument and save it to
 * the caller's path. ABCDataOpisy, ABCDataEAN and ABCDataZdjecia read a product list from a stored
 * procedure and fetch per-product XML into temp files through the private helpers. They commit
 * after each product that produced data and report progress through a BackgroundWorker. All
 * methods share errMsg.
 */
using ixraLio.objekty.AB;
using ixraLio.objekty.baza.action;
using ixraLio.pl.abcdata.gateway;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using System.Xml;
using System.Xml.Linq;
using Telerik.WinControls.UI;

namespace ixraLio.objekty.online.ABCData
{
    /// <summary>
    /// Komunikacja z webserwisem ABC DATA S.A.
    /// </summary>
    public class online
    {
        /// <summary>
        /// Used by the three database loops for the transaction, the product query and the produkty
        /// and produkty_Zdjecia helpers. BeginTransaction is called on it directly, which needs an
        /// open connection.
        /// </summary>
        SqlConnection Conn = null;

        /// <summary>
        /// The connection string from the constructor; the per-product error handlers pass it to
        /// the EventLog constructor.
        /// </summary>
        String ConnStr;
        private string errMsg;
        /// <summary>
        /// Leading text of every progress message that the loops send through ReportProgress.
        /// </summary>
        const String tekst = "Trwa pobieranie. Proszę czekać ...";

        /// <inheritdoc/>
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }
        /// <summary>
        /// login and pwd go into a NetworkCredential on every PriceList and Resources client this
        /// class creates.
        /// </summary>
        String login = string.Empty;
        String pwd = string.Empty;
        /// <summary>
        /// Chooses which hierarchy GetKategorieXML downloads.
        /// </summary>
        Boolean katWedlugProd = true;
        /// <inheritdoc/>
        public online(String _registry_Logowanie, String app, String Conn, string idUstawienia)
        {
            this.ConnStr = Conn;
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABCDataLogin",true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABCDataPwd",true, Conn);
            // Only the exact string "True" turns the flag off; any other value, such as "true" or
            // "1", leaves it on.
            katWedlugProd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABCDataWylKatProducenci",true, Conn) != "True" ? true : false;
        }


        /// <summary>
        /// Sprawdzanie
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            bool _GetCheck = true;
            string _file = Path.GetTempFileName();
            errMsg = String.Empty;
            try
            {
                
                PriceList serwis = new PriceList();
                NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                serwis.Credentials = wiadomosc;
                // With -1 the SOAP call waits without a time limit; every PriceList client in this
                // class is set the same way.
                serwis.Timeout = -1;

                using (PriceList webserwis = serwis)
                {
                    // The returned node's OuterXml is reparsed into an XDocument so that it can be
                    // saved as a standalone file.
                    XDocument wys = XDocument.Parse(webserwis.GetPriceListHierarchy().OuterXml);
                    wys.Save(_file);
                }
                File.Delete(_file);

            }
            catch (Exception ex)
            {
                _GetCheck = false;
                errMsg = ex.Message;
            }
            return _GetCheck;
        }


        /// <summary>
        /// Saves the category tree to _fileOut. It uses the plain hierarchy when katWedlugProd is
        /// true and the attribute-based hierarchy otherwise. Returns false with ErrMsg set if the
        /// call or the save throws.
        /// </summary>
        public bool GetKategorieXML(string _fileOut)
        {
            bool _GetProduktyXML = true;

            errMsg = String.Empty;
            try
            {

                if (katWedlugProd)
                {
                    PriceList serwis = new PriceList();
                    NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                    serwis.Credentials = wiadomosc;
                    serwis.Timeout = -1;

                    using (PriceList webserwis = serwis)
                    {
                        XDocument wys = XDocument.Parse(webserwis.GetPriceListHierarchy().OuterXml);
                        wys.Save(_fileOut);
                    }

                }
                else
                {
                    PriceList serwis = new PriceList();
                    NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                    serwis.Credentials = wiadomosc;
                    serwis.Timeout = -1;

                    using (PriceList webserwis = serwis)
                    {
                        XDocument wys = XDocument.Parse(webserwis.GetPriceListHierarchyByAttribs().OuterXml);
                        wys.Save(_fileOut);
                    }

                }


            }
            catch (Exception ex)
            {
                _GetProduktyXML = false;
                errMsg = ex.Message;
            }
            return _GetProduktyXML;
        }
        /// <summary>
        /// Pobranie produktu z dystrybutora.
        /// </summary>
        /// <param name="_fileOut">Ścieżka do pliku.</param>
        /// <returns>Zwrócenie czy poprawnie pobiło produkt.</returns>
        public bool GetProduktyXML(string _fileOut)
        {
            bool _GetProduktyXML = true;
            string fileOut = string.Empty;
            errMsg = String.Empty;
            try
            {

                fileOut = Path.GetTempFileName();

                PriceList serwis = new PriceList();
                NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                serwis.Credentials = wiadomosc;
                serwis.Timeout = -1;

                using (PriceList webserwis = serwis)
                {
                    // The complete product list from GetProducts is written to the caller's path
                    // as one document.
                    XDocument wys = XDocument.Parse(webserwis.GetProducts().OuterXml);
                    wys.Save(_fileOut);
                }
            }
            catch (Exception ex)
            {
                _GetProduktyXML = false;
                errMsg = ex.Message;
            }
            return _GetProduktyXML;
        }

        /// <summary>
        /// Pobieranie producenta z dystrybutora.
        /// </summary>
        /// <param name="_fileOut">Ścieżka do pliku.</param>
        /// <returns>Zwrócenie czy poprawnie pobiło produkt.</returns>
        public bool GetProducenciXML(string _fileOut)
        {

            bool _GetProduktyXML = true;

            errMsg = String.Empty;
            try
            {

                PriceList serwis = new PriceList();
                NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                serwis.Credentials = wiadomosc;
                serwis.Timeout = -1;

                using (PriceList webserwis = serwis)
                {
                    // The GetPriceListDictionaries reply is saved as the producers file.
                    XDocument wys = XDocument.Parse(webserwis.GetPriceListDictionaries().OuterXml);
                    wys.Save(_fileOut);
                }


            }
            catch (Exception ex)
            {
                _GetProduktyXML = false;
                errMsg = ex.Message;
            }
            return _GetProduktyXML;
        }
        /// <summary>
        /// Pobieranie opisu produktu z dystrybutora.
        /// </summary>
        /// <param name="_fileOut">Ścieżka do pliku.</param>
        /// <param name="_productId">Id pobieranego produktu</param>
        /// <returns>Zwrócenie czy poprawnie pobiło produkt.</returns>
        private bool OpisyXML(string _fileOut, string _productId)
        {
            bool _GetProduktyXML = true;

            errMsg = String.Empty;
            try
            {

                PriceList serwis = new PriceList();
                NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                serwis.Credentials = wiadomosc;
                serwis.Timeout = -1;
                using (PriceList webserwis = serwis)
                {
                    // Asks for the description in HTML format; ABCDataOpisy later stores only
                    // Description rows whose Type is HTML.
                    XDocument wys = XDocument.Parse(webserwis.GetProductDescription(_productId, "HTML").OuterXml);
                    wys.Save(_fileOut);
                }
            }
            catch (Exception ex)
            {
                _GetProduktyXML = false;
                errMsg = ex.Message;
            }
            return _GetProduktyXML;
        }

        /// <summary>
        /// Pobieranie produktu z dystrybutora.
        /// </summary>
        /// <param name="_fileOut">Ścieżka do pliku.</param>
        /// <param name="_productId">Id pobieranego produktu</param>
        /// <returns>Zwrócenie czy poprawnie pobiło produkt.</returns>
        private bool ProduktXML(string _fileOut, string _productId)
        {
            bool _GetProduktyXML = true;

            errMsg = String.Empty;
            try
            {

                PriceList serwis = new PriceList();
                NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                serwis.Credentials = wiadomosc;
                serwis.Timeout = -1;
                using (PriceList webserwis = serwis)
                {
                    // Fetches the full product record; ABCDataEAN reads its BarCodeInfo table.
                    XDocument wys = XDocument.Parse(webserwis.GetProduct(_productId).OuterXml);
                    wys.Save(_fileOut);
                }
            }
            catch (Exception ex)
            {
                _GetProduktyXML = false;
                errMsg = ex.Message;
            }
            return _GetProduktyXML;
        }
        /// <summary>
        /// Pobieranie zdjęć produktu z dystrybutora.
        /// </summary>
        /// <param name="_fileOut">Ścieżka do pliku.</param>
        /// <param name="_productId">Id pobieranego produktu</param>
        /// <returns>Zwrócenie czy poprawnie pobiło produkt.</returns>
        private bool ZdjeciaXML(string _fileOut, string _productId)
        {
            // Requests up to ten main images for one product and merges every reply into one
            // DataSet, which is written to _fileOut.
            bool _GetProduktyZdjecia = true;
            errMsg = String.Empty;
            ixraLio.pl.abcdata.resource.Resources serwis;
            XmlDocument document;
            DataSet ds = new DataSet();
            string temp = null;
            try
            {

                document = new XmlDocument();
                temp = Path.GetTempFileName();
                serwis = new ixraLio.pl.abcdata.resource.Resources();
                NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                serwis.Credentials = wiadomosc;
                // For product 123 the requested names are 123.jpg, then 123_1.jpg through
                // 123_9.jpg.
                for (int n = 0; n < 10; n++)
                {
                    XmlNode wys;
                    if (n == 0)
                    {
                        wys = serwis.GetResource("PRODUCT", _productId, "IMG", "MAIN", _productId + ".jpg");
                    }
                    else
                    {
                        wys = serwis.GetResource("PRODUCT", _productId, "IMG", "MAIN", String.Format("{0}_{1}.jpg", _productId, (n)));
                    }
                    // document and the temp file are overwritten on each pass, but ds.ReadXml adds
                    // rows, so the tables grow with every image reply.
                    document.LoadXml(wys.OuterXml);
                    document.Save(temp);
                    ds.ReadXml(temp);
                }


            }
            catch (Exception ex)
            {
                _GetProduktyZdjecia = false;
                errMsg = ex.Message;
            }
            finally
            {
                if (temp != null && File.Exists(temp))
                    File.Delete(temp);
                // WriteXml runs in finally. If the fourth request throws, the three earlier
                // replies are still written to _fileOut while the method returns false. If nothing
                // was read, an empty DataSet is written.
                ds.WriteXml(_fileOut);
                serwis = null;
                document = null;
                
            }
            return _GetProduktyZdjecia;
        }


        /// <summary>
        /// Pobiera wszystkie opisy
        /// </summary>
        /// <param name="_bw"></param>
        /// <returns></returns>
        public bool GetOpisyAll(BackgroundWorker _bw, int sklep)
        {
            // tylkoPuste false makes the loop read products from proc_PobierzDystrybutora.
            return ABCDataOpisy(_bw, false, sklep);
        }
        /// <summary>
        /// Same as GetOpisyAll except that tylkoPuste is true, which switches the product query to
        /// proc_PobierzDystrybutora2.
        /// </summary>
        public bool GetOpisyPuste(BackgroundWorker _bw, int sklep)
        {
            return ABCDataOpisy(_bw, true, sklep);
        }
        /// <summary>
        /// Pobiera opisy z ABC - metoda pobiera puste lub wszystkie
        /// </summary>
        /// <param name="_bw"></param>
        /// <param name="tylkoPuste"></param>
        /// <param name="sklep"></param>
        /// <returns></returns>
        private bool ABCDataOpisy(BackgroundWorker _bw, Boolean tylkoPuste, int sklep)
        {
            // czas is the elapsed time shown in progress text. It is refreshed only after a
            // product commits, so a failed product repeats the previous figure.
            DateTime start = DateTime.Now;
            TimeSpan czas = DateTime.Now - start;
            SqlTransaction Transakcja = null;
            try
            {
                // Begun before the product query, so the query and the first product's writes
                // share this transaction.
                Transakcja = Conn.BeginTransaction();
                String query = String.Empty;
                if (tylkoPuste)
                    query = "proc_PobierzDystrybutora2";
                else
                    query = "proc_PobierzDystrybutora";

                using (SqlCommand cmdOpis = new SqlCommand(query, Conn))
                {
                    cmdOpis.Transaction = Transakcja;
                    cmdOpis.CommandType = CommandType.StoredProcedure;
                    cmdOpis.Parameters.Add("@sklep", SqlDbType.Int).Value = sklep;
                    // The literal 128 is passed as the distributor here and again to pro, par and
                    // zdj in all three loops; changing it in one place only would leave the
                    // records inconsistent.
                    cmdOpis.Parameters.Add("@dystrybutor", SqlDbType.Int).Value = 128;

                    using (SqlDataAdapter da = new SqlDataAdapter(cmdOpis))
                    {
                        using (DataTable dt = new DataTable())
                        {
                            da.Fill(dt);

                            int n = 0;
                            int max = dt.Rows.Count;
                            // One produkty and one parametry instance are reused for all rows.
                            // pro.Reset clears the state queued for the previous product.
                            produkty pro = new produkty();
                            pro.Conn = Conn;
                            pro.Transaction = Transakcja;
                            baza.action.parametry par = new baza.action.parametry();

                            pro.Reset();
                            errMsg = String.Empty;

                            foreach (DataRow row in dt.Rows)
                            {
                                // Cancellation stops before the next product. Products already
                                // processed stay committed, and the final Commit below still runs.
                                if (_bw.CancellationPending)
                                    break;

                                // One temp file per product, deleted at the end of the iteration
                                // whether or not the download and parse worked.
                                String file = Path.GetTempFileName();
                                // A product whose description download fails is skipped without
                                // advancing n, so the final step count can stay below max.
                                if (OpisyXML(file, row["Symbol"].ToString()))
                                {
                                    try
                                    {
                                        using (DataSet dsABC = new DataSet())
                                        {
                                            dsABC.ReadXml(file);
                                            
                                            pro.p_Sklep = sklep;
                                            
                                            pro.P_pn = row["Indeks"].ToString();
                                           
                                            pro.Dystrybutor = 128;
                                            
                                            pro.MakePN();
                                            
                                            int pozycja = 0;
                                            // If the reply has no Description table, the indexer
                                            // returns null and the loop throws. The product is
                                            // then handled by the catch below.
                                            foreach (DataRow rowOpis in dsABC.Tables["Description"].Rows)
                                            {
                                                String typ = rowOpis["Type"].ToString().Trim();
                                                par.Parw_dystrybutor = 128;
                                                // Only HTML rows become an "Opis" parameter;
                                                // par.Queries is appended to pro again for each HTML
                                                // row.
                                                if (typ == "HTML")
                                                {
                                                    par.Par_sklep = sklep;
                                                    par.Par_nazwa = "Opis";
                                                    par.Par_SK = plik.HashString(par.Par_nazwa);
                                                    par.Par_sklep = sklep;
                                                    par.Par_Widok = true;
                                                    par.Parw_wartosc = rowOpis["Data"].ToString().Trim();
                                                    par.Parw_typ = string.Empty;
                                                    par.Parw_jm = string.Empty;
                                                    // Parw_sk hashes the value joined with the name hash
                                                    // Par_SK, so the value key depends on both the text
                                                    // and the parameter name.
                                                    par.Parw_sk = plik.HashString(par.Parw_wartosc + par.Par_SK);
                                                    par.Make2();
                                                    pro.Queries += par.Queries;
                                                }
                                                pozycja++;
                                            }
                                            // Runs the queued statements, commits this product,
                                            // then starts a fresh transaction and gives it to pro.
                                            // A later failure therefore cannot undo this product.
                                            pro.Wykonaj();
                                            pro.Reset();
                                            Transakcja.Commit();
                                            Transakcja = Conn.BeginTransaction();
                                            pro.Transaction = Transakcja;
                                            czas = DateTime.Now - start;
                                        }

                                        errMsg = String.Empty;
                                    }
                                    catch (Exception ex)
                                    {
                                      // A failure for one product is logged and the loop goes on.
                                      // Any statements queued in pro before the failure are
                                      // dropped, and the open transaction
                                      // carries on.
                                      pro.Reset();
                                      // The entry names the product by its Indeks column, not by
                                      // the Symbol used for the download.
                                      new EventLog(ConnStr) { Source = "Action2osCommerce" }.WriteEntry(
                                     String.Format("Błąd podczas zapisywania opisów ABC Data. Dotyczy kodu: {0}. Błąd: {1}", row["Indeks"].ToString(), ex.Message), EventLogEntryType.Error);
                                    }
                                    finally
                                    {

                                    }
                                    // n counts every product whose download worked, including
                                    // those that failed to save. With n 5, max 200 and 90 s
                                    // elapsed, the text ends in "Czas: 1 min 30 sek. Parametr krok
                                    // 5/200".
                                    n++;
                                    _bw.ReportProgress(3, String.Format("{0} Czas: {3} min {4} sek. Parametr krok {1}/{2}", tekst, n, max, czas.Minutes, czas.Seconds));

                                }

                                if (File.Exists(file))
                                    File.Delete(file);

                            }
                        }
                    }
                }
                // Final commit of the transaction started after the last committed product; this
                // also runs after a cancellation.
                Transakcja.Commit();
                errMsg = String.Empty;
            }
            catch (Exception ex)
            {
                // An exception outside the per-product handler, such as one from the product query
                // or a commit, ends the run. The transaction is then disposed uncommitted, so its
                // open work is rolled back.
                errMsg = ex.Message;
            }
            finally
            {
                if (Transakcja != null)
                    Transakcja.Dispose();
            }

            // Success depends on errMsg alone. Per-product failures that were only written to the
            // event log still return true.
            if (errMsg == String.Empty)
                return true;
            return false;
        }

        /// <summary>
        /// Stores EAN13 codes for the products listed by proc_PobierzProduktyBezEan, reading each
        /// product's full record from ProduktXML. It uses the same commit-per-product pattern as
        /// ABCDataOpisy.
        /// </summary>
        public bool ABCDataEAN(BackgroundWorker _bw, int sklep)
        {

            DateTime start = DateTime.Now;
            TimeSpan czas = DateTime.Now - start;
            SqlTransaction Transakcja = null;
            DataSet ds, dsABC;

            try
            {
                ds = new DataSet();

                Transakcja = Conn.BeginTransaction();


                SqlCommand cmdEan = new SqlCommand("proc_PobierzProduktyBezEan", Conn);
                cmdEan.Transaction = Transakcja;
                cmdEan.CommandType = CommandType.StoredProcedure;
                cmdEan.Parameters.Add("@sklep", SqlDbType.Int).Value = sklep;
                cmdEan.Parameters.Add("@dystrybutor", SqlDbType.Int).Value = 128;

                SqlDataAdapter daEan = new SqlDataAdapter(cmdEan);

                daEan.Fill(ds, "produkty");


                int n = 0;
                int max = ds.Tables["produkty"].Rows.Count;
                produkty pro = new produkty();
                pro.Conn = Conn;
                pro.Transaction = Transakcja;


                baza.action.parametry par = new baza.action.parametry();

                pro.Reset();
                errMsg = String.Empty;

                foreach (DataRow row in ds.Tables["produkty"].Rows)
                {
                    if (_bw.CancellationPending)
                        break;

                    String file = Path.GetTempFileName();
                    if (ProduktXML(file, row["Symbol"].ToString()))
                    {
                        try
                        {
                            dsABC = new DataSet();
                            dsABC.ReadXml(file);
                            // A product whose reply has no BarCodeInfo table is still counted and
                            // reported, but nothing is written or committed for it.
                            if (dsABC.Tables.Contains("BarCodeInfo"))
                            {

                                pro.p_Sklep = sklep;
                                pro.P_pn = row["Indeks"].ToString();
                                pro.Dystrybutor = 128;
                                pro.MakePN();

                                foreach (DataRow rowOpis in dsABC.Tables["BarCodeInfo"].Rows)
                                {
                                    String typ = rowOpis["BarCodeType"].ToString().Trim();
                                    par.Parw_dystrybutor = 128;

                                    // Only EAN13 codes are stored. Each one becomes an "EAN"
                                    // parameter, so a product with two EAN13 codes appends
                                    // par.Queries twice.
                                    if (typ == "EAN13")
                                    {
                                        par.Par_sklep = sklep;
                                        par.Par_nazwa = "EAN";
                                        par.Par_SK = plik.HashString(par.Par_nazwa);
                                        par.Par_sklep = sklep;
                                        par.Par_Widok = true;
                                        par.Parw_wartosc = rowOpis["BarCode"].ToString().Trim();
                                        par.Parw_typ = string.Empty;
                                        par.Parw_jm = string.Empty;
                                        par.Parw_sk = plik.HashString(par.Parw_wartosc + par.Par_SK);


                                        par.Make2();
                                        pro.Queries += par.Queries;
                                    }

                                }

                                pro.Wykonaj();
                                pro.Reset();

                                // Commits this product and starts a fresh transaction for the next
                                // one, as in the description loop.
                                Transakcja.Commit();
                                Transakcja = Conn.BeginTransaction();
                                pro.Transaction = Transakcja;
                            }

                            // Unlike the description loop, the elapsed time is refreshed even when
                            // the product had no barcodes.
                            czas = DateTime.Now - start;
                            errMsg = String.Empty;
                        }
                        catch (Exception ex)
                        {
                            pro.Reset();
                            new EventLog(ConnStr) { Source = "Action2osCommerce" }.WriteEntry(
                                     String.Format("Błąd podczas zapisywania opisów ABC Data. Dotyczy kodu: {0}. Błąd: {1}", row["Indeks"].ToString(), ex.Message), EventLogEntryType.Error);
                        }
                        finally
                        {

                        }
                        n++;
                        // The progress text has the same format as the description loop, with the
                        // step label EAN.
                        _bw.ReportProgress(3, String.Format("{0} Czas: {3} min {4} sek. EAN krok {1}/{2}", tekst, n, max, czas.Minutes, czas.Seconds));
                    }

                    if (File.Exists(file))
                        File.Delete(file);

                }
                Transakcja.Commit();
                errMsg = String.Empty;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            finally
            {
                if (Transakcja != null)
                    Transakcja.Dispose();
                Transakcja = null;
                ds = null;
                dsABC = null;
            }

            // As in ABCDataOpisy, only an exception outside the per-product handler makes the
            // result false.
            if (errMsg == String.Empty)
                return true;
            return false;

        }


        /// <summary>
        /// Downloads images for products from proc_PobierzDystrybutoraExport and registers each
        /// non-empty image through produkty_Zdjecia. It writes the decoded bytes as a .jpg file
        /// under pathApp\zdjecia\&lt;sklep&gt;, in nested directories built from the digits of the
        /// new image id.
        /// </summary>
        public bool ABCDataZdjecia(BackgroundWorker _bw, int sklep, string pathApp)
        {
            DateTime start = DateTime.Now;
            TimeSpan czas = DateTime.Now - start;
            SqlTransaction Transakcja = null;
           
            try
            {

                Transakcja = Conn.BeginTransaction();

                String query = String.Empty;

                using (SqlCommand cmd = new SqlCommand("proc_PobierzDystrybutoraExport", Conn))
                {
                    cmd.Transaction = Transakcja;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@sklep", SqlDbType.Int).Value = sklep;
                    cmd.Parameters.Add("@dystrybutor", SqlDbType.Int).Value = 128;

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        using (DataTable dt = new DataTable())
                        {
                            da.Fill(dt);

                            int n = 0;
                            int max = dt.Rows.Count;
                            errMsg = String.Empty;
                            produkty_Zdjecia zdj = new produkty_Zdjecia();
                            zdj.Conn = Conn;
                            zdj.Transaction = Transakcja;
                            // Prepare is called here and again whenever a new transaction is
                            // assigned after a commit.
                            zdj.Prepare();

                            foreach (DataRow row in dt.Rows)
                            {
                                if (_bw.CancellationPending)
                                    break;

                                String file = Path.GetTempFileName();
                                String file2 = Path.GetTempFileName();
                                // The return value is ignored. ZdjeciaXML writes whatever it
                                // gathered to file even on failure, and the table check below
                                // handles an empty result.
                                ZdjeciaXML(file, row["Symbol"].ToString());

                                try
                                {

                                    using (DataSet dsABC = new DataSet())
                                    {
                                        dsABC.ReadXml(file);



                                        // The first non-empty image of a product is flagged as the
                                        // default; the images after it are not.
                                        Boolean domyslne = true;

                                        // No tables means no image reply was read. Such a product
                                        // is counted and reported, but nothing is committed for
                                        // it.
                                        if (dsABC.Tables.Count > 0)
                                        {
                                            foreach (DataRow rowZdjecia in dsABC.Tables["Resource"].Rows)
                                            {
                                                // Blank Body rows are skipped before anything is
                                                // stored, so they neither take the default flag nor
                                                // create a record.
                                                if (String.IsNullOrWhiteSpace(rowZdjecia["Body"].ToString()))
                                                    continue;

                                                // A non-numeric Id makes Convert.ToInt64 throw, and
                                                // the product is then logged by the catch below.
                                                zdj.Pz_produkt = Convert.ToInt64(row["Id"].ToString());
                                                zdj.Pz_sk = plik.HashString(rowZdjecia["Body"].ToString());
                                                zdj.Pz_data = DateTime.Now;
                                                zdj.Pz_domyslne = domyslne;
                                                zdj.Pz_dystrybutor = 128;
                                                zdj.Dodaj2();

                                                domyslne = false;

                                                // The path is built from zdj.Pz_id as it stands
                                                // after Dodaj2. With pathApp C:\app, sklep 2 and
                                                // Pz_id 153, the loop creates the directories
                                                // ...\2\1, ...\2\1\5 and ...\2\1\5\3. The trailing
                                                // separator is then removed, so the file is
                                                // C:\app\zdjecia\2\1\5\3.jpg.
                                                string filename = String.Format("{0}\\zdjecia\\{1}\\", pathApp, sklep);
                                                for (int x = 0; x < zdj.Pz_id.ToString().Length; x++)
                                                {
                                                    filename += String.Format("{0}", zdj.Pz_id.ToString().Substring(x, 1));
                                                    if (!Directory.Exists(filename))
                                                        Directory.CreateDirectory(filename);
                                                    filename += "\\";
                                                }

                                                filename = String.Format("{0}.jpg",
                                                                         filename.Substring(0, filename.Length-1));

                                                // An existing file at that path is removed before
                                                // the new bytes are written.
                                                if (File.Exists(filename))
                                                    File.Delete(filename);
                                                FileStream stream = new FileStream(filename, FileMode.Create,FileAccess.ReadWrite);
                                                BinaryWriter writer = new BinaryWriter(stream);
                                                writer.Write(base64.Base64Decode(rowZdjecia["Body"].ToString()));
                                                writer.Close();
                                                stream.Close();
                                            }


                                            // One commit per product that has images, made after
                                            // all of its files are written. Conn and Transaction
                                            // are then reassigned, and Prepare is run again, so
                                            // zdj works against the new transaction.
                                            Transakcja.Commit();
                                            Transakcja = Conn.BeginTransaction();
                                            zdj.Conn = Conn;
                                            zdj.Transaction = Transakcja;
                                            zdj.Prepare();

                                            czas = DateTime.Now - start;


                                        }

                                     
                                    }
                                }
                                catch (Exception ex)
                                {

                                    // Unlike the other two loops, no helper state is reset here;
                                    // the error is only written to the event log.
                                    new EventLog(ConnStr) { Source = "Action2osCommerce" }.WriteEntry(
                                         String.Format("Błąd podczas zapisywania zdjęć ABC Data. Dotyczy kodu: {0}. Błąd: {1}", row["Indeks"].ToString(), ex.Message), EventLogEntryType.Error);
                                    
                                }
                                finally
                                {

                                }
                                n++;

                                // Every product is counted here, including those with no images or
                                // with errors.
                                _bw.ReportProgress(3, String.Format("{0} Czas: {3} min {4} sek. Zdjęcie krok {1}/{2}", tekst, n, max, czas.Minutes, czas.Seconds));

                                if (File.Exists(file))
                                    File.Delete(file);

                                if (File.Exists(file2))
                                    File.Delete(file2);

                            }

                        }//dt
                    }
                }

                Transakcja.Commit();
                errMsg = String.Empty;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            finally
            {
                if (Transakcja != null)
                    Transakcja.Dispose();
            }
            if (errMsg == String.Empty)
                return true;
            return false;
        }



        /// <inheritdoc/>
        public bool GetStany(string fileOut)
        {
            // Saves stock data by region. An XmlException, raised when a reply cannot be parsed,
            // gets a prefix saying the server's answer is not in XML format; other exceptions
            // store only their message.
            bool _GetStany = true;

            try
            {
                PriceList serwis = new PriceList();
                NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                serwis.Credentials = wiadomosc;
                serwis.Timeout = -1;

                using (PriceList webserwis = serwis)
                {
                    XDocument wys = XDocument.Parse(webserwis.GetStockDataByRegion().OuterXml);
                    wys.Save(fileOut);
                }
            }
            catch (XmlException ex)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegoły: " + ex.Message;
                _GetStany = false;
            }
            catch (Exception ex)
            {
                _GetStany = false;
                errMsg = ex.Message;
            }

            return _GetStany;
        }

        /// <summary>
        /// Loads the product code list when it is built: the constructor downloads GetProductsCodes
        /// to a temp file and, if that works, deserialises it into EanCodes.
        /// </summary>
        internal class NecessaryComponentsToBuildProduct
        {
            public List<EANCodes.PriceListProductsCodesProduct> EanCodes { get; set; }

            String login = string.Empty;
            String pwd = string.Empty;
            public NecessaryComponentsToBuildProduct(String login, String pwd)
            {
                this.login = login;
                this.pwd = pwd;

                string ean = string.Empty;
                string ean2 = Path.GetTempFileName();
                if (GetEanCodes(ean2))
                {
                    try
                    {
                        // If deserialising throws, EanCodes keeps the empty list assigned here. If
                        // the download failed, EanCodes stays null. The constructor throws in
                        // neither case.
                        this.EanCodes = new List<EANCodes.PriceListProductsCodesProduct>();
                        this.EanCodes = this.XmlEanToObjectABCData(ean2);
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.Message;
                    }
                }
            }
            private bool GetEanCodes(String _fileOut)
            {
                bool _GetEanOut = true;
                string fileOut = string.Empty;

                try
                {
                    PriceList serwis = new PriceList();
                    NetworkCredential wiadomosc = new NetworkCredential(login, pwd);
                    serwis.Credentials = wiadomosc;
                    serwis.Timeout = -1;
                    using (PriceList webserwis = serwis)
                    {

                        // Any exception in the call or the save makes GetEanCodes return false,
                        // and its message is not passed to the caller.
                        XDocument wys = XDocument.Parse(webserwis.GetProductsCodes().OuterXml);
                        wys.Save(_fileOut);
                    }

                }
                catch (Exception ex)
                {
                    _GetEanOut = false;
                    string s1 = ex.Message;
                }
                return _GetEanOut;
            }
            private List<EANCodes.PriceListProductsCodesProduct> XmlEanToObjectABCData(String _fileOut)
            {
                try
                {
                    // Reads the file as PriceListProductsCodes and returns its ProductsCodes as a
                    // list. Any failure is rethrown as a new exception that keeps the original as
                    // its inner exception.
                    System.Xml.Serialization.XmlSerializer serializator = new System.Xml.Serialization.XmlSerializer(typeof(EANCodes.PriceListProductsCodes));

                    using (TextReader textReader = new StreamReader(_fileOut))
                    {
                        return ((EANCodes.PriceListProductsCodes)serializator.Deserialize(textReader)).ProductsCodes.ToList();
                    }
                }

                catch (Exception exception)
                {
                    throw new Exception("Downloading category for products has failed", exception);
                }
            }
        }
    }
}
