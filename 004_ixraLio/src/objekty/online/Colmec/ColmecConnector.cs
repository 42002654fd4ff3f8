/*
 * Reads a semicolon-separated product file in two stages. CSVToDataTable splits every line,
 * including any header line, into a string-typed DataTable whose columns come from the definition
 * class's properties. SerializeProductsCSV then converts each row by column position, parsing
 * three decimals and trimming the other fields. Rows that fail conversion are dropped with no
 * error, while file read errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Colmec
{
    class ColmecConnector
    {
        private DataTable CSVToDataTable(string strFilePath)
        {
            DataTable dt = new DataTable();

            // There are thirteen columns counting Empty, all of the default string type. Rows are
            // later read by index, not by these names.
            typeof(ColmecProductsCSVDefinitions).GetProperties().ToList().ForEach(x =>
            {
                dt.Columns.Add(x.Name);
            });

            


            // Any read error is passed on to the caller, so a missing file or a line with too
            // many fields fails the read instead of yielding an empty or cut-short table.
            try
            {
                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    while (!sr.EndOfStream)
                    {
                        // Split ignores quotes, so a semicolon inside a value starts a new field
                        // and shifts every later value one column to the right.
                        string[] rows = sr.ReadLine().Split(';');

                        DataRow dr = dt.NewRow();

                        // Adding the array fills columns from the left. A line with fewer than
                        // thirteen fields leaves the remaining columns DBNull, which ToString
                        // later turns into an empty string.
                        dt.Rows.Add(rows);

                    }
                    
                }
            }
            catch
            {
                throw;
            }

            return dt;
        }

        public List<ColmecProductsCSVDefinitions> SerializeProductsCSV(String _file)
        {
            List<ColmecProductsCSVDefinitions> CProdDef = new List<ColmecProductsCSVDefinitions>();
            DataTable dt = new DataTable();

            dt = CSVToDataTable(_file);



            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    ColmecProductsCSVDefinitions def = new ColmecProductsCSVDefinitions();

                    def.EAN = dr[0].ToString().Trim();
                    def.Name = dr[1].ToString().Trim();

                    // Each dot becomes a comma before parsing with the current culture. For
                    // example, "12.50" becomes "12,50", which reads as 12.5 only where that
                    // culture uses a comma as the decimal separator. An empty field or text such
                    // as a header throws here, and the row is dropped.
                    def.Stock = Decimal.Parse(dr[2].ToString().Replace('.', ',').Trim());
                    def.PriceNet = Decimal.Parse(dr[3].ToString().Replace('.', ',').Trim());
                    def.PriceGross = Decimal.Parse(dr[4].ToString().Replace('.', ',').Trim());

                    def.Producer = dr[5].ToString().Trim();
                    def.Season = dr[6].ToString().Trim();
                    def.Type = dr[7].ToString().Trim();
                    def.Symbol = dr[8].ToString().Trim();
                    def.PartNumber = dr[9].ToString().Trim();
                    def.Cert = dr[10].ToString().Trim();
                    def.Dot = dr[11].ToString().Trim();

                    CProdDef.Add(def);
                }
                catch (Exception)
                {
                }
            }
            return CProdDef;
        }
    }
}
