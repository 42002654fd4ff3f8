/*
 * Reads the xPartner semicolon-separated CSV into a list of xPartnerDuzyCSVDefinicja rows.
 * PrzetworzProduktyDuzy loads the file through przetwarzanie.CSV2DataSet and maps the columns by
 * fixed position. ObliczVAT derives a VAT percentage from a net and gross price pair. Column order
 * is the contract: a column added to or dropped from the feed shifts every later field.
 */
using ixraLio.Helpers;
using ixraLio.objekty.baza;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace ixraLio.objekty.online.xPartner
{
    class xPartnerConnector
    {
        /// <summary>
        /// Derives the rate from the ratio of gross to net, rounded to a whole percent. Net 100 and
        /// gross 123 give (1.23 − 1) × 100 = 23. Math.Round uses banker's rounding, so 8.5 becomes
        /// 8. If either price does not parse or is not above zero, the method falls back to "23".
        /// </summary>
        private string ObliczVAT(string CenaZakupuNetto, string CenaZakupuBrutto)
        {
            decimal cn = 0; decimal cb = 0;
            // TryParse follows the current culture's decimal separator. A value it cannot read
            // becomes 0 and so leads to the fallback rate.
            decimal.TryParse(CenaZakupuNetto, out cn);
            decimal.TryParse(CenaZakupuBrutto, out cb);
            if (cn > 0 && cb > 0)
            {
                return Math.Round((cb / cn - 1) * 100, 0).ToString();
            }
            return "23";
        }

        public List<xPartnerDuzyCSVDefinicja> PrzetworzProduktyDuzy(string _file)
        {
            List<xPartnerDuzyCSVDefinicja> Produkty = new List<xPartnerDuzyCSVDefinicja>();
            try
            {
                DataTable table = new DataTable();
                // The file is read as UTF-8, with ';' between fields and '"' as the quote
                // character.
                przetwarzanie.CSV2DataSet(out table, true, ';', _file, Encoding.GetEncoding("UTF-8"), '"', 0);
                // Every row needs at least 49 columns, indexes 0 to 48. A shorter row makes the
                // row indexer throw IndexOutOfRangeException, which aborts the whole file.
                foreach (DataRow row in table.Rows)
                {
                    // Columns 5 and 6 are not read. LP uses int.Parse, so a non-numeric first
                    // column throws FormatException. StawkaVat is derived from columns 7 and 8,
                    // the same values stored as CenaKatalogowaNetto and CenaKatalogowaBrutto. Waga
                    // turns commas into dots while Objetosc turns dots into commas, so the two end
                    // up with different decimal separators.
                    Produkty.Add(new xPartnerDuzyCSVDefinicja
                    {
                        LP= int.Parse(row[0].ToString()),
                        Indeks= row[1].ToString(),
                        KodProduktu= row[2].ToString(),
                        Nazwa= row[3].ToString(),
                        Ilosc= row[4].ToString(),
                        CenaKatalogowaNetto= row[7].ToString(),
                        CenaKatalogowaBrutto= row[8].ToString(),
                        CenaZakupuNetto= row[9].ToString(),
                        CenaZakupuBrutto= row[10].ToString(),
                        Waga= row[11].ToString().Replace(',','.'),
                        StawkaVat= ObliczVAT(row[7].ToString(), row[8].ToString()),
                        Objetosc= row[12].ToString().Replace('.',','),
                        EAN1= row[13].ToString(),
                        EAN2= row[14].ToString(),
                        EAN3= row[15].ToString(),
                        EAN4= row[16].ToString(),
                        EAN5= row[17].ToString(),
                        Asortyment= row[18].ToString(),
                        Producent= row[19].ToString(),
                        IndeksNosnosci= row[20].ToString(),
                        IndeksPredkosci= row[21].ToString(),
                        Klasa= row[22].ToString(),
                        NazwaBieznika= row[23].ToString(),
                        Profil= row[24].ToString(),
                        Sezon= row[25].ToString(),
                        Srednica= row[26].ToString(),
                        Szerokosc= row[27].ToString(),
                        Typ= row[28].ToString(),
                        Model= row[29].ToString(),
                        Przeznaczenie= row[30].ToString(),
                        RozstawSrub= row[31].ToString(),
                        Skok= row[32].ToString(),
                        Osadzenie= row[33].ToString(),
                        DlugoscRobocza= row[34].ToString(),
                        Rodzaj= row[35].ToString(),
                        Rozmiar= row[36].ToString(),
                        Wyroznik= row[37].ToString(),
                        OporyToczenia= row[38].ToString(),
                        PrzyczepnocNaMokrejNawierzchni= row[39].ToString(),
                        Halas= row[40].ToString(),
                        PoziomHalasu= row[41].ToString(),
                        KompletneKolo= row[42].ToString(),
                        RokProdukcji= row[43].ToString(),
                        OponaBieznikowana= row[44].ToString(),
                        OponaZWadaKosmetyczna= row[45].ToString(),
                        OponaZDemontazu= row[46].ToString(),
                        Homologacja= row[47].ToString(),
                        HomologacjaUE= row[48].ToString()
                    });
                }
            }
            catch (Exception)
            {
                // On any error the exception is passed on to the caller instead of returning a
                // partial list.
                throw;
            }
            return Produkty;
        }
    }
}
