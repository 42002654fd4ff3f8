/*
 * Turns a downloaded product CSV into a list of typed rows. CSV2DataSet fills a DataTable from the
 * file, and each row is copied into a HandlopexProduktyCSVDefinicja by column name, with every
 * text field trimmed and quantity and prices parsed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Handlopex {
    class HandlopexConnector {
        /// <summary>
        /// Reads a semicolon-separated CSV in ISO-8859-2 with a header row, and column names must
        /// match exactly. Any error stops parsing and is passed on to the caller, so a bad row
        /// does not silently truncate the list.
        /// </summary>
        public List<HandlopexProduktyCSVDefinicja> PrzetworzProduktyDuzy(string _file) {
            List<HandlopexProduktyCSVDefinicja> result_list = new List<HandlopexProduktyCSVDefinicja>();
            try {
                DataTable _dtTemp = new DataTable();
                ixraLio.objekty.baza.przetwarzanie.CSV2DataSet(out _dtTemp, true, ';', _file,
                                                Encoding.GetEncoding("iso-8859-2"), '"');
                // Columns are looked up by header name; a header that is missing or spelled
                // differently makes the DataRow indexer throw ArgumentException.
                foreach (DataRow dr in _dtTemp.Rows) {
                    // Ilosc goes through int.Parse, so an empty or fractional quantity throws and
                    // stops the list. Dots in prices are replaced with commas before
                    // decimal.Parse, which uses the current culture: 12.50 becomes 12,50, which is
                    // read as a decimal where that culture's separator is a comma. VAT is not read
                    // from the file, and every row gets 23.
                    result_list.Add(new HandlopexProduktyCSVDefinicja {
                        KodProducenta = dr["kod producenta"].ToString().Trim(),
                        SymbolHandlopex = dr["symbol handlopex"].ToString().Trim(),
                        Producent = dr["producent"].ToString().Trim(),
                        Nazwa = dr["nazwa"].ToString().Trim(),
                        Szerokosc = dr["szerokosc"].ToString().Trim(),
                        Profil = dr["profil"].ToString().Trim(),
                        Srednica = dr["srednica"].ToString().Trim(),
                        IndeksPr = dr["indeks pr."].ToString().Trim(),
                        IndeksNosn = dr["indeks nosn."].ToString().Trim(),
                        Ilosc = int.Parse(dr["ilosc"].ToString().Trim()),
                        CenaDet = decimal.Parse(dr["cena det."].ToString().Replace('.', ',').Trim()),
                        CenaHurtNetto = decimal.Parse(dr["cena hurt netto"].ToString().Replace('.', ',').ToString().Trim()),
                        EAN = dr["ean"].ToString().Trim(),
                        OporToczenia = dr["opor toczenia"].ToString().Trim(),
                        Przyczepnosc = dr["przyczepnosc"].ToString().Trim(),
                        Halas = dr["halas"].ToString().Trim(),
                        DOT = dr["dot"].ToString().Trim(),
                        VAT = (decimal)23
                    });
                }
            } catch {
                // A bare throw keeps the original stack trace, and the partly filled list is
                // dropped.
                throw;
            }
            return result_list;
        }
    }
}
