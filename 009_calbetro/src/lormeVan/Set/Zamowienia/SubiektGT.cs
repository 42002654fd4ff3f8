/*
 * Finds the product id for one order line, using the connection and transaction held by the class,
 * and returns the first match in a fixed order. It first checks the line's stored ERP id, which
 * must still exist. Next it searches by EAN when that is enabled. It then gathers the line's
 * attribute data: a symbol, up to two name:value pairs and the matching custom-field pairs. Last,
 * it runs a symbol search whose form depends on the settings. The out values tell the caller
 * whether attribute data was present and which symbol it carried. A result of 0 means nothing
 * matched.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using bralaVik.ERP.Dokumenty;
using subiekt_api;
using subiekt_api.dok;
using bralaVik;
using subiekt_api.dok.towPOZ;
using subiekt_api.pro;
using subiekt_api.fak;

namespace lormeVan.Set.Zamowienia
{
    public partial class SubiektGT : IZamowienia
    {
        /// <summary>
        /// czyCecha becomes true whenever an attribute mode applies and the line has an Atrybut,
        /// even if no product is found.
        /// </summary>
        private int SzukajSymbolu(int LP, Linia itm, Opcje.Linia Ustawienia, out Boolean czyCecha, out string cechaSymbol)
        {
            // Only the searches below set this. If none runs or none matches, the method returns
            // 0.
            int result = 0;
            czyCecha = false;
            cechaSymbol = String.Empty;

            String cechaNazwa1 = String.Empty;
            String cechaNazwa2 = String.Empty;

            String cechaFNazwaPolaWlasnego = String.Empty;
            String cechaFWartoscPolaWlasnego = String.Empty;
            String cechaSNazwaPolaWlasnego = String.Empty;
            String cechaSWartoscPolaWlasnego = String.Empty;

            String prefixSymbol = String.Empty;

            Int32 findProduktObjectId = 0;
            Int32 findIdAtrybut = 0;
            // A stored id counts only if the product still exists. This early return leaves
            // czyCecha false and cechaSymbol empty.
            if (itm.erpId > 0 && Produkt.IsExists(itm.erpId, (SqlConnection)Conn, (SqlTransaction)Trans))
            {
                findProduktObjectId = itm.erpId;
                return findProduktObjectId;
            }

            // An empty EAN skips this search. A result of zero or less falls through to the
            // attribute and symbol searches.
            if (Ustawienia.szukajPoEAN && itm.EAN != String.Empty)
            {
                findProduktObjectId = sys.znajdzTowarEAN(itm.EAN, (SqlConnection)Conn, (SqlTransaction)Trans);

                if (findProduktObjectId > 0)
                {
                    return findProduktObjectId;
                }
            }

            if (Ustawienia.CzyAtrybuty == true && itm.Atrybut != null)
            {
                // The cast assumes Atrybut holds an Atrybuty instance.
                Atrybuty atrybut = (Atrybuty)itm.Atrybut;
                czyCecha = true;
                if (atrybut.Symbol != String.Empty)
                {
                    cechaSymbol = atrybut.Symbol;
                }
                else if (!String.IsNullOrEmpty(Ustawienia.separatorAtrybutu) && itm.Symbol.Contains(Ustawienia.separatorAtrybutu))
                {
                    cechaSymbol = itm.Symbol;
                }
                // This does not return here, so both name:value pairs are still collected. The id
                // found here wins ahead of any symbol search (findProduktObjectId is checked first below).
                if (atrybut.SubiektId > 0 && Produkt.IsExists((int)atrybut.SubiektId, (SqlConnection)Conn, (SqlTransaction)Trans))
                {
                    findProduktObjectId = (int)atrybut.SubiektId;
                }

                if (atrybut.Nazwa != String.Empty && atrybut.Wartosc != String.Empty)
                {
                    // Builds the "name:value" text the search expects. For example, Nazwa "Size"
                    // and Wartosc "M" give "Size:M". Both parts must be non-empty, or
                    // findIdAtrybut stays 0.
                    cechaNazwa1 = String.Format("{0}:{1}", atrybut.Nazwa, atrybut.Wartosc);
                    findIdAtrybut = 1;
                    cechaFNazwaPolaWlasnego = atrybut.Nazwa;
                    cechaFWartoscPolaWlasnego = atrybut.Wartosc;
                }
                // findIdAtrybut is 2 only when the second pair is set. The branch for findIdAtrybut == 2 then
                // searches on both pairs, or on both custom fields.
                if (atrybut.Nazwa2 != String.Empty && atrybut.Wartosc2 != String.Empty)
                {
                    cechaNazwa2 = String.Format("{0}:{1}", atrybut.Nazwa2, atrybut.Wartosc2);
                    findIdAtrybut = 2;
                    cechaSWartoscPolaWlasnego = atrybut.Wartosc2;
                    cechaSNazwaPolaWlasnego = atrybut.Nazwa2;
                }
            }
            else if (Ustawienia.CzyAtrybutyModel && itm.Atrybut != null)
            {
                Atrybuty atrybut = (Atrybuty)itm.Atrybut;
                czyCecha = true;
                if (atrybut.Symbol != String.Empty)
                {
                    cechaSymbol = atrybut.Symbol;
                }
            }

            // The prefix is the symbol up to its first separator, plus the separator. With
            // separator "-", "ABC-RED-XL" gives "ABC-". A symbol with no separator, such as "ABC",
            // also gives "ABC-".
            prefixSymbol = String.Empty;
            if (Ustawienia.separatorAtrybutu != String.Empty && itm.Symbol.Contains(Ustawienia.separatorAtrybutu))
            {
                String[] SplitSymbol = itm.Symbol.Split(new Char[] { Convert.ToChar(Ustawienia.separatorAtrybutu) });
                prefixSymbol = String.Format("{0}{1}", SplitSymbol[0], Ustawienia.separatorAtrybutu);


            }
            else if (Ustawienia.separatorAtrybutu != String.Empty)
            {
                prefixSymbol = String.Format("{0}{1}", itm.Symbol, Ustawienia.separatorAtrybutu);
            }

            // An id confirmed from the attribute's SubiektId wins over every symbol search.
            if (findProduktObjectId > 0)
            {
                result = findProduktObjectId;
            }
            else if (Ustawienia.CzyAtrybutyModel && !string.IsNullOrWhiteSpace(cechaSymbol))
            {
                String findPoCzym = cechaSymbol;
                // poCzymSzykacProduktu names the field that the lookup searches on.
                result = sys.znajdzTowar(Ustawienia.poCzymSzykacProduktu, findPoCzym, (SqlConnection)Conn, (SqlTransaction)Trans);
            }
            else if (Ustawienia.CzyAtrybuty)
            {
                if (cechaSymbol != String.Empty)
                {
                    result = sys.znajdzTowar(Ustawienia.poCzymSzykacProduktu, cechaSymbol, (SqlConnection)Conn, (SqlTransaction)Trans);
                }

                // Pair searches run only when the attribute symbol was empty or found nothing.
                if (result < 1)
                {
                    if (czyCecha == true && findIdAtrybut == 2)
                    {
                        if (Ustawienia.CzyAtrybutyzPolaWlasnego)
                        {
                            // Both custom-field names must resolve to an id. If either does not,
                            // ErrMsg is set and 0 is returned, and no name:value search is tried.
                            String AtrybutCzyPoleWlasneId = sys.znajdzPoleWlasne(cechaFNazwaPolaWlasnego, (SqlConnection)Conn, (SqlTransaction)Trans);
                            String AtrybutCzyPoleWlasneId2 = sys.znajdzPoleWlasne(cechaSNazwaPolaWlasnego, (SqlConnection)Conn, (SqlTransaction)Trans);
                            if (AtrybutCzyPoleWlasneId == String.Empty || AtrybutCzyPoleWlasneId2 == String.Empty)
                            {
                                ErrMsg = "Parametr pola własnego dla atrybutów jest pusty!";
                                return (int)0;
                            }
                            // Narrows the search by the symbol prefix and by both custom-field
                            // values.
                            result = sys.znajdzTowarCechaPole(Ustawienia.poCzymSzykacProduktu, prefixSymbol, AtrybutCzyPoleWlasneId, cechaFWartoscPolaWlasnego, AtrybutCzyPoleWlasneId2, cechaSWartoscPolaWlasnego, (SqlConnection)Conn, (SqlTransaction)Trans);

                        }
                        else
                        {
                            // Without custom fields, it matches on the prefix and both
                            // "name:value" texts.
                            result = sys.znajdzTowarCecha(Ustawienia.poCzymSzykacProduktu, prefixSymbol, cechaNazwa1, cechaNazwa2, (SqlConnection)Conn, (SqlTransaction)Trans);
                        }
                    }
                    else if (czyCecha == true && findIdAtrybut == 1)
                    {
                        // Same as the two-pair case, but with only the first field and its value.
                        if (Ustawienia.CzyAtrybutyzPolaWlasnego)
                        {
                            String AtrybutCzyPoleWlasneId = sys.znajdzPoleWlasne(cechaFNazwaPolaWlasnego, (SqlConnection)Conn, (SqlTransaction)Trans);
                            if (AtrybutCzyPoleWlasneId == String.Empty)
                            {
                                ErrMsg = "Parametr pola własnego dla atrybutów jest pusty!";
                                return (int)0; ;
                            }
                            result = sys.znajdzTowarCechaPole(Ustawienia.poCzymSzykacProduktu, prefixSymbol, AtrybutCzyPoleWlasneId, cechaFWartoscPolaWlasnego, (SqlConnection)Conn, (SqlTransaction)Trans);
                        }
                        else
                        {
                            result = sys.znajdzTowarCecha(Ustawienia.poCzymSzykacProduktu, prefixSymbol, cechaNazwa1, (SqlConnection)Conn, (SqlTransaction)Trans);
                        }
                    }
                    else
                    {
                        // Attribute mode with no usable pair falls back to a plain search on the
                        // full line symbol.
                        result = sys.znajdzTowar(Ustawienia.poCzymSzykacProduktu, itm.Symbol, (SqlConnection)Conn, (SqlTransaction)Trans);
                    }
                }
            }
            else if (result < 1)
            {
                // The overload that takes a warehouse is used only when searching a field other
                // than tw_Symbol and a warehouse is set.
                if (Ustawienia.poCzymSzykacProduktu != "tw_Symbol" && Ustawienia.Magazyn > 0)
                {
                    result = sys.znajdzTowar(Ustawienia.poCzymSzykacProduktu, itm.Symbol, Ustawienia.Magazyn, (SqlConnection)Conn, (SqlTransaction)Trans);
                }
                else
                {
                    result = sys.znajdzTowar(Ustawienia.poCzymSzykacProduktu, itm.Symbol, (SqlConnection)Conn, (SqlTransaction)Trans);
                }
            }


            // Callers should treat a value below 1 as no product found. In the custom-field cases,
            // ErrMsg explains why.
            return result;
        }
    }
}
