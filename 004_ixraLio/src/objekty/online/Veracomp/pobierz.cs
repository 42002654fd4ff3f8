/*
 * Downloads a price list from an address in stored settings and fetches product descriptions one
 * product at a time. GetFile appends fixed query options to the stored address and saves the text
 * in ISO-8859-2. GetCheck only confirms that the bare address returns non-empty text.
 * VeracompProdukty loads products from one of three stored procedures and gets each product's
 * description through GetOpis. Each description is saved as a parameter in its own committed
 * transaction, with progress reported to a BackgroundWorker. GetOpis and the loop share errMsg,
 * which the loop logs when a description is missing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace ixraLio.objekty.online.Veracomp;

public class pobierz
{
    /// <summary>
    /// Kept for VeracompProdukty, which opens its own SqlConnection with it.
    /// </summary>
    private readonly string ConnStr;

    public string ErrMsg { get { return errMsg; } }
    private string fplik = string.Empty;
    private string errMsg = string.Empty;
    /// <summary>
    /// Prefix of every progress message sent to the BackgroundWorker.
    /// </summary>
    private const string tekst = "Trwa pobieranie. Proszę czekać ...";

    public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
    {
        ConnStr = Conn;
        fplik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VeracompLink", true, Conn).Trim();
    }
    public bool GetFile(string _fileOut)
    {
        bool rt = true;
        string fileStr = string.Empty;
        try
        {
            // Compared after the constructor's Trim, so a setting made only of spaces is also
            // rejected here.
            if (fplik == string.Empty)
            {
                errMsg = "Ścieżka do pliku jest pusta.";
                rt = false;
            }
            else
            {
                // Fixed options are appended with &, so the stored address must already carry a
                // query string. For example, "...?x=1" is requested as
                // "...?x=1&delimiter=;&qm="&photos=1&amount=7".
                fileStr = new webserwis { Kodowanie = System.Text.Encoding.GetEncoding("ISO-8859-2"), TimeOut = 300000 }.GET(
                        fplik + "&delimiter=;&qm=\"&photos=1&amount=7");
                // Written in the same ISO-8859-2 encoding used to decode the response, so the
                // characters round-trip unchanged.
                System.IO.File.WriteAllText(_fileOut, fileStr, System.Text.Encoding.GetEncoding("ISO-8859-2"));
            }
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }
        finally
        {
            fileStr = string.Empty;
        }
        return rt;
    }
    public bool GetCheck()
    {
        bool rt = true;
        string fileStr = string.Empty;
        try
        {
            if (fplik == string.Empty)
            {
                errMsg = "Ścieżka do pliku jest pusta.";
                rt = false;
            }
            else
            {
                // Requests the bare address without the extra options. Apart from an exception,
                // only an empty response counts as failure.
                fileStr = new webserwis { Kodowanie = System.Text.Encoding.GetEncoding("ISO-8859-2"), TimeOut = 300000 }.GET(fplik);
                if (fileStr == string.Empty)
                {
                    errMsg = "Plik cennika o podanym adresie nie istnieje.";
                    rt = false;
                }
                else
                {
                    errMsg = string.Empty;
                    rt = true;
                }
            }
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = false;
        }
        finally
        {
            fileStr = string.Empty;
        }
        return rt;
    }

    /// <summary>
    /// Returns the description for one product symbol, or an empty string on any failure, with the
    /// reason left in errMsg for the caller to log. Two empty-result cases are told apart: no
    /// response at all, and a response equal to "empty" in any letter case.
    /// </summary>
    private string GetOpis(string _indeks)
    {
        string rt = string.Empty;
        string fileStr = string.Empty;
        try
        {
            if (_indeks == string.Empty)
            {
                errMsg = "Indeks nie może być wartością pustą.";
                rt = string.Empty;
            }
            else
            {
                webserwis wbs = new webserwis();
                wbs.Kodowanie = System.Text.Encoding.GetEncoding("ISO-8859-2");
                // The symbol is inserted into the query exactly as given.
                string url = string.Format("https://vzam.veracomp.pl/product_description.php?prod_id={0}", _indeks);
                fileStr = wbs.GET(url);

                if (fileStr == string.Empty)
                {
                    errMsg = "Opis o podanym adresie nie istnieje.";
                    rt = string.Empty;
                }
                else if (fileStr.ToLower() == "empty")
                {
                    errMsg = "Opis nie istnieje w bazie danych dystrybutora.";
                    rt = string.Empty;
                }
                else
                {
                    errMsg = string.Empty;
                    // Removes an attribution phrase: the literal text, then any run of non-digits,
                    // then the first four digits. For example, "X Opis produktu pobrany ze strony
                    // dystrybutora abc 1234 Y" becomes "X  Y".
                    System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("(Opis produktu pobrany ze strony dystrybutora([^0-9]+\\d{4}))");
                    rt = rgx.Replace(fileStr, string.Empty);
                }
            }
        }
        catch (Exception ex)
        {
            errMsg = ex.Message;
            rt = string.Empty;
        }
        finally
        {
            fileStr = string.Empty;
        }
        return rt;
    }

    /// <summary>
    /// The three public wrappers differ only in the flags passed, which pick the stored procedure.
    /// This one uses the default procedure for all products.
    /// </summary>
    public bool GetOpisAll(BackgroundWorker _bw, int sklep)
    {
        return VeracompProdukty(_bw, sklep,false,false);
    }
    public bool GetOpisPuste(BackgroundWorker _bw, int sklep)
    {
        return VeracompProdukty(_bw, sklep,true,false );
    }
    public bool GetOpisEksport(BackgroundWorker _bw, int sklep)
    {
        return VeracompProdukty(_bw, sklep, false, true);
    }

    /// <summary>
    /// When choosing the procedure, tylkoPuste is checked before tylkoEksport, so passing both as
    /// true uses proc_PobierzDystrybutora2.
    /// </summary>
    public bool VeracompProdukty(BackgroundWorker _bw, int sklep, bool tylkoPuste,bool tylkoEksport)
    {
        // first marks the start time. sec is the elapsed time shown in progress messages, and it
        // is refreshed only after a row is saved.
        DateTime first = DateTime.Now;
        TimeSpan sec = DateTime.Now - first;
        SqlTransaction transaction = null;
        DataSet ds;
        try
        {
            using (SqlConnection conn = new SqlConnection(ConnStr))
            {
                conn.Open();

                ds = new DataSet();
                // The product list is read inside this first transaction. The loop later commits
                // it and opens a new one after each saved row.
                transaction = conn.BeginTransaction();
                string query = string.Empty;
                if (tylkoPuste)
                    query = "proc_PobierzDystrybutora2";
                else if (tylkoEksport)
                    query = "proc_PobierzDystrybutoraExport";
                else
                    query = "proc_PobierzDystrybutora";
                SqlCommand cmdProd = new SqlCommand(query, conn)
                {
                    Transaction = transaction,
                    CommandType = CommandType.StoredProcedure
                };
                cmdProd.Parameters.Add("@sklep", SqlDbType.Int).Value = sklep;
                // Rows are filtered by the shop and by the distributor enum value.
                cmdProd.Parameters.Add("@dystrybutor", SqlDbType.Int).Value = (int)dystrybutorzy.Veracomp;
                SqlDataAdapter adapterProd = new SqlDataAdapter(cmdProd);
                adapterProd.Fill(ds, "produkty");

                int i = 0;
                // iMax is the total row count, shown as the denominator of the progress step.
                int iMax = ds.Tables["produkty"].Rows.Count;


                // One produkt and one param object are reused for every row. produkt is Reset
                // between rows, and its Transaction is reassigned whenever a new transaction
                // starts.
                ixraLio.objekty.baza.action.produkty produkt = new objekty.baza.action.produkty();
                produkt.Conn = conn;
                produkt.Transaction = transaction;
                objekty.baza.action.parametry param = new objekty.baza.action.parametry();

                produkt.Reset();
                errMsg = string.Empty;
                foreach (DataRow row in ds.Tables["produkty"].Rows)
                {
                    // Cancellation is checked only before each row, so a row already started
                    // always finishes, and the method still returns true.
                    if (_bw.CancellationPending)
                        break;

                    // GetOpis makes one HTTP request per row, so the loop's duration grows with
                    // the row count.
                    string opis = GetOpis(row["Symbol"].ToString());
                    if (opis != string.Empty)
                    {
                        try
                        {
                            produkt.p_Sklep = sklep;
                            produkt.P_pn = row["Indeks"].ToString();
                            produkt.Dystrybutor = (int)dystrybutorzy.Veracomp;
                            produkt.MakePN();

                            param.Parw_dystrybutor = (int)dystrybutorzy.Veracomp;
                            param.Par_sklep = sklep;
                            param.Par_nazwa = "Opis";
                            // Par_SK hashes the parameter name, and Parw_sk hashes the value
                            // together with that key. The same description under the same name
                            // therefore always yields the same key.
                            param.Par_SK = objekty.AB.plik.HashString(param.Par_nazwa);
                            param.Par_sklep = sklep;
                            param.Par_Widok = true;
                            // Removes this exact footer markup when present; any variation in the
                            // text leaves it in place.
                            param.Parw_wartosc = opis
                                .Replace("<span style='font-size: 10px; text-style: italic;'>Opis produktu pobrany ze strony dystrybutora <a href='http://www.veracomp.pl' target='_blank'>www.veracomp.pl</a>. &copy; Veracomp S.A. 2012</span>",
                                string.Empty);
                            param.Parw_typ = string.Empty;
                            param.Parw_jm = string.Empty;
                            param.Parw_sk = objekty.AB.plik.HashString(param.Parw_wartosc + param.Par_SK);

                            param.Make2();

                            // param.Queries is appended to produkt.Queries, so the parameter and
                            // the product are both handed to Wykonaj in one call.
                            produkt.Queries += param.Queries;
                            produkt.Wykonaj();
                            produkt.Reset();

                            // Each row is committed on its own, so a later failure never undoes
                            // rows already saved. A new transaction is opened at once and given to
                            // produkt.
                            transaction.Commit();

                            transaction = conn.BeginTransaction();
                            produkt.Transaction = transaction;

                            sec = DateTime.Now - first;
                        }
                        catch (Exception _ex)
                        {
                            produkt.Reset();
                            // Rollback runs only while the transaction still has a connection.
                            // SqlTransaction.Connection becomes null after a commit or rollback. A
                            // fresh transaction is opened either way so the next row can proceed.
                            if (transaction.Connection != null)
                                transaction.Rollback();
                            transaction = conn.BeginTransaction();
                            produkt.Transaction = transaction;
                            // A failed row is logged and skipped, and the loop carries on with the
                            // next row.
                            EventLog log = new EventLog(ConnStr) { Source = "Action2osCommerce" };
                            log.WriteEntry(string.Format("Błąd podczas zapisywania parametrów Veracomp. Dotyczy kodu: {0}. Błąd: {1}",
                                row["Indeks"].ToString(), _ex.Message), EventLogEntryType.Error);
                        }
                    }
                    else
                    {
                        EventLog log = new EventLog(ConnStr) { Source = "Action2osCommerce" };
                        // errMsg still holds the reason GetOpis set for this row.
                        log.WriteEntry(string.Format("Błąd podczas wczytywania opisu Veracomp. Dotyczy kodu: {0}. Błąd: {1}", row["Indeks"].ToString(), errMsg), EventLogEntryType.Error);
                    }

                    // i counts every processed row, saved or not, so the third of 40 rows shows
                    // step 3/40. The progress percent is the constant 3. TimeSpan.Minutes is only
                    // the minutes part, so 75 seconds shows as 1 min 15 sek.
                    i++;
                    _bw.ReportProgress(3, string.Format("{0} Czas: {3} min {4} sek. Parametr krok {1}/{2}", tekst, i, iMax, sec.Minutes,sec.Seconds));
                }

                conn.Close();
            }
        }
        catch (Exception ex)
        {
            // Any error outside the per-row handler, such as opening the connection or filling the
            // DataSet, ends the method with false. Rows already committed stay saved.
            errMsg = ex.Message;
            return false;
        }
        finally
        {
            transaction = null; ds = null;
        }

        // Reaching this point clears errMsg, so per-row failures of a finished run are recorded
        // only in the event log.
        errMsg = string.Empty;
        return true;
    }
}
