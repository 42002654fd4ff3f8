/*
 * Turns spreadsheet exports found in configured folders into import files: matching sheets are
 * either merged into one semicolon-separated CSV, or their order codes are sent in batches of 40
 * to a remote product-details service and the replies saved as XML. The constructor loads
 * credentials and folder paths once, and every later call reads them. Public methods report
 * problems by returning false and leaving a message in ErrMsg rather than throwing, so callers
 * should read ErrMsg after a false result.
 */
using ixraLio.Eksport;
using ixraLio.Helpers;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using System.Xml.Serialization;
using ixraLio.objekty.online.GranitParts.Response.GetProducts;
using ixraLio.objekty.online.GranitParts.AttributesCSV;

namespace ixraLio.objekty.online.GranitParts
{
    class online
    {
        /// <summary>
        /// Holds the last failure text. It is never cleared, so after a true result it may still
        /// hold text from an earlier call, and batch failures in GetFileSmall are appended to
        /// whatever is already there.
        /// </summary>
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
        /// User, Password and SciezkaPositionData are checked for blanks by the public entry
        /// points. SciezkaAttr is not checked, so a blank value there only shows up as the
        /// exception that Directory.GetFiles throws, which GetAttrs catches.
        /// </summary>
        private string User = string.Empty;
        private string Password = string.Empty;
        private string SciezkaAttr = string.Empty;
        private string SciezkaPositionData = string.Empty;
        private string SciezkaImages = string.Empty;
        private string SciezkaDrawings = string.Empty;


        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            User =  rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GranitPartsUser", true, Conn); ;
            Password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GranitPartsPass", true, Conn);
            SciezkaAttr = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GranitPartsSciezkaAttr", true, Conn);
            SciezkaPositionData = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GranitPartsSciezkaPositionData", true, Conn);
            SciezkaImages = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GranitPartsSciezkaImages", true, Conn);
            SciezkaDrawings = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GranitPartsSciezkaDrawings", true, Conn);
        }

