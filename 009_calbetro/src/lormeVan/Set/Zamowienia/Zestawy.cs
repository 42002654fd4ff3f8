/*
 * Turns order lines that stand for kits into lines for their components, spreading the price paid
 * for the kit so that the components' gross total matches it. RozbijKomplety walks the order lines
 * and passes services and non-kit lines through. It resolves every other line to a product id by
 * barcode or through ZnajdzIdTowaru, using the attribute pairs gathered by ZbierzCechy. For kits
 * it fetches the components through an iZestaw from Fabryka. Component prices are divided by the
 * exchange rate, and the gap between the paid total and the list total is spread by price share or
 * evenly. Leftover rounding is then pushed onto the last line, a unit line or a newly split-off
 * line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using erp_api;
using erp_api.wapro;
using lormeVan.Set;
using bralaVik;
using bralaVik.ERP;
using bralaVik.main;
using bralaVik.web;
using bralaVik.ERP.Dokumenty;

namespace lormeVan.Set.Zamowienia
{
    using System.Security.Cryptography;

    /// <summary>
    /// Static kit-splitting steps plus the small data types they pass between them.
    /// </summary>
    public class Zestawy
    {
        /// <summary>
        /// An attribute name and value pair from an order line; ToString gives "Nazwa:Wartosc", the
        /// form passed to the attribute-based product search.
        /// </summary>
        public class Cecha
        {
            public string Nazwa { get; private set; }
            public string Wartosc { get; private set; }
            public Cecha(string nazwa, string wartosc)
            {
                Nazwa = nazwa;
                Wartosc = wartosc;
            }
            public override string ToString()
            {
                return Nazwa + ":" + Wartosc;
            }
        }
        // Pozybierane z importu struktura do szukania po dodanych informacjach dodatkowych / cechach do symbolu ENOVA aby wyszukac zestaw
        public class SearchItem
        {
            /// <summary>
            /// Column the product lookups match on; it is also handed to GetComponent as the symbol
            /// expression for components.
            /// </summary>
            public string poCzymSzykacProduktu { get; set; }
            /// <summary>
            /// Warehouse passed to every product lookup.
            /// </summary>
            public int Magazyn { get; set; }
            /// <summary>
            /// Enables the attribute-based search in ZnajdzIdTowaru for lines with one or two
            /// attribute pairs.
            /// </summary>
            public bool CzyAtrybuty { get; set; }
            /// <summary>
            /// Appended to the line symbol to form the base symbol for the attribute search.
            /// </summary>
            public string separatorAtrybutu { get; set; }
        }
        // Dane do przekazania w procedure Split przerabiania KOMPLETU
        public class Dane
        {
            public SearchItem searchItem { get; set; }
            /// <summary>
            /// Comma-separated list; each kit line's name is checked against it with
            /// pomoc.CheckWyjatkiWykluczenia before splitting.
            /// </summary>
            public string wykluczeniaRozbijania { get; set; }
            /// <summary>
            /// Passed only to the plain SKU lookup.
            /// </summary>
            public bool QtyGreaterThanZero { get; set; }
            /// <summary>
            /// Enables the barcode lookup, which is tried before all other lookups.
            /// </summary>
            public bool szukajPoEAN { get; set; }
        }

        // temporary
        public static void LogZestaw(int idZam, string msg)
        {
            // Appends a timestamped line to a file named after the order id. Any IO failure is
            // swallowed, so logging never interrupts the split.
            try
            {
                var dir = @"C:\ProgramData\vendor.example\wapro2sklep\log";
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                File.AppendAllText(
                    Path.Combine(dir, "zestaw_" + idZam + ".txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + Environment.NewLine);
            }
            catch { }
        }

        public static List<Cecha> ZbierzCechy(Atrybuty atrybut)
        {
            // Null attributes give an empty list. At most two pairs are produced, which is why the
            // search needs no case for more.
            var cechy = new List<Cecha>();
            if (atrybut != null)
            {
                DodajCecheJesliJestWypelniona(cechy, atrybut.Nazwa, atrybut.Wartosc);
                DodajCecheJesliJestWypelniona(cechy, atrybut.Nazwa2, atrybut.Wartosc2);
            }
            return cechy;
        }

        public static void DodajCecheJesliJestWypelniona(List<Cecha> cechy, string nazwa, string wartosc)
        {
            // A pair is dropped when either its name or its value is blank.
            if (string.IsNullOrWhiteSpace(nazwa)) return; // cecha pusta
            if (string.IsNullOrWhiteSpace(wartosc)) return; // wartosc pusta
            cechy.Add(new Cecha(nazwa, wartosc));
        }

        public static int ZnajdzIdTowaru(List<Cecha> cechy, Linia liniaZamowienia, SearchItem dane, bool QtyGreaterThanZero, SqlConnection sqlConn, SqlTransaction sqlTrans)
        {
            // wyszukanie idTowaru dla komponentu zestawu. wykorzystanie szukania po symbolu dostawcy, dodania cech i jakichkolwiek innych niestandardowych metod mapwania SKU
            int idTowaru = 0;
            // Lookup order: the attribute's own Symbol wins whenever any pair exists. Then come
            // the two-pair and one-pair searches, then a known erpId, then plain SKU. Only that
            // last lookup passes QtyGreaterThanZero.
            if (cechy.Count > 0 && liniaZamowienia.Atrybut != null && !string.IsNullOrWhiteSpace(liniaZamowienia.Atrybut.Symbol))
            {
                idTowaru = sys.znajdzTowar(dane.poCzymSzykacProduktu, liniaZamowienia.Atrybut.Symbol, dane.Magazyn, sqlConn, sqlTrans, false);
            }
            else if (cechy.Count == 2 && dane.CzyAtrybuty)
            {
                var symbol = liniaZamowienia.Symbol + dane.separatorAtrybutu;
                // Example: symbol ABC with separator "-" and pairs Kolor:Czarny and Rozmiar:M
                // searches "ABC-" with both pair strings.
                idTowaru = sys.znajdzTowarCecha(dane.poCzymSzykacProduktu, symbol, cechy[0].ToString(), cechy[1].ToString(), dane.Magazyn, sqlConn, sqlTrans);
            }
            else if (cechy.Count == 1 && dane.CzyAtrybuty)
            {
                var symbol = liniaZamowienia.Symbol + dane.separatorAtrybutu;
                idTowaru = sys.znajdzTowarCecha(dane.poCzymSzykacProduktu, symbol, cechy[0].ToString(), dane.Magazyn, sqlConn, sqlTrans);
            }
            else if (liniaZamowienia.erpId > 0)
            {
                // An id already carried by the line is used without a query.
                idTowaru = liniaZamowienia.erpId;
            }
            else // defaultowe wyszukanie po SKU
            {
                idTowaru = sys.znajdzTowar(dane.poCzymSzykacProduktu, liniaZamowienia.Symbol, dane.Magazyn, sqlConn, sqlTrans, QtyGreaterThanZero);
            }
            // The result is not checked here; RozbijKomplety treats values below 1 as not found.
            return idTowaru;
        }

        private static decimal CenaBruttoSkladnika(ZestawProdukt col)
        {
            // Falls back to net plus the VAT percentage when gross is zero, e.g. 10 net at VAT 23
            // gives 12.30. It is used for the price-share weights.
            if (col.CenaBrutto == 0)
                return Math.Round(col.CenaNetto * (1 + (col.VAT / 100)), 2);
            return col.CenaBrutto;
        }

 
        /// <summary>
        /// Builds a new list: services and non-kit lines pass through unchanged, and each split kit
        /// line is replaced by its component lines.
        /// </summary>
        public static List<Linia> RozbijKomplety(List<Linia> Linie, Dane dane, object Conn, object Trans, string waluta, DateTime dataWystawienia, int idZamLog = 0)
        {
            // Neutral exchange rate, used for PLN and whenever no usable rate is found.
            decimal cee = 1;

            List<Linia> temp = new List<Linia>();

            string[] exceptionWykluczySki = dane.wykluczeniaRozbijania.Split(',');
            var zamowBruttoBezUslug = Linie.Sum(a => (a.Ilosc * a.CenaBrutto));
            foreach (Linia itm in Linie)
            {
                // Services are never treated as kits and skip every lookup.
                if (itm.CzyUslugaJednorazowa || itm.CzyUsluga)
                {
                    //uslugi NIE sa w komplecie
                    itm.CzyKomplet = false;
                    temp.Add(itm);
                    continue;
                }

                // Stworzenie listy cech
                List<Cecha> cechy = ZbierzCechy(itm.Atrybut);

                // szukam po ean
                int idProduktu = 0;


                if (dane.szukajPoEAN && !string.IsNullOrEmpty(itm.EAN))
                {
                    idProduktu = sys.znajdzTowarEAN(itm.EAN, dane.searchItem.Magazyn, (SqlConnection)Conn, (SqlTransaction)Trans);
                }
                // The barcode result is used only if positive; otherwise ZnajdzIdTowaru runs.
                if (idProduktu < 1)
                {
                    // #1 Szukanie idTowaru po cechach. Metoda ZnajdzIdTowaru czyta wszystkie formaty atrybutow
                    idProduktu = ZnajdzIdTowaru(cechy, itm, dane.searchItem, dane.QtyGreaterThanZero, ((SqlConnection)Conn), ((SqlTransaction)Trans));
                }


                // The product kind is looked up even when no product was found. A line carrying
                // kit data from the order is split whatever its kind.
                var itmRodzaj = sys.znajdzRodzajTowaru(idProduktu, dane.searchItem.Magazyn, ((SqlConnection)Conn), ((SqlTransaction)Trans));
                // Sprawdzenie czy to Zestaw
                if (itmRodzaj.ToLower() == "zestaw" || itm.Zestaw.Count > 0)
                {
                    // Splitting needs a found product and a passing exclusion check; otherwise the
                    // line is kept unchanged.
                    if (idProduktu > 0 && pomoc.CheckWyjatkiWykluczenia(itm.Nazwa, exceptionWykluczySki))
                    {

                        itm.CzyKomplet = true;
                        itm.Pomin = true; // na pewno uciac i nie wysylac do erp
                        Zestaw.iZestaw zestaw = null;
                        // Kit data delivered with the order selects implementation 0 fed with the
                        // first kit entry; otherwise implementation 3 is used.
                        if (itm.Zestaw != null && itm.Zestaw.Count > 0)
                        {
                            zestaw = Fabryka.GetZestaw(0);
                            zestaw.WithXML = itm.Zestaw.FirstOrDefault();
                        }
                        else
                            zestaw = Fabryka.GetZestaw(3);

                        // Ustawienie modelu KOMPLETOW
                        zestaw.Conn = Conn;
                        // Connection and transaction must be in place before GetComponent. No kit
                        // price is passed, so components arrive priced by the implementation's own
                        // rules.
                        zestaw.Trans = Trans;
                        // Pobranie skladnikow kompletow i rozlozenie wedlug zestawu
                        List<ZestawProdukt> skladowe = zestaw.GetComponent(dane.searchItem.poCzymSzykacProduktu, idProduktu, null);

                        Zestawy.LogZestaw(idZamLog, $"[KOMPLET] symbol={itm.Symbol} VatW_wejscie={itm.VatW} cenaB={itm.CenaBrutto} ilosc={itm.Ilosc} skladnikow={skladowe.Count}");

                        // #1 Uzyskanie informacji o kursie zagranicznej waluty w stosunku do euro.
                        decimal? kursWzlgedemEuro = cee;
                        // For a foreign currency, the rate for the date from GetDataKursu is
                        // fetched. A missing or zero rate falls back to 1, which also skips the
                        // conversion below.
                        if (waluta != "PLN")
                        {
                            kursWzlgedemEuro = WFMAG.GetKursy(((SqlConnection)Conn).ConnectionString, waluta, WFMAG.GetDataKursu(dataWystawienia));
                            if (kursWzlgedemEuro.HasValue && kursWzlgedemEuro.Value == 0)
                                kursWzlgedemEuro = cee;
                            else if (!kursWzlgedemEuro.HasValue)
                                kursWzlgedemEuro = cee;
                        }
                        // #2 Element pomocniczy - dostosowanie cen komponentow do wartosci euro na podstawie kursu do zagranicznej waluty składnika (BD WFMAG); Element ewaluacji juz istniejacych kwot dla składników
                        int ilosc = skladowe.Count;
                        // Starts as the gross total paid for the kit line; the loop subtracts each
                        // component's list gross total, leaving the gap to spread. Example: a line
                        // of 100 gross with components A (30, quantity 1) and B (20, quantity 2)
                        // leaves 100 - 30 - 40 = 30.
                        decimal cenaPozycji = itm.CenaBrutto * itm.Ilosc;
                        // Running total of built component lines, each rounded to a whole number;
                        // it drives the last-line correction.
                        decimal sumaSkladnikow = 0;

                        foreach (ZestawProdukt col in skladowe)
                        {
                            // Net prices are divided to 4 places and gross to 2; a gross that
                            // rounds to 0 is set to 0.01.
                            if (kursWzlgedemEuro.HasValue && kursWzlgedemEuro.Value != 1)
                            {
                                col.CenaNetto = Math.Round(col.CenaNetto / kursWzlgedemEuro.Value, 4);
                                col.CenaBrutto = Math.Round(col.CenaBrutto / kursWzlgedemEuro.Value, 2);
                                if (col.CenaBrutto == 0) col.CenaBrutto = (decimal)0.01; // protection from 0zl
                            }
                            // The component's quantity on this order line is its per-kit quantity
                            // times the number of kits ordered.
                            decimal ilosc1 = col.Ilosc * itm.Ilosc;
                            decimal cenaZakupuNetto = col.CenaNetto;
                            decimal cenaBrutto = col.CenaBrutto;
                            if (cenaBrutto == 0)
                                cenaBrutto = Math.Round(cenaZakupuNetto * (1 + (col.VAT / 100)), 2);

                            cenaPozycji -= (cenaBrutto * ilosc1);

                        }
                        // #3 Zapewnienie wartosci w przypadku przerabiania kompletow na wszystkich bez wartosci - porownanie ilosci zerowych cen z ilościa rekordów
                        int idx = 0;
                        decimal[] skladnikWartosci = new decimal[ilosc];
                        // True when every component has a positive net price; the gap is then
                        // shared by gross weight. Otherwise it is split evenly by component count:
                        // in the example, 30/2 = 15 for A and 15/2 = 7.5 per unit of B.
                        bool czySprawdzaKursIstnieje2 = skladowe.Count() == skladowe.Where(a => a.CenaNetto > 0).Count();
                        foreach (ZestawProdukt col in skladowe)
                        {
                            var ilosc1 = col.Ilosc * itm.Ilosc;
                            // Components with zero quantity get no share.
                            if (ilosc1 == 0)
                                skladnikWartosci[idx] = 0;
                            else if (czySprawdzaKursIstnieje2)
                            {
                                var sumaCenBrutto = skladowe.Sum(a => (a.Ilosc * CenaBruttoSkladnika(a)));
                                var procentowyUdzial = CenaBruttoSkladnika(col) * col.Ilosc / sumaCenBrutto;
                                // Continuing the example, the weights 30/70 and 40/70 give unit
                                // additions of 30*0.4286 = 12.86 for A and 30/2*0.5714 = 8.57 for
                                // B, which together restore the 30.
                                skladnikWartosci[idx] = Math.Round(cenaPozycji / ilosc1 * procentowyUdzial, 2);
                            }
                            else
                                skladnikWartosci[idx] = Math.Round(cenaPozycji / ilosc / ilosc1, 2);
                            idx++;
                        }


                        // 1-based position of the component, used both to read skladnikWartosci
                        // and to detect the last component.
                        int indeksItm = 1;
                        decimal sumaBrutto = 0m;
                        List <Linia> sklTemp = new List<Linia>();
                        foreach (ZestawProdukt col in skladowe)
                        {
                            decimal cenaWartosc1 = skladnikWartosci[indeksItm - 1];
                            decimal ilosc1 = col.Ilosc;
                            ilosc1 = ilosc1 * itm.Ilosc;
                            // Zero-quantity components produce no line but still advance the
                            // index.
                            if (ilosc1 > 0)
                            {
                                var eToken = new Linia();
                                eToken.Id = itm.Id;
                                // VatW is the fractional rate, so 23 becomes 0.23.
                                eToken.VatW = col.VAT / 100;
                                eToken.CzyKomplet = true;
                                Zestawy.LogZestaw(idZamLog, $"[SKLADNIK rozbicie] symbol={col.Symbol} s.VAT={col.VAT} -> VatW={eToken.VatW}");
                                eToken.Produkt = itm.Produkt;
                                eToken.Nazwa = col.Nazwa;
                                eToken.Symbol = col.Symbol;

                                if (itm.Rabat != 0)
                                    eToken.Rabat = itm.Rabat;

                                // przechowanie ceny podstawowej
                                decimal netCejwp = col.CenaNetto;
                                decimal bruCejwp = col.CenaBrutto;
                                // Same fallback as CenaBruttoSkladnika, giving the unit list gross
                                // before the share is added.
                                if (bruCejwp == 0)
                                    bruCejwp = Math.Round(netCejwp * (1 + (col.VAT / 100)), 2);

                                // With zero VAT, net equals gross. Otherwise net comes from the
                                // adjusted gross rounded to 2 places, e.g. 42.86 at 0.23 gives
                                // 34.85.
                                if (col.VAT == 0)
                                {
                                    eToken.CenaBrutto = (bruCejwp) + cenaWartosc1;
                                    eToken.CenaNetto = eToken.CenaBrutto;
                                }
                                else
                                {
                                    eToken.CenaBrutto = (bruCejwp) + cenaWartosc1;
                                    eToken.CenaNetto = Math.Round(eToken.CenaBrutto / (1 + eToken.VatW), 2);
                                }

                                // The purchase price is the component's net list price after
                                // currency conversion; it bounds the last-line correction below.
                                eToken.CenaZakupu = col.CenaNetto;
                                eToken.Ilosc = ilosc1;

                                // Line value is net times quantity, kept to 4 places.
                                eToken.Wartosc = Math.Round(eToken.CenaNetto * ilosc1, 4);
                                eToken.Vat = 0;
                                eToken.VatS = col.VATNazwa;
                                eToken.VatW = eToken.VatW;
                                eToken.JM = 0;
                                eToken.JMs = col.JM;
                                eToken.Rabat = itm.Rabat;
                                eToken.Opis = string.Empty;
                                eToken.EAN = col.EAN;

                                cenaPozycji -= cenaWartosc1;
                                // Math.Round with no digits rounds to a whole number (to even at
                                // .5), so this total can differ from the exact gross by up to 0.5
                                // per line.
                                sumaSkladnikow += Math.Round(eToken.CenaBrutto * eToken.Ilosc);

                                // #5 dodawanie pominiętych groszy do ostatniej linii dokumentu (Wartości uzupełniane SPROD komponentow)
                                if (indeksItm == skladowe.Count)
                                {
                                    decimal reminder;
                                    decimal akun;
                                    if (itm.CenaBrutto * itm.Ilosc > sumaSkladnikow)
                                    {
                                        // The last component takes the signed per-unit difference
                                        // between the paid total and sumaSkladnikow; akun is its
                                        // net part at the component's VAT rate. Example: paid 100,
                                        // sum 99 and quantity 2 give +0.50 gross per unit.
                                        reminder = (itm.CenaBrutto * itm.Ilosc - sumaSkladnikow) / ilosc1;
                                        akun = reminder / (1 + (col.VAT / 100));
                                    }
                                    else
                                    {
                                        reminder = (-1) * (sumaSkladnikow - itm.CenaBrutto * itm.Ilosc) / ilosc1;
                                        akun = reminder / (1 + (col.VAT / 100));
                                    }
                                    var absReminder = Math.Abs(reminder);
                                    // Applied only when the correction is smaller than the unit
                                    // gross and leaves the gross above the purchase price;
                                    // otherwise the line keeps its price.
                                    if (absReminder < eToken.CenaBrutto && eToken.CenaZakupu < eToken.CenaBrutto - absReminder)
                                    {
                                        eToken.CenaNetto += Math.Round(akun, 2);
                                        eToken.CenaBrutto += Math.Round(reminder, 2);
                                        eToken.Wartosc += Math.Round(akun, 3) * eToken.Ilosc;
                                    }
                                }

                                // sumaBrutto keeps unrounded gross totals, unlike sumaSkladnikow,
                                // and drives the final check below.
                                sumaBrutto += eToken.CenaBrutto * eToken.Ilosc;
                                sklTemp.Add(eToken);
                            }
                            indeksItm++;
                        }

                        //kwota pozostała po droboiazgach do odjecia od ostatniej pozycji
                        var reszta = itm.CenaBrutto * itm.Ilosc;
                        // Any remaining difference between the paid total and the components'
                        // gross total is placed on a single line.
                        if (reszta != Math.Round(sumaBrutto, 2))
                        {
                            // kwota pozostala nie jest zerowa. Szukam najdroszej linii jednostkowej
                            // Jesli istnieje doddaje
                            // Jesli nie istnieje to tworzę linię jednostkową

                            var NajwiekszaLiniaJednostkowa = sklTemp.Where(a => a.Ilosc == 1).OrderByDescending(a => a.CenaBrutto).FirstOrDefault();

                            if (NajwiekszaLiniaJednostkowa != null)
                            {
                                // The costliest quantity-1 line takes the whole difference on its
                                // gross price only; its CenaNetto and Wartosc stay as computed.
                                NajwiekszaLiniaJednostkowa.CenaBrutto += (reszta - sumaBrutto);
                                temp.AddRange(sklTemp);
                                continue;
                            }

                            // With no quantity-1 line, one unit is split off the first component
                            // into a separate line that takes the difference. This assumes the
                            // first line has quantity above 1; a kit without component lines is
                            // kept whole.
                            var skladowa = sklTemp.FirstOrDefault();
                            if (skladowa == null)
                            {
                                // Both flags are cleared so that the kit line goes on as an
                                // ordinary line.
                                itm.Pomin = false;
                                itm.CzyKomplet = false;
                                temp.Add(itm);
                                continue;
                            }
                            // Taking one unit off the first line and recomputing its value keeps
                            // the total quantity unchanged once the new line is added.
                            skladowa.Ilosc -= 1;
                            skladowa.Wartosc = Math.Round(skladowa.CenaNetto * skladowa.Ilosc, 4);

                            // The split-off unit gets the first line's gross plus the difference,
                            // with net and value both equal to that gross divided by 1 + VatW,
                            // e.g. 15.02 at 0.23 gives 12.21.
                            Linia sklTempTemp = new Linia
                            {
                                EAN = skladowa.EAN,
                                Ilosc = 1,
                                CenaBrutto = (skladowa.CenaBrutto + (reszta - sumaBrutto)),
                                Atrybut = skladowa.Atrybut,
                                AktualnyStanMagazynowy = skladowa.AktualnyStanMagazynowy,
                                Aukcja = skladowa.Aukcja,
                                CenaNetto = Math.Round((skladowa.CenaBrutto + (reszta - sumaBrutto)) / (1 + skladowa.VatW), 2),
                                CenaZakupu = skladowa.CenaZakupu,
                                Company = skladowa.Company,
                                CzyUsluga = skladowa.CzyUsluga,
                                CzyUslugaJednorazowa = skladowa.CzyUslugaJednorazowa,
                                CzyWirtualny = skladowa.CzyWirtualny,
                                erpId = skladowa.erpId,
                                Id = skladowa.Id,
                                JM = skladowa.JM,
                                JMs = skladowa.JMs,
                                Nazwa = skladowa.Nazwa,
                                Opis = skladowa.Opis,
                                Order = skladowa.Order,
                                Pomin = skladowa.Pomin,
                                Produkt = skladowa.Produkt,
                                Rabat = skladowa.Rabat,
                                ShortDescription = skladowa.ShortDescription,
                                Symbol = skladowa.Symbol,
                                Vat = skladowa.Vat,
                                VatS = skladowa.VatS,
                                VatW = skladowa.VatW,
                                Warehouse = skladowa.Warehouse,
                                Wartosc = Math.Round((skladowa.CenaBrutto + (reszta - sumaBrutto)) / (1 + skladowa.VatW), 2),
                                WspolczynnikRotacji = skladowa.WspolczynnikRotacji,
                                Zestaw = skladowa.Zestaw
                            };
                            sklTemp.Add(sklTempTemp);
                        }
                        // Component lines take the kit line's place in the output; the kit line
                        // itself is not added.
                        temp.AddRange(sklTemp);
                        continue;
                    }
                    else
                        temp.Add(itm);
                }
                else
                    temp.Add(itm);
            }
            return temp;
        }
    }
}
