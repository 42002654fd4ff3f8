/*
 * Turns CSV text into a list of objects whose record type and CsvHelper class map are found by
 * reflection in the running assembly. Callers set up an instance through the Define methods, which
 * only store values in private properties, and then call GetTransformatedObject, which reads those
 * values at that moment. Type lookup goes through SafeGetTypes, which logs partial-load failures
 * to a fixed file and carries on with the types that did load. Failures come back as a
 * ReturnObject with Error set rather than as a throw, except a failure while writing the report in
 * the ReflectionTypeLoadException handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;


namespace ixraLio.TranformtionHelper
{
    class CSV
    {
        private string StockistNamespace { get; set; }
        private string RootElement { get; set; }
        private string ItemElement { get; set; }
        private bool FirstRowHeader { get; set; }
        private string Encoding { get; set; }
        /// <summary>
        /// Nullable so DefineQuote(null) is accepted; the reader configuration then falls back to a
        /// double quote.
        /// </summary>
        private char? Quote { get; set; }
        private string Delimiter { get; set; }
        private CultureInfo CultureInformation { get; set; }
        /// <summary>
        /// Defaults are a semicolon delimiter, a double quote, UTF-8, the culture current at
        /// construction and no header row; namespace, root and item names stay null until set.
        /// </summary>
        public CSV()
        {
            CultureInformation = CultureInfo.CurrentCulture;
            Delimiter = ";";
            Quote = '"';
            Encoding = "UTF-8";
            FirstRowHeader = false;
        }
        /// <summary>
        /// The culture decides how field text converts to numbers and dates: with a culture that
        /// uses a comma decimal separator, a field "1,5" converts to 1.5, and the semicolon default
        /// delimiter keeps that comma inside one field.
        /// </summary>
        public void DefineCultureInfo(CultureInfo cultureInformation)
        {
            CultureInformation = cultureInformation;
        }
        /// <summary>
        /// Must be set before GetTransformatedObject: only classes whose Namespace equals this
        /// value exactly are candidates, and a null value matches only types declared outside any
        /// namespace.
        /// </summary>
        public void DefineNamespace(string stockistNamespace)
        {
            StockistNamespace = stockistNamespace;
        }
        public void DefineRootElement(string rootElement)
        {
            RootElement = rootElement;
        }
        public void DefineItemElement(string itemElement)
        {
            ItemElement = itemElement;
        }
        /// <summary>
        /// When false, the first line is read as a data record, so CsvHelper has no header names to
        /// map columns by.
        /// </summary>
        public void DefineFirstRowHeader(bool firstRowHeader)
        {
            FirstRowHeader = firstRowHeader;
        }
     
        /// <summary>
        /// Returns every type of the assembly, or, when some fail to load, only the ones that did,
        /// after appending a report of the failures to a fixed log file.
        /// </summary>
        private IEnumerable<Type> SafeGetTypes(Assembly asm)
        {
            try
            {
                return asm.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Zbierz informacje o loaderach + indeksy typów, które się nie załadowały
                string logPath = @"C:\ProgramData\vendor-app.example\loader-errors.txt";
                // One timestamp for the whole report, so all lines from a single failure share it.
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // LoaderExceptions may be null or contain null entries; both are skipped.
                var loaderLines = (ex.LoaderExceptions ?? Array.Empty<Exception>())
                    .Where(e => e != null)
                    .Select(e =>
                    {
                        var msg = $"[{now}] [LoaderException] {e.GetType().FullName}: {e.Message}";
                        // File-not-found and file-load failures also record the assembly file name
                        // and, when present, the binding log text.
                        if (e is FileNotFoundException fnf)
                        {
                            msg += Environment.NewLine + $"  FileName: {fnf.FileName}";
                            if (!string.IsNullOrWhiteSpace(fnf.FusionLog))
                                msg += Environment.NewLine + $"  FusionLog: {fnf.FusionLog}";
                        }
                        if (e is FileLoadException fle)
                        {
                            msg += Environment.NewLine + $"  FileName: {fle.FileName}";
                            if (!string.IsNullOrWhiteSpace(fle.FusionLog))
                                msg += Environment.NewLine + $"  FusionLog: {fle.FusionLog}";
                        }
                        return msg;
                    })
                    .ToArray();

                // Dodatkowo zasygnalizuj typy, które wynoszą null (nie załadowane)
                var notLoaded = ex.Types
                    .Select((t, i) => new { Type = t, Index = i })
                    .Where(x => x.Type == null)
                    .Select(x => $"[{now}] [Type index {x.Index}] NOT LOADED");

                // Throws if the log directory is missing or not writable; called from
                // GetTransformatedObject, that lands in its general catch and becomes an error
                // result.
                System.IO.File.AppendAllLines(logPath, loaderLines.Concat(notLoaded));
                // Zwróć te typy, które udało się załadować (po odfiltrowaniu nulli)
                return ex.Types.Where(t => t != null);
            }

        }

        /// <summary>
        /// Resolves the root and item types, reads every record as the item type using the root
        /// type as class map, and wraps the outcome. Example: namespace "Shop", root "Map", item
        /// "Row" selects the first class in Shop whose full name contains "Map" and the first
        /// containing "Row".
        /// </summary>
        public ReturnObject GetTransformatedObject(string stringToTransform)
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();

                IEnumerable<Type> types = SafeGetTypes(assembly);
                // Matching is by substring of the full name and the first match in GetTypes order
                // wins: with ItemElement "Item", both Shop.Item and Shop.ItemMap qualify. Once a
                // class in the namespace is tested, a null RootElement or ItemElement makes
                // Contains throw ArgumentNullException, which the general catch returns as an
                // error.
                Type rootType = types.FirstOrDefault(type => type.IsClass && type.Namespace == StockistNamespace && type.FullName?.Contains(RootElement) == true);
                Type itemType = types.FirstOrDefault(type => type.IsClass && type.Namespace == StockistNamespace && type.FullName?.Contains(ItemElement) == true);           

                // When either lookup fails the input comes back unchanged in Content; the details
                // list only the namespace and the root element.
                if (rootType == null || itemType == null)
                {
                    return new ReturnObject
                    {
                        Content = stringToTransform,
                        Error = true,
                        Message = "GetTransformatedObject. GivenType is not exists.",
                        StackTrace = $"StockistNamespace: {StockistNamespace}. RootElement: {RootElement}.",
                        XMLObject = null
                    };
                }
                // Filled by the CsvHelper callbacks below while the records are enumerated.
                List<string> bad = new List<string>();
                // An unknown encoding name makes Encoding.GetEncoding throw while the
                // configuration is built, which the general catch turns into an error result.
                using (TextReader textReader = new StringReader(stringToTransform))
                {
                    // Reading
                    CsvHelper.Configuration.CsvConfiguration csvConfiguration = new CsvConfiguration(CultureInformation)
                    {
                        Delimiter = Delimiter,
                        Encoding = System.Text.Encoding.GetEncoding(Encoding),
                        Quote = Quote ?? '"',
                        HasHeaderRecord = FirstRowHeader,
                        BadDataFound = (BadDataFoundArgs b) =>
                        {
                            bad.Add(b.RawRecord);
                        },
                        MissingFieldFound = (MissingFieldFoundArgs c) =>
                        {
                            // Because this callback does not throw, a short row still yields a
                            // record, with the unmatched members left at their defaults.
                            bad.Add($"Field at index '{c.Index}' was not found.  ");
                        }
                    };       
                    CsvReader csvReader = new CsvReader(textReader, csvConfiguration, leaveOpen: false);
                    // rootType must be a CsvHelper ClassMap for the item type; registration
                    // rejects other types by throwing, which ends in the general catch.
                    csvReader.Context.RegisterClassMap(rootType);
                    // ToList reads every row while the reader is still open inside the using
                    // block; it also runs the callbacks, so the bad list is complete before
                    // Message is built from it.
                    List<object> records = csvReader.GetRecords(itemType).ToList();
                    // Content is empty and the records are in XMLObject. Problem rows, if any, are
                    // listed in Message; they do not stop the import, so Error stays false.
                    return new ReturnObject
                    {
                        Content = string.Empty,
                        XMLObject = records,
                        Error = false,
                        Message = string.Join(Environment.NewLine, bad),
                        StackTrace = string.Empty
                    };
                }
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Builds a fuller report than SafeGetTypes: assembly name and location, loader
                // exception stack traces and binding logs, and every assembly loaded in the
                // process.
                var sb = new StringBuilder();
                sb.AppendLine("[ReflectionTypeLoadException] Nie udało się pobrać typów z Assembly.GetExecutingAssembly().");
                sb.AppendLine($"Assembly: {Assembly.GetExecutingAssembly().FullName}");
                sb.AppendLine($"Location: {Assembly.GetExecutingAssembly().Location}");
                sb.AppendLine($"Types length: {ex.Types?.Length}");

                // Dodatkowe szczegóły LoaderException (dlaczego dany typ nie zaczytał się)
                foreach (var le in (ex.LoaderExceptions ?? Array.Empty<Exception>()).Where(e => e != null))
                {
                    sb.AppendLine("---- LoaderException ----");
                    sb.AppendLine($"{le.GetType().FullName}: {le.Message}");
                    sb.AppendLine(le.StackTrace);

                    if (le is FileNotFoundException fnf && !string.IsNullOrEmpty(fnf.FusionLog))
                    {
                        sb.AppendLine("FusionLog:");
                        sb.AppendLine(fnf.FusionLog);
                    }
                    else if (le is FileLoadException fle && !string.IsNullOrEmpty(fle.FusionLog))
                    {
                        sb.AppendLine("FusionLog:");
                        sb.AppendLine(fle.FusionLog);
                    }
                }
                // Lista załadowanych assembly (helps diagnose missing deps)
                sb.AppendLine();
                sb.AppendLine("== Aktualnie załadowane assembly ==");
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    string loc;
                    try
                    {
                        // Location can throw for some assemblies and dynamic ones have no file, so
                        // each gets a placeholder instead of ending the report.
                        loc = asm.IsDynamic ? "(dynamic)" : asm.Location;
                    }
                    catch
                    {
                        loc = "(brak dostępu)";
                    }
                    sb.AppendLine($"{asm.FullName} | {loc}");
                }
                // Zapisz do pliku logów projektu
                System.IO.File.WriteAllText("C:\\ProgramData\\vendor-app.example\\loader-errors.txt", sb.ToString());

                // The report above replaces the file that SafeGetTypes appends to, so earlier
                // entries are lost; an exception while writing it is not handled by the sibling
                // catch below and reaches the caller.
                return new ReturnObject
                {
                    Content = stringToTransform,
                    Error = true,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace,
                    XMLObject = null
                };
            }


            catch (Exception exception)
            {
                // Any other failure, such as CsvHelper mapping or field conversion errors, returns
                // the original text with the exception message and trace.
                return new ReturnObject
                {
                    Content = stringToTransform,
                    Error = true,
                    Message = exception.Message,
                    StackTrace = exception.StackTrace,
                    XMLObject = null
                };
            }
        }
        public void DefineEncoding(string encoding)
        {
            Encoding = encoding;
        }
        /// <summary>
        /// Null is stored as is and replaced by a double quote only when the reader is configured.
        /// </summary>
        public void DefineQuote(char? quote)
        {
            Quote = quote;
        }
        /// <summary>
        /// Passed to CsvHelper unchanged, so a multi-character delimiter such as "||" is accepted.
        /// </summary>
        public void DefineDelimiter(string delimiter)
        {
            Delimiter = delimiter;
        }
    }
}