        public bool GetDuzyCSV(string _file)
        {

            // The checks run in order: user, then password, then product folder. The first blank
            // value sets ErrMsg and returns false before any disk access. Credentials are required
            // here even though GetFile reads only local files.
            if (String.IsNullOrWhiteSpace(User))
            {
                ErrMsg = "Użytkownik nie jest uzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }

            if (String.IsNullOrWhiteSpace(Password))
            {
                ErrMsg = "Hasło na użytkownika nie jest uzupełnione. Uzupełnij w celu weryfikacji.";
                return false;
            }

            if (String.IsNullOrWhiteSpace(SciezkaPositionData))
            {
                ErrMsg = "Scieżka do listy produktów nie jest uzupełniona. Uzupełnij w celu weryfikacji.";
                return false;
            }

            // The second argument is used only in the error message.
            return GetFile(_file, "Duży XML");

        }

        public bool GetMalyXML(string _file)
        {
            if (String.IsNullOrWhiteSpace(User))
            {
                ErrMsg = "Użytkownik nie jest uzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }

            if (String.IsNullOrWhiteSpace(Password))
            {
                ErrMsg = "Hasło na użytkownika nie jest uzupełnione. Uzupełnij w celu weryfikacji.";
                return false;
            }

            if (String.IsNullOrWhiteSpace(SciezkaPositionData))
            {
                ErrMsg = "Scieżka do listy produktów nie jest uzupełniona. Uzupełnij w celu weryfikacji.";
                return false;
            }

            return GetFileSmall(_file, "Mały XML");

        }

        /// <summary>
        /// Merges the first worksheet of every matching xlsx file in the product folder into one
        /// CSV at _file. It returns false when no file matches or no rows are read, and it turns
        /// any exception into errMsg.
        /// </summary>
        private bool GetFile(string _file, string rodzajPliku)
        {
            bool _resultSuccess = false;

            try
            {
                // Only the top folder is searched, and a file qualifies when its name contains
                // "_PL_DATA" anywhere, case-sensitively. File order is whatever Directory.GetFiles
                // returns, and that order decides whose header row is kept.
                string[] files = Directory.GetFiles(SciezkaPositionData, "*.xlsx", SearchOption.TopDirectoryOnly)
                    .Where(f => Path.GetFileName(f).Contains("_PL_DATA"))
                    .ToArray();


                if (files.Length > 0)
                {

                    List<List<string>> _content = new List<List<string>>();
                    // firstFile stays false while the first file is read, so its first used row
                    // (the header) is kept; every later file starts one row lower. Example: a
                    // first file with rows 0–10 and a second with rows 0–5 give 11 + 5 = 16 rows
                    // with one header. Columns are not matched by name, so all files need the same
                    // column layout for the rows to line up.
                    bool firstFile = false;

                    XlsxFormatProvider _formatProvider = new XlsxFormatProvider();

                    foreach (string file in files)
                    {
                        Telerik.Windows.Documents.Spreadsheet.Model.Workbook _workbook;
                        // The stream is closed as soon as the import finishes, so the source file
                        // is not held open while its cells are read.
                        using (FileStream _stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        {
                            _workbook = _formatProvider.Import(_stream);
                        }

                        // Only the first worksheet is read, and only within its used range, so
                        // leading empty rows and columns are skipped.
                        var _worksheet = _workbook.Worksheets[0];
                        var _usedWorksheetCells = _worksheet.UsedCellRange;

                        int _firstRowIndex = _usedWorksheetCells.FromIndex.RowIndex;

                        if (firstFile == true)
                        {
                            _firstRowIndex = _firstRowIndex + 1;
                        }


                        for (int _rowsIndex = _firstRowIndex; _rowsIndex <= _usedWorksheetCells.ToIndex.RowIndex; _rowsIndex++)
                        {
                            List<string> temp = new List<string>();
                            for (int _columnsIndex = _usedWorksheetCells.FromIndex.ColumnIndex;
                                _columnsIndex <= _usedWorksheetCells.ToIndex.ColumnIndex; _columnsIndex++)
                            {
                                // A null raw value becomes an empty string, so every row keeps the
                                // same number of fields.
                                string cellFormula = _worksheet.Cells[_rowsIndex, _columnsIndex].GetValue().Value.RawValue ?? "";

                                temp.Add(cellFormula);
                            }
                            _content.Add(temp);
                        }


                        if (firstFile == false)
                        {
                            firstFile = true;
                        }
                    }


                    if (_content.Count > 0)
                    {
                        // Tworzymy zawartość CSV
                        var csvContent = new StringBuilder();
                        foreach (var row in _content)
                        {
                            // Otaczamy każdy element w cudzysłowy i zastępujemy wewnętrzne cudzysłowy podwójnymi
                            var escapedRow = row.Select(field => "\"" + field.Replace("\"", "\"\"") + "\"");
                            // Example: the field 5"x2 is written as "5""x2". The semicolon
                            // delimiter, the double-quote quoting and the single leading header
                            // row match the settings PrzetworzDuzyCSV reads with.
                            csvContent.AppendLine(string.Join(";", escapedRow));
                        }

                        // Zapisujemy zawartość w pliku CSV
                        File.WriteAllText(_file, csvContent.ToString(), Encoding.UTF8);


                        // True only when at least one row was written. The target file is
                        // overwritten each time.
                        _resultSuccess = true;
                    }

                }

            }
            catch (Exception _err)
            {
                errMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, _err.Message);
                _resultSuccess = false;
            }

            return _resultSuccess;
        }

        /// <summary>
        /// Reads order codes from the AP_BESTNR column of each matching sheet, queries them 40 at a
        /// time, collects every returned item and writes them as XML to _file. It returns true only
        /// when at least one item came back.
        /// </summary>
        private bool GetFileSmall(string _file, string rodzajPliku)
        {
            bool _resultSuccess = false;

            Chilkat.Http http = null;

            List<objekty.online.GranitParts.Response.GetProducts.availabilty_responseItem> returnedItems =
                new List<Response.GetProducts.availabilty_responseItem>();

            try
            {
                string[] files = Directory.GetFiles(SciezkaPositionData, "*.xlsx", SearchOption.TopDirectoryOnly)
                    .Where(f => Path.GetFileName(f).Contains("_PL_DATA"))
                    .ToArray();


                List<string> _items = new List<string>();

                if (files.Length > 0)
                {
                    
                    XlsxFormatProvider _formatProvider = new XlsxFormatProvider();

                    foreach (string file in files)
                    {
                        Telerik.Windows.Documents.Spreadsheet.Model.Workbook _workbook;
                        using (FileStream _stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        {
                            _workbook = _formatProvider.Import(_stream);
                        }

                        var _worksheet = _workbook.Worksheets[0];
                        var _usedWorksheetCells = _worksheet.UsedCellRange;

                        // The header is looked for only in the first used row, ignoring case, and
                        // the first match wins. A sheet without that column adds no codes and
                        // raises no error.
                        int AP_BESTNR_INDEX = -1;

                        for (int _columnsIndex = _usedWorksheetCells.FromIndex.ColumnIndex;
                                _columnsIndex <= _usedWorksheetCells.ToIndex.ColumnIndex; _columnsIndex++)
                        {
                            string cellFormula = _worksheet.Cells[_usedWorksheetCells.FromIndex.RowIndex, _columnsIndex].GetValue().Value.RawValue ?? "";

                            if (cellFormula.Equals("AP_BESTNR", StringComparison.OrdinalIgnoreCase))
                            {
                                AP_BESTNR_INDEX = _columnsIndex;
                                break;
                            }
                        }

                        if (AP_BESTNR_INDEX != -1)
                        {
                            // Data rows start below the header. Blank cells are skipped and values
                            // are trimmed. Duplicate codes are kept and sent again.
                            for (int _rowsIndex = _usedWorksheetCells.FromIndex.RowIndex + 1; _rowsIndex <= _usedWorksheetCells.ToIndex.RowIndex; _rowsIndex++)
                            {
                                string cellFormula = _worksheet.Cells[_rowsIndex, AP_BESTNR_INDEX].GetValue().Value.RawValue ?? "";

                                if (!string.IsNullOrWhiteSpace(cellFormula))
                                {
                                    _items.Add(cellFormula.Trim());
                                }
                            }

                        }
                    }
                }



                //Grupowanie po 40 produktów
                var groupedItems = _items
                    .Select((item, index) => new { item, index })
                    .GroupBy(x => x.index / 40)
                    .Select(g => g.Select(x => x.item).ToList())
                    .ToList();



                #region "wykonanie zapytania"

                http = new Chilkat.Http();

                // If unlocking fails, no request is sent and the method returns false with this
                // message.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (!success)
                {
                    _resultSuccess = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
                else
                {

                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UseIEProxy = true;

                    // groupedItems splits the codes by index / 40, so 95 codes make batches of 40,
                    // 40 and 15. With no codes this loop does not run, and the method returns
                    // false without setting a message.
                    foreach (var item in groupedItems)
                    {
                        var parameters = new List<string>();
                        // Numbering restarts at 1 in each batch. A request therefore carries
                        // Itemcode_1 to Itemcode_n, each paired with Quantity_n=400. Codes are
                        // URL-escaped, so an & or a space inside a code cannot split the query.
                        int _iteratorInd = 1;
                        foreach (var itemin in item)
                        {
                            parameters.Add( string.Format("Itemcode_{0}={1}&Quantity_{2}=400",
                                _iteratorInd,
                                Uri.EscapeDataString(itemin),
                                _iteratorInd
                                ));

                            _iteratorInd++;
                        }

                        // User and password travel in the query string, escaped the same way as
                        // the codes.
                        string result = SendHelperREST.GET("https://www.granit-parts.pl/productremotedetails?Ver=1.0&User=" + Uri.EscapeDataString(User) + "&Password=" + Uri.EscapeDataString(Password) + "&" + string.Join("&", parameters), false, false, string.Empty, 100);

                        // LastStatusCode is read through the type name, so it is a shared static
                        // value and must be checked before the next request. A batch with a null
                        // reply or a status other than 200 is skipped silently, and the remaining
                        // batches are still sent.
                        if (result != null && SendHelperREST.LastStatusCode == 200)
                        {
                            try
                            {
                                // A reply with no item elements leaves item null, so ToList throws
                                // and that batch goes to the catch below.
                                var resultDeserialized = ConversionHelper
                                   .XMLStringToObject<objekty.online.GranitParts.Response.GetProducts.availabilty_response>(result).item.ToList();

                                if (resultDeserialized != null && resultDeserialized.Count > 0)
                                {
                                    returnedItems.AddRange(resultDeserialized);
                                }
                            }
                            catch (Exception _errhelper)
                            {
                                // Messages are appended with no separator, so several failing
                                // batches run together. A failed batch neither stops the loop nor
                                // makes the method fail if other batches returned items.
                                errMsg += "Błąd podczas przetwarzania paczki produktów. Opis: " + _errhelper.Message;
                            }
                        }
                    }

                    if (returnedItems != null && returnedItems.Count > 0)
                    {
                        // The list is serialized with root element
                        // ArrayOfAvailabilty_responseItem, which is the type PrzetworzMalyXML
                        // reads back.
                        WriteToXmlFile(_file, returnedItems, false);

                        _resultSuccess = true;
                    }
                }

                #endregion


            }
            catch (Exception _err)
            {
                errMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, _err.Message);
                _resultSuccess = false;
            }
            finally
            {
                // This only drops the reference. The finally block runs after both success and a
                // caught error.
                http = null;
            }

            return _resultSuccess;
        }


        /// <summary>
        /// Serializes the whole object and overwrites the file unless append is true. The writer is
        /// closed in finally even when serialization throws; the exception then goes on to the
        /// caller, where GetFileSmall's catch turns it into errMsg.
        /// </summary>
        public static void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            TextWriter writer = null;
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                writer = new StreamWriter(filePath, append);
                serializer.Serialize(writer, objectToWrite);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }



        /// <summary>
        /// Runs the same three checks, then merges the sheets into a temporary file with GetFile.
        /// It is true only when matching sheets exist and yield at least one row. No request is
        /// sent, and the credentials are only checked for blanks.
        /// </summary>
        public bool GetCheck()
        {
            if (String.IsNullOrWhiteSpace(User))
            {
                ErrMsg = "Użytkownik nie jest uzupełniony. Uzupełnij w celu sprawdzenia poprawności autoryzacji.";
                return false;
            }

            if (String.IsNullOrWhiteSpace(Password))
            {
                ErrMsg = "Hasło na użytkownika nie jest uzupełnione. Uzupełnij w celu sprawdzenia poprawności autoryzacji.";
                return false;
            }

            if (String.IsNullOrWhiteSpace(SciezkaPositionData))
            {
                ErrMsg = "Scieżka do listy produktów nie jest uzupełniona. Uzupełnij w celu sprawdzenia poprawności autoryzacji.";
                return false;
            }

            // GetTempFileName creates an empty file, and it is deleted whether or not GetFile
            // wrote to it. Because GetFile catches its own errors, the Delete call is always
            // reached.
            string tempFile = Path.GetTempFileName();

            bool result = GetFile(tempFile, "Mały XML");

            File.Delete(tempFile);

            return result;

        }


        /// <summary>
        /// Uses the same merge as GetFile, but for files whose names contain "_PL_ATTR" in
        /// SciezkaAttr; the output uses the quoting and delimiter PrzetworzAtrybutyCSV expects. The
        /// result starts as true, so when no file matches the method returns true without writing
        /// tmpFile.
        /// </summary>
        public bool GetAttrs(string tmpFile)
        {
            bool _resultSuccess = true;

            try
            {
                string[] files = Directory.GetFiles(SciezkaAttr, "*.xlsx", SearchOption.TopDirectoryOnly)
                    .Where(f => Path.GetFileName(f).Contains("_PL_ATTR"))
                    .ToArray();


                if (files.Length > 0)
                {

                    List<List<string>> _content = new List<List<string>>();
                    bool firstFile = false;

                    XlsxFormatProvider _formatProvider = new XlsxFormatProvider();

                    foreach (string file in files)
                    {
                        Telerik.Windows.Documents.Spreadsheet.Model.Workbook _workbook;
                        using (FileStream _stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        {
                            _workbook = _formatProvider.Import(_stream);
                        }

                        var _worksheet = _workbook.Worksheets[0];
                        var _usedWorksheetCells = _worksheet.UsedCellRange;

                        int _firstRowIndex = _usedWorksheetCells.FromIndex.RowIndex;

                        if (firstFile == true)
                        {
                            _firstRowIndex = _firstRowIndex + 1;
                        }


                        for (int _rowsIndex = _firstRowIndex; _rowsIndex <= _usedWorksheetCells.ToIndex.RowIndex; _rowsIndex++)
                        {
                            List<string> temp = new List<string>();
                            for (int _columnsIndex = _usedWorksheetCells.FromIndex.ColumnIndex;
                                _columnsIndex <= _usedWorksheetCells.ToIndex.ColumnIndex; _columnsIndex++)
                            {
                                string cellFormula = _worksheet.Cells[_rowsIndex, _columnsIndex].GetValue().Value.RawValue ?? "";

                                temp.Add(cellFormula);
                            }
                            _content.Add(temp);
                        }


                        if (firstFile == false)
                        {
                            firstFile = true;
                        }
                    }


                    if (_content.Count > 0)
                    {
                        // Tworzymy zawartość CSV
                        var csvContent = new StringBuilder();
                        foreach (var row in _content)
                        {
                            // Otaczamy każdy element w cudzysłowy i zastępujemy wewnętrzne cudzysłowy podwójnymi
                            var escapedRow = row.Select(field => "\"" + field.Replace("\"", "\"\"") + "\"");
                            csvContent.AppendLine(string.Join(";", escapedRow));
                        }

                        // Zapisujemy zawartość w pliku CSV
                        File.WriteAllText(tmpFile, csvContent.ToString(), Encoding.UTF8);

                        _resultSuccess = true;
                    }

                }
            }
            catch (Exception _err)
            {
                // The message always names ATTR, whatever step failed.
                errMsg = string.Format("Błąd podczas pobierania pliku z dysku: ATTR. Opis: {0}", _err.Message);
                _resultSuccess = false;
            }

            return _resultSuccess;
        }
    }
}
