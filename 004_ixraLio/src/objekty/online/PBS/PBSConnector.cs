/*
 * Turns downloaded files into data. PrzetworzDuzyXML deserializes a product-catalogue XML through
 * ConversionHelper and returns the per-line item objects. Excel2DataSet reads a fixed range of a
 * price-list worksheet through the ACE OLE DB provider into a DataSet supplied by the caller.
 */
using ixraLio.objekty.online.PBS.DuzyXML;
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PBS
{
    class PBSConnector
    {
        public List<DuzyXML.DocumentProductCatalogueLineLineItem> PrzetworzDuzyXML(string file)
        {
            // Each Line wrapper is flattened to its LineItem, giving one list entry per Line
            // element in document order.
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.PBS.DuzyXML.DocumentProductCatalogue>(file).ProductCatalogueLines.ToList()
                .Select(x => x.LineItem).ToList();
        }

        public static void Excel2DataSet(string FileName, DataSet output)
        {

            string ConStr = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=""Excel 12.0 Xml;HDR=YES;IMEX=1""", FileName);

            using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(ConStr))
            {
                conn.Open();
                DataTable sheets = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                // The loop keeps the first sheet whose name contains the text, or the quoted
                // default if none matches. That name only labels the DataTable and the error
                // message.
                string Sheet1Name = "'CENNIK HURT$'";
                foreach (DataRow row in sheets.Rows)
                {
                    if (row["TABLE_NAME"].ToString().Contains("CENNIK HURT"))
                    {
                        Sheet1Name = row["TABLE_NAME"].ToString();
                        break;
                    }
                }

                try
                {
                    // The range starts at row 13, so row 13 supplies the headers named in WHERE.
                    // Only rows with a non-empty SKU and a positive discounted price are loaded.
                    System.Data.OleDb.OleDbCommand conn1 = new System.Data.OleDb.OleDbCommand(string.Format("SELECT * FROM [CENNIK HURT $A13:AS] WHERE [SKU PBS Polska] <> '' " +
                        "AND [Cena po rabacie] > 0"), conn);
                    conn1.CommandType = CommandType.Text;
                    DataTable dt1 = new DataTable(Sheet1Name);
                    // The table is added to output before Fill runs, so if Fill throws, the
                    // caller's DataSet still holds an empty table with that name.
                    output.Tables.Add(dt1);

                    new System.Data.OleDb.OleDbDataAdapter(conn1).Fill(dt1);
                }
                catch (Exception ex)
                {
                    // The message gains the sheet and file names, and the original exception is
                    // kept as the inner exception.
                    throw new Exception(ex.Message + string.Format("Sheet:{0}.File:F{1}", Sheet1Name, FileName), ex);
                }
            }
        }
    }
}
