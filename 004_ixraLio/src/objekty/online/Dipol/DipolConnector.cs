/*
 * Reads one sheet of a price-list spreadsheet into a DataSet and turns each row with a non-blank
 * code into a Cennik entry, deriving the VAT percentage from the gross and net prices. Any
 * exception is caught: its message goes to ErrMsg and null is returned instead of a list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Dipol.DuzyExcel;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.objekty.online.Dipol
{
    internal class DipolConnector
    {
        public string ErrMsg { get; set; }

        public List<Cennik> PrzetworzDuzyExcel(string file, bool cennikDetaliczny = false)
        {
            try
            {
                DataSet ds = new DataSet();
                baza.przetwarzanie b = new baza.przetwarzanie();
                // The flag picks the retail or the wholesale sheet, and both are read from the
                // range a3:f with the same column headers.
                if (cennikDetaliczny)
                    b.ImportData(file, ds, "Cennik detaliczny", true, "a3:f");
                else
                    b.ImportData(file, ds, "Indywidualny cennik hurtowy", true, "a3:f");

                List<Cennik> _cennik = new List<Cennik>();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Rows without a code are skipped, so blank or trailing rows produce no entry.
                    if (string.IsNullOrWhiteSpace(row.Field<string>("Kod")))
                        continue;

                    ixraLio.objekty.online.Dipol.DuzyExcel.Cennik c = new ixraLio.objekty.online.Dipol.DuzyExcel.Cennik();
                    c.Kod = row.Field<string>("Kod");
                    c.Nazwa = row.Field<string>("Nazwa");
                    c.CenaNetto = (decimal)row.Field<double>("Cena netto (PLN)");
                    // The ratio is rounded to two decimals before scaling, so gross 123.00 over
                    // net 100.00 gives 1.23, minus 1 is 0.23, and times 100 is 23.
                    c.Vat = (int)Math.Round((Math.Round(row.Field<double>("Cena z VAT (PLN)") / row.Field<double>("Cena netto (PLN)"), 2) - 1) * 100);
                    c.Rabat = (decimal)row.Field<double>("Rabat (%)");
                    _cennik.Add(c);
                }
                return _cennik;
            }
            catch (Exception err)
            {
                ErrMsg = err.Message;
                return null;
            }
        }

    }
}
