using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace erp_api.wapro
{
    /// <summary>
    /// Klasa działająca jako systemowa, zawierająca zbiorcze przydatne metody
    /// </summary>
    public partial class VatPriceTools
    {
       
        /// <summary>
        /// Metoda przypisuje cenę zakupu nowemu produkciu
        /// </summary>
        /// <param name="_towar">Kod produktu</param>
        /// <param name="_priceNet">Cena zakupu netto</param>
        /// <param name="_priceGross">Cena zakupu brutto</param>
        /// <param name="_conn">Połączenie z bazą danych</param>
        /// <returns>Zwraca True w wypadku powodzenia</returns>
        public static bool ChangePurchasePrice(int _towar, decimal _priceNet, decimal _priceGross, SqlConnection _conn, SqlTransaction _trans)
        {
            bool result = true;

            try
            {
                using (WaproDataContext context = new WaproDataContext(_conn))
                {
                    // The caller's transaction must be attached here. SqlClient rejects commands
                    // on a connection with a pending local transaction unless they are enlisted in
                    // it.
                    context.Transaction = _trans;

                    string sqlCommand = string.Empty;


                    //dodaj cene dla normalnego klienta
                    ARTYKUL8 actPrice = context.ARTYKUL8s.Where(p=>p.ID_ARTYKULU == _towar).FirstOrDefault();
                    // When no ARTYKUL8 row has this id, actPrice is null and this line throws. The
                    // catch below then turns that into a false result, so "not found" and
                    // "database error" look the same to the caller.
                    actPrice.CENA_ZAKUPU_NETTO = _priceNet;
                    actPrice.CENA_ZAKUPU_BRUTTO = _priceGross;
                    result = true;

                    // Only this call writes the prices. It runs inside the caller's transaction,
                    // so the change stays uncommitted until the caller commits.
                    context.SubmitChanges();



                }

            }
            catch (Exception ex)
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Znajduje stawke Vat produktu
        /// </summary>
        /// <param name="_towar">Produkt</param>
        /// <param name="_conn">Połączenie SQL</param>
        /// <returns></returns>
        public static decimal znajdzVATProduktu(int _towar, SqlConnection _conn, SqlTransaction _trans)
        {
            decimal result = 23; //domyslna stawka vat

            try
            {


                using (WaproDataContext context = new WaproDataContext(_conn))
                {
                    context.Transaction = _trans;

                    string vatLetter = string.Empty;
                    //sprawdz czy nie ma nietypowej stawki
                    string strZapytanie = "select cecha_stawka_vat from ARTYKUL8 where ID_ARTYKULU={0}";
                    string strStawka = context.ExecuteQuery<string>(strZapytanie, _towar).FirstOrDefault();

                    decimal specialVat = default(decimal);
                    // If the query found no row, strStawka is null and Trim throws, so the method
                    // returns the default 23. A text that won't parse leaves specialVat at 0,
                    // which is then looked up as a 0 rate.
                    decimal.TryParse(strStawka.Trim(), out specialVat);

                    //sprawdz czy znaleziona stawka jest aktywna i zwroc wartosc
                    if(context.STAWKA_VATs.Where(p=>p.STAWKA == specialVat).Count() > 0)
                    {
                        // The check above counts all rows with this rate, active or not. If only
                        // inactive rows exist, First throws and the catch returns 23.
                        vatLetter = context.STAWKA_VATs.Where(p => p.STAWKA == specialVat && p.AKTYWNY==1).Select(p => p.KOD_VAT.ToString()).First();
                    }
                    

                    // result keeps the default 23 when no active code was found. A letter code
                    // such as "zw" gives the rate it was found by.
                    decimal parsedVat;
                    if (decimal.TryParse(vatLetter, out parsedVat))
                        result = parsedVat;
                    else if (!string.IsNullOrEmpty(vatLetter))
                        result = specialVat;

                }
                    return result;


            }
            catch (Exception ex)
            {
                return result;
            }
        }


        /// <summary>
        /// Znajduje wartosc VAT
        /// </summary>
        /// <param name="_stawka">Stawka (np 8,00)</param>
        /// <param name="_conn">Połączenie SQL</param>
        /// <returns>Kod VAT w erp</returns>
        public static decimal znajdzVAT(decimal _stawka, SqlConnection _conn, SqlTransaction _trans)
        {
            decimal result = 23; //domyslna stawka vat

            try
            {


                using (WaproDataContext context = new WaproDataContext(_conn))
                {
                    context.Transaction = _trans;

                    string vatLetter = string.Empty;

                    //sprawdz czy znaleziona stawka jest aktywna i zwroc wartosc
                    if (context.STAWKA_VATs.Where(p => p.STAWKA == _stawka).Count() > 0)
                    {
                        // The check above ignores AKTIVNY, so an inactive-only rate makes First
                        // throw and the method returns 23.
                        vatLetter = context.STAWKA_VATs.Where(p => p.STAWKA == _stawka && p.AKTYWNY == 1).Select(p => p.KOD_VAT.ToString()).First();
                    }


                    // An empty KOD_VAT keeps the default 23. A code such as "23" gives 23, and a
                    // letter code such as "zw" gives the rate it was found by.
                    decimal parsedVat;
                    if (decimal.TryParse(vatLetter, out parsedVat))
                        result = parsedVat;
                    else if (!string.IsNullOrEmpty(vatLetter))
                        result = _stawka;

                }
                return result;


            }
            catch (Exception ex)
            {
                return result;
            }
        }

        /// <summary>
        /// Znajduje wartosc VAT UE
        /// </summary>
        /// <param name="country">Kraj unii</param>
        /// <param name="_stawka">Stawka (np 8,00)</param>
        /// <param name="_conn">Połączenie SQL</param>
        /// <returns>Kod VAT w erp</returns>
        public static decimal znajdzVAT(string country, decimal _stawka, SqlConnection _conn, SqlTransaction _trans)
        {
            decimal result = 23; //domyslna stawka vat

            try
            {
                using (WaproDataContext context = new WaproDataContext(_conn))
                {
                    context.Transaction = _trans;

                    string vatLetter = string.Empty;
                    
                    STAWKA_VAT_UE vatRow = context.STAWKA_VAT_UEs.Where(p => p.STAWKA == _stawka && p.SYM_KRAJU == country && p.AKTYWNY == 1).FirstOrDefault();
                    // The value returned is the row's STAWKA itself, not a code. For example, a
                    // matching row with STAWKA 8.00 returns 8.00. A missing or inactive
                    // country/rate pair returns 23.
                    if (vatRow != null && vatRow.ID_VATUE > 0)
                        decimal.TryParse(vatRow.STAWKA.ToString(), out result);
                    else
                        result = 23;

                }
                return result;


            }
            catch (Exception ex)
            {
                return result;
            }
        }

        /// <summary>
        /// Znajduje wartosc kod-symbol VAT na podstawie stawki
        /// </summary>
        /// <param name="_stawka">Stawka (np 8,00)</param>
        /// <param name="_conn">Połączenie SQL</param>
        /// <returns>Kod VAT w erp</returns>
        public static string znajdzKodVAT(decimal _stawka, SqlConnection _conn, SqlTransaction _trans)
        {
            string result = string.Empty;

            try
            {


                using (WaproDataContext context = new WaproDataContext(_conn))
                {
                    context.Transaction = _trans;

                    string vatLetter = string.Empty;


                    //sprawdz czy istnieje stawka i zwroc kod
                    STAWKA_VAT row = context.STAWKA_VATs.Where(p => p.STAWKA == _stawka).FirstOrDefault();

                    // No matching rate yields an empty string. Only an exception yields "23", so
                    // callers see different results for "missing" and "failed".
                    if(row != null)
                    {
                        result =  row.KOD_VAT;
                    }

                }
                return result;


            }
            catch (Exception ex)
            {
                result = "23";
                return result;
            }
        }

        /// <summary>
        /// Znajduje wartosc kod-symbol VAT na podstawie symbolu
        /// </summary>
        /// <param name="_symbol">Symbol VAT</param>
        /// <param name="_conn">Połączenie SQL</param>
        /// <returns>Kod VAT w erp</returns>
        public static string znajdzKodVAT(string _symbol, SqlConnection _conn, SqlTransaction _trans)
        {
            string result = string.Empty;

            try
            {


                using (WaproDataContext context = new WaproDataContext(_conn))
                {
                    context.Transaction = _trans;

                    string vatLetter = string.Empty;


                    //sprawdz czy istnieje stawka i zwroc kod
                    STAWKA_VAT row = context.STAWKA_VATs.Where(p => p.KOD_VAT == _symbol).FirstOrDefault();

                    if (row != null)
                    {
                        result = row.KOD_VAT;
                    }

                }
                return result;


            }
            catch (Exception ex)
            {
                result = "PTU_S";
                return result;
            }
        }

        /// <summary>
        /// Znajduje wersje SQL serwera
        /// </summary>
        /// <param name="conn">Polaczenie SQL</param>
        /// <returns>Wersja SQL</returns>
        public static decimal ZnajdzWersje(SqlConnection conn, SqlTransaction trans)
        {
            decimal result = 0;
            try
            {
                using (WaproDataContext context = new WaproDataContext(conn))
                {
                    context.Transaction = trans;

                    // This yields the major version plus one. For example, ProductMajorVersion 15
                    // gives 16.00. DECIMAL(4,2) holds at most 99.99.
                    string strZap = string.Format("SELECT CONVERT(DECIMAL(4,2), SERVERPROPERTY('ProductMajorVersion')) + 1");

                    decimal version = context.ExecuteQuery<decimal>(strZap).First();

                    result = version;

                }

            }
            catch (Exception ex)
            {

                // On any failure the version reads as 0, so callers comparing against a minimum
                // version treat the server as oldest.
                return result;
            }

            return result;


        }

        /// <summary>
        /// Sprawdza czy w baz danych znajduje istnieje omawiane pole
        /// </summary>
        /// <param name="name">Nazwa pola</param>
        /// <param name="typ">Typ pola</param>
        /// <returns></returns>
        public static string CheckCustomerField(string name, string typ, SqlConnection conn, SqlTransaction trans)
        {
            string result = string.Empty;
            
            try
            {

                using (WaproDataContext context = new WaproDataContext(conn))
                {
                    context.Transaction = trans;

                    // syscolumns is searched across every table, so a column with this name and
                    // xtype anywhere in the database counts as present. typ is compared against
                    // the numeric xtype type id.
                    string strSql = context.ExecuteQuery<string>("SELECT name FROM syscolumns WHERE name = {0} AND xtype ={1}", name, typ).FirstOrDefault();
                    
                    // FirstOrDefault gives null when no column matches, so the method returns an
                    // empty string. It returns the name only when the column was found.
                    if (strSql != null)
                    {

                        result = strSql;
                    }
                    
                }



            }
            catch (Exception ex)
            {
                result = string.Empty;
            }


            return result;
        }

        /// <summary>
        /// Sprawdza czy w baz danych znajduje istnieje omawiana forma dostawy
        /// </summary>
        /// <param name="nazwa">Nazwa formy dostawy</param>
        /// <returns></returns>
        public static decimal SprawdzFormeDostawy(string nazwa, SqlConnection conn, SqlTransaction trans)
        {
            decimal result;

            try
            {
                using (WaproDataContext context = new WaproDataContext(conn))
                {
                    context.Transaction = trans;


                    // The names are compared lower-cased and trimmed on both sides, so case and
                    // surrounding spaces do not matter. FirstOrDefault on the decimal id gives 0
                    // when no delivery method matches.
                    result = context.FORMA_DOSTAWies.Where(p => p.NAZWA.ToLower().Trim() == nazwa.ToLower().Trim()).Select(p => p.ID_FORMY_DOSTAWY).FirstOrDefault();

                }



            }
            catch (Exception)
            {
                result = 0;
            }


            return result;
        }

        /// <summary>
        /// Returns INDEKS_KATALOGOWY for the product id, or an empty string when neither table has
        /// it.
        /// </summary>
        public static string SymbolTowaru(decimal produkt, SqlConnection _conn, SqlTransaction _trans)
        {
            string result = string.Empty;
            //sprawdz czy istnieje towar

            try
            {
                using (WaproDataContext context = new WaproDataContext(_conn))
                {
                    context.Transaction = _trans;

                    if (context.ARTYKULs.Where(p => p.ID_ARTYKULU == produkt).Count() > 0)
                    {
                        // Single throws when more than one ARTYKUL row shares the id. That
                        // exception, or any other, moves the lookup to ARTYKUL8 in the catch.
                        result = context.ARTYKULs.Where(p => p.ID_ARTYKULU == produkt).Single().INDEKS_KATALOGOWY;
                        return result;
                    }
                }
               
            }
            catch (Exception)
            {
                try
                {
                    // This uses a new context on the same connection and transaction, because the
                    // first context is gone by this point.
                    using (WaproDataContext context = new WaproDataContext(_conn))
                    {
                        context.Transaction = _trans;
                        

                        if (context.ARTYKUL8s.Where(p => p.ID_ARTYKULU == produkt).Count() > 0)
                        {
                            result = context.ARTYKUL8s.Where(p => p.ID_ARTYKULU == produkt).Single().INDEKS_KATALOGOWY;
                            return result;
                        }
                    }
                }
                catch (Exception)
                {

                    return String.Empty;
                } 
                return String.Empty;
            }
            // Reached when ARTYKUL has no row for the id. ARTYKUL8 is consulted only after an
            // exception, not after an empty result.
            return String.Empty;
        
        }
       
    }


}
