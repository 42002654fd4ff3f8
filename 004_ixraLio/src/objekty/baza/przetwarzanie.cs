using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using bralaVik.Helpers.New;
using CsvHelper;
using CsvHelper.Configuration;

namespace ixraLio.objekty.baza
{
    /// <summary>
    /// Processing of the distributors' files that the file list screen (ac_pliki) sets up by
    /// properties and runs by the method name that the database names (dystpa_Metoda2), between
    /// OpenConnection and CloseConnection. It also holds the readers' shared tools: a CSV file or
    /// text read into a DataTable, an Excel sheet range read into a DataSet and the hash key of a
    /// category path.
    /// </summary>
    public class przetwarzanie
    {
        public int Sklep { get; set; }

        public string Soft { get; set; }

        public string ConnStr { get; set; }

        public int PlikId { get; set; }

        public string StartPath { get; set; }

        public string Rejestry_MSSQL { get; set; }

        public EventLogHelper evLog { get; set; }

        /// <summary>
        /// Whether the processed file is deleted afterwards.
        /// </summary>
        public bool Usun { get; set; }

        /// <summary>
        /// Discount of the distributor (percent) that the screen hands on for distributor 15.
        /// </summary>
        public decimal Upust { get; set; }

        public string ErrMsg { get; set; } = string.Empty;

        /// <summary>
        /// The connection to the program's database that OpenConnection opens.
        /// </summary>
        public SqlConnection Conn { get; private set; }

        /// <summary>
        /// Opens the connection named by ConnStr; a failure is left in ErrMsg.
        /// </summary>
        public void OpenConnection()
        {
            try
            {
                Conn = new SqlConnection(ConnStr);
                Conn.Open();
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
        }

        public void CloseConnection()
        {
            if (Conn != null)
            {
                Conn.Close();
                Conn.Dispose();
                Conn = null;
            }
        }

        /// <summary>
        /// Name of the distributor (sl_dystrybutor) with the given id; empty when there is none or
        /// the connection is not open.
        /// </summary>
        public string getDystName(int dystrybutor)
        {
            try
            {
                if (Conn == null || Conn.State != ConnectionState.Open)
                {
                    return string.Empty;
                }

                using (var cmd = new SqlCommand("SELECT dyst_Nazwa FROM sl_dystrybutor WHERE dyst_Id = @id", Conn))
                {
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = dystrybutor;
                    return Convert.ToString(cmd.ExecuteScalar()) ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads a CSV file in the given encoding into a table, after skipping the first
        /// <paramref name="pominWiersze"/> lines. With a header row its fields name the columns,
        /// otherwise the columns are Column1, Column2 …; every value is text.
        /// </summary>
        public static void CSV2DataSet(out DataTable table, bool naglowek, char separator, string plik, Encoding kodowanie, char cudzyslow, int pominWiersze = 0)
        {
            using (var reader = new StreamReader(plik, kodowanie))
            {
                for (int i = 0; i < pominWiersze && reader.ReadLine() != null; i++)
                {
                }

                CSV2DataSet(out table, naglowek, separator, reader, kodowanie, cudzyslow);
            }
        }

        /// <summary>
        /// Reads CSV text into a table, as the file form does; the text is already decoded, so the
        /// encoding is not used.
        /// </summary>
        public static void CSV2DataSet(out DataTable table, bool naglowek, char separator, TextReader reader, Encoding kodowanie, char cudzyslow)
        {
            table = new DataTable();
            var config = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                Delimiter = separator.ToString(),
                Quote = cudzyslow,
                HasHeaderRecord = false,
                BadDataFound = null,
                MissingFieldFound = null
            };

            using (var parser = new CsvParser(reader, config, leaveOpen: true))
            {
                bool first = true;
                while (parser.Read())
                {
                    string[] fields = parser.Record;
                    if (first)
                    {
                        first = false;
                        for (int i = 0; i < fields.Length; i++)
                        {
                            string name = naglowek && !string.IsNullOrWhiteSpace(fields[i]) ? fields[i] : "Column" + (i + 1);
                            string unique = name;
                            for (int n = 2; table.Columns.Contains(unique); n++)
                            {
                                unique = name + n;
                            }
                            table.Columns.Add(unique, typeof(string));
                        }
                        if (naglowek)
                        {
                            continue;
                        }
                    }

                    DataRow row = table.NewRow();
                    for (int i = 0; i < fields.Length && i < table.Columns.Count; i++)
                    {
                        row[i] = fields[i];
                    }
                    table.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Reads the cell range of an Excel sheet (for example "a3:f") into a new table of the data
        /// set, through the ACE OLE DB provider; with a header the range's first row names the
        /// columns.
        /// </summary>
        public void ImportData(string plik, DataSet ds, string arkusz, bool naglowek, string zakres)
        {
            string connStr = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR={1};IMEX=1\"", plik, naglowek ? "YES" : "NO");
            using (var conn = new OleDbConnection(connStr))
            using (var adapter = new OleDbDataAdapter(string.Format("SELECT * FROM [{0}${1}]", arkusz, zakres), conn))
            {
                adapter.Fill(ds);
            }
        }

        /// <summary>
        /// Key of a category path: its parts split on the separator, trimmed, empty ones dropped and
        /// joined again with the separator (" A \ B\\C " gives "A\B\C").
        /// </summary>
        public static string HashKategoriaSplitterStatic(string sciezka, char separator)
        {
            IEnumerable<string> parts = (sciezka ?? string.Empty).Split(separator)
                .Select(x => x.Trim())
                .Where(x => x.Length > 0);
            return string.Join(separator.ToString(), parts);
        }
    }
}
