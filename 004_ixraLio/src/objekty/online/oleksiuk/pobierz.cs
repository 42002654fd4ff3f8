/*
 * Pulls a supplier catalogue over FTP with a login, password, host and passive-mode flag taken
 * from the settings store, and turns semicolon-separated files into tables of a DataSet saved as
 * XML. GetFile downloads eight files, each into its own temporary file, parses each into a named
 * table through DTfile and writes the DataSet named oferta to the caller's path; GetDostepnosc
 * does the same for a single availability file. GetCheck only tests the FTP connection, and the
 * static GetImg downloads one image, with a fallback path. The instance methods report failure as
 * false with the reason in ErrMsg.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Data;

namespace ixraLio.objekty.online.oleksiuk
{
    public class pobierz
    {
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string host = "ftp.hama.de";
        private bool tryb;
        private string id = string.Empty;
        private string errMsg = string.Empty;
        private readonly string ConnStrEmo;

        public string ErrMsg
        {
            get { return errMsg; }
        } 

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Kept for DTfile, which passes it to the EventLog constructor, where it is taken as
            // the log name.
            this.ConnStrEmo = Conn;

            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LOleksiuk", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "POleksiuk", true, Conn);
            // Replaces the field's initial host with the stored setting.
            host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HOleksiuk", true, Conn);
            // Passive mode is on only when the stored text is exactly True; any other value,
            // including an empty one or lower-case true, selects active mode.
            tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybOleksiuk", true, Conn) == "True" ? true : false;
        }

        public bool GetCheck()
        {
            bool result = true;
            string fileOut = string.Empty;

            ftpconnect x = null;

            try
            {
                // Empty settings are caught before any connection attempt, so the user gets a
                // prompt instead of an FTP error.
                if (login == string.Empty || pwd == string.Empty || host == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz Host klienta w Automat->Logowanie.";
                    result = false;
                }
                else
                {
                    x = new ftpconnect();
                    x.Host = host;
                    x.User = login;
                    x.Password = pwd;
                    x.UsePasive = tryb;

                    // At least one entry returned by TestPolaczenia counts as a working
                    // connection; an empty result is a failure, with ftpconnect's Error text as
                    // the reason.
                    if (x.TestPolaczenia().Count > 0)
                    {
                        result = true;
                    }
                    else
                    {
                        errMsg = x.Error;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                x = null;
                fileOut = string.Empty;
            }

            return result;
        }

        private DataTable DTfile(string _fileName, char _delimiter, System.Text.Encoding _encoding, string _replaceChar, string _table)
        { 
            DataTable _dt = new DataTable(_table);
            DataColumn _column;
            DataRow _drows;

            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(_fileName, _encoding))
                {
                    string txt1 = string.Empty;
                    bool _first = false;

                    while ((txt1 = sr.ReadLine()) != null)
                    {
                        // Blank or whitespace-only lines are skipped anywhere in the file, so
                        // blank lines before the header do not become the column names.
                        if (txt1.Trim().Length > 0)
                        {
                            string[] pola = txt1.Split(_delimiter);
                            int index = 0;

                            if (!_first)
                            {
                                _first = true;

                                foreach (var akt in pola)
                                {
                                    // A repeated header name makes Columns.Add throw, and the
                                    // catch then logs the error and passes it on to the caller.
                                    _column = new DataColumn(akt, typeof(System.String));
                                    // With an empty-string default, cells that a short line does
                                    // not reach hold an empty string rather than DBNull.
                                    _column.DefaultValue = string.Empty;
                                    _dt.Columns.Add(_column);
                                    index++;
                                }

                                index = 0;
                            }
                            else
                            {
                                // A line with more fields than the header has throws once index
                                // passes the last column, which ends the whole parse through the
                                // catch.
                                _drows = _dt.NewRow();

                                foreach (var akt in pola)
                                {
                                    // A non-empty _replaceChar is removed wherever it occurs in a
                                    // field, not only at its ends.
                                    if (_replaceChar != string.Empty)
                                    {
                                        _drows[index] = akt.Replace(_replaceChar, string.Empty);
                                    }
                                    else
                                    {
                                        _drows[index] = akt;
                                    }
                                    index++;
                                }

                                _dt.Rows.Add(_drows);
                            }
                        }
                    }

                    // Marks every loaded row as unchanged before the table is handed back.
                    _dt.AcceptChanges();
                }
            }
            catch (Exception _err)
            {
                EventLog eventLog1 = new EventLog(ConnStrEmo) { Source = "Action2osCommerce" };
                eventLog1.WriteEntry("Błąd przy przetwarzania pliku tesktowego do DataSet (DSFile). Opis: " + _err.Message, System.Diagnostics.EventLogEntryType.Error);
                // The rethrow keeps the original stack trace; in GetFile and GetDostepnosc it
                // lands in their catch, which sets errMsg and returns false.
                throw;
            }
            finally
            {
                _column = null;
                _drows = null;
            }

            return _dt;
        }

        /// <summary>
        /// For each server file it repeats the same steps: a fresh temporary file, the download, a
        /// check of ftpconnect's Error, a parse into a table with a fixed name, and deletion of the
        /// temporary file. A non-empty Error becomes an exception, so the first failing file ends
        /// the run before WriteXml, and nothing is written to _fileOut.
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            bool result = false;
            string LocFileName = string.Empty;
            DataSet ds;

            try
            {
                ds = new DataSet("oferta");

                if (login == string.Empty || pwd == string.Empty || host == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz Host klienta w Automat->Logowanie.";
                    result = false;
                }
                else
                {
                    ftpconnect O = new ftpconnect(); 
                    O.UseBinary = true;
                    O.Host = host;
                    O.User = login;
                    O.Password = pwd;
                    O.UsePasive = tryb;

                    string fileName = System.IO.Path.GetTempFileName();
                    string SERVERfile = "/wydawcy.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    // Each file is read in the system's default ANSI code page with ';' as the
                    // separator and nothing stripped from its fields.
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "wydawca"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    fileName = System.IO.Path.GetTempFileName();
                    SERVERfile = "/dzialy.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "dzialy"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    fileName = System.IO.Path.GetTempFileName();
                    SERVERfile = "/j_miary.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "jm"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    fileName = System.IO.Path.GetTempFileName();
                    SERVERfile = "/oprawy.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "oprawy"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    fileName = System.IO.Path.GetTempFileName();
                    SERVERfile = "/dodatki.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "dodatki"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    fileName = System.IO.Path.GetTempFileName();
                    SERVERfile = "/formaty.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "formaty"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    fileName = System.IO.Path.GetTempFileName();
                    SERVERfile = "/serie.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "serie"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    fileName = System.IO.Path.GetTempFileName();
                    SERVERfile = "/ole1.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    // The table names, such as produkty here for ole1.csv, differ from the file
                    // names and become the element names in the written XML, so the code that
                    // reads the output depends on them.
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "produkty"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    ds.AcceptChanges();
                    // The output has the oferta root element, one element per row named after its
                    // table, and one child element per column.
                    ds.WriteXml(_fileOut);

                    result = true;
                }
            }
            catch (Exception _err)
            {
                errMsg = _err.Message;
                result = false;
            }
            finally
            {
                LocFileName = string.Empty;
                ds = null;
            }

            return result;
        }

        /// <summary>
        /// Same flow as GetFile for the single file produkty_dostepne.csv, saved as the stan table
        /// of the oferta DataSet.
        /// </summary>
        public bool GetDostepnosc(string _fileOut)
        {
            bool result = false;
            string LocFileName = string.Empty;
            DataSet ds;

            try
            {
                ds = new DataSet("oferta");

                if (login == string.Empty || pwd == string.Empty || host == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz Host klienta w Automat->Logowanie.";
                    result = false;
                }
                else
                { 
                    ftpconnect O = new ftpconnect();
                    O.UseBinary = true;
                    O.Host = host;
                    O.User = login;
                    O.Password = pwd;
                    O.UsePasive = tryb;

                    string fileName = System.IO.Path.GetTempFileName();
                    string SERVERfile = "/produkty_dostepne.csv";
                    O.Download(SERVERfile, fileName);
                    if (!string.IsNullOrEmpty(O.Error)) throw new Exception(O.Error);
                    ds.Tables.Add(DTfile(fileName, Convert.ToChar(";"), System.Text.Encoding.Default, string.Empty, "stan"));
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);

                    ds.AcceptChanges();
                    ds.WriteXml(_fileOut);

                    result = true;
                }
            }
            catch (Exception _err)
            {
                errMsg = _err.Message;
                result = false;
            }
            finally
            {
                LocFileName = string.Empty;
                ds = null;
            }

            return result;
        }

        /// <summary>
        /// Static, so it reads the same four settings itself on every call instead of using an
        /// instance. A download counts as a success only when ftpconnect's Error is empty
        /// afterwards. After a failed first try it retries once with the third segment of the path
        /// swapped for archiwum1: for /foto/ab/12.jpg the split gives '', 'foto', 'ab', '12.jpg',
        /// so the retry asks for /foto/archiwum1/12.jpg.
        /// </summary>
        public static bool GetImg(string _ftpFile, string _hddFile, string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            ftpconnect X = null;
            bool result = false;

            try
            {
                string login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LOleksiuk", true, Conn);
                string pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "POleksiuk", true, Conn);
                string host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HOleksiuk", true, Conn);
                bool tryb = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybOleksiuk", true, Conn) == "True" ? true : false;

                X = new ftpconnect();
                X.UseBinary = true;
                X.Host = host;
                X.User = login;
                X.Password = pwd;
                X.UsePasive = tryb;
                X.Download(_ftpFile, _hddFile);
                if (X.Error == string.Empty)
                {
                    result = true;
                }
                else
                {
                    string[] del = _ftpFile.Split(Convert.ToChar("/"));
                    // Replace swaps every occurrence of that segment's text in the path, not only
                    // the segment itself, and a path with fewer than three segments makes del[2]
                    // throw into the catch.
                    X.Download(_ftpFile.Replace(del[2], "archiwum1"), _hddFile);
                    if (X.Error == string.Empty)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception _err)
            {
                // A static method has no errMsg to fill, so failures are only written to the event
                // log under the caller's app as source, and the caller just sees false.
                EventLog eventLog1 = new EventLog(Conn) { Source = app };
                eventLog1.WriteEntry("Błąd podczas pobierania zdjęcia Olesiejuk. Opis: " + _err.Message, System.Diagnostics.EventLogEntryType.Error);
                result = false;
            }
            finally
            {
                X = null;
            }

            return result;
        }
    }
}
