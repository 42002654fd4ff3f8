/*
 * Writes custom fields and column values on articles, looks up default IDs, and zeroes stock on
 * size variants in the WAPRO database through LINQ to SQL. Every method opens its own
 * WaproDataContext on the shared conn and assigns the shared trans, so callers must set both
 * beforehand and decide on commit or rollback themselves. The write methods try one table and, if
 * that throws, repeat the work on the ARTYKUL table. Lookups return -1 instead of throwing, and
 * the instance values Tw_id, Tw_symbol and FirmaId select the rows involved.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using subiekt_api;
using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public partial class produkty : Produkt
    {
        /// <summary>
        /// Sets the custom field named by pole, from "pole1" to "pole10" in any letter case, to
        /// wartosc. ARTYKUL8 is tried first; if anything there throws, the same change is made on
        /// ARTYKUL. Returns true if either attempt succeeds. A name outside the ten cases changes
        /// nothing but still returns true.
        /// </summary>
        public bool SetPole(int _magazynID, int _magazynEmo, String pole, string wartosc, int NumerNaMagazynieGlownym)
        {
            // Here true means success. It is set to false only by the catch blocks.
            bool retError = true; // uzywamy tabeli ARTYKUL i ARTYKUL8
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    // The trigger statements below also run inside the caller's transaction, so
                    // they are committed or rolled back together with the field change.
                    db.Transaction = trans; 
                    // Triggers on ARTYKUL are disabled for the ARTYKUL8 update and enabled again
                    // once the update has finished, whether or not it succeeded.
                    db.ExecuteCommand("ALTER TABLE ARTYKUL DISABLE TRIGGER ALL");
                    try
                    {

                    // Because && binds tighter than ||, rows match when they belong to Tw_id in
                    // either store, or when ID_ARTYKULU_PROD equals NumerNaMagazynieGlownym in any
                    // store.
                    foreach (ARTYKUL8 t in db.ARTYKUL8s.Where(
                            p => p.ID_ARTYKULU_PROD == Tw_id
                            && (p.ID_MAGAZYNU == _magazynID || p.ID_MAGAZYNU == _magazynEmo)
                            || p.ID_ARTYKULU_PROD == NumerNaMagazynieGlownym))
                    {
                        switch (pole.ToLower())
                        {
                            case "pole1":
                                t.POLE1 = wartosc;
                                break;

                            case "pole2":
                                t.POLE2 = wartosc;
                                break;

                            case "pole3":
                                t.POLE3 = wartosc;
                                break;
                            case "pole4":
                                t.POLE4 = wartosc;
                                break;

                            case "pole5":
                                t.POLE5 = wartosc;
                                break;

                            case "pole6":
                                t.POLE6 = wartosc;
                                break;
                            case "pole7":
                                t.POLE7 = wartosc;
                                break;

                            case "pole8":
                                t.POLE8 = wartosc;
                                break;

                            case "pole9":
                                t.POLE9 = wartosc;
                                break;
                            case "pole10":
                                t.POLE10 = wartosc;
                                break;
                        }
                    }
                    // All row changes are written in one batch. No match or an unknown field name
                    // gives an empty batch, which still counts as success.
                    db.SubmitChanges();
                    retError = true;        //ok        
                    }
                    finally
                    {
                        db.ExecuteCommand("ALTER TABLE ARTYKUL ENABLE TRIGGER ALL");
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including the trigger statements, sends control to the ARTYKUL
                // fallback below. The exception itself is discarded.
                retError = false;   //blad
            }

            if (!retError)
            {
                try
                {

                    retError = true; // uzywamy tabeli ARTYKUL 
                    using (WaproDataContext db = new WaproDataContext(conn))
                    {
                        db.Transaction = trans;
                        // Unlike the first attempt, only rows of Tw_id in the two given stores are
                        // updated. NumerNaMagazynieGlownym is not used here.
                        foreach (ARTYKUL t in db.ARTYKULs.Where(
                                p => p.ID_ARTYKULU_PROD == Tw_id
                                && (p.ID_MAGAZYNU == _magazynID || p.ID_MAGAZYNU == _magazynEmo)))
                        {
                            switch (pole.ToLower())
                            {
                                case "pole1":
                                    t.POLE1 = wartosc;
                                    break;

                                case "pole2":
                                    t.POLE2 = wartosc;
                                    break;

                                case "pole3":
                                    t.POLE3 = wartosc;
                                    break;
                                case "pole4":
                                    t.POLE4 = wartosc;
                                    break;

                                case "pole5":
                                    t.POLE5 = wartosc;
                                    break;

                                case "pole6":
                                    t.POLE6 = wartosc;
                                    break;
                                case "pole7":
                                    t.POLE7 = wartosc;
                                    break;

                                case "pole8":
                                    t.POLE8 = wartosc;
                                    break;

                                case "pole9":
                                    t.POLE9 = wartosc;
                                    break;
                                case "pole10":
                                    t.POLE10 = wartosc;
                                    break;
                            }
                        }
                        db.SubmitChanges();
                        retError = true;        //ok          
                    }
                }
                catch (Exception)
                {
                    retError = false;   //blad
                }
            }

            // false only when both attempts threw.
            return retError;
        }

        /// <summary>
        /// Runs UPDATE tabela SET pole = wartosc WHERE poczym = _produktID. Table and column names
        /// are quoted identifiers, and the trimmed value is sent as a command parameter. On failure
        /// the exception message is stored in ErrMsg and false is returned.
        /// </summary>
        public bool SetParametr(int _produktID, String tabela, String pole, string wartosc, string poczym)
        {
            bool output = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;

                    string cmd = string.Empty;
                    // Any table name containing DOKUMENT_ZEW_VAT also gets its
                    // MODYFIKOWANA_PRZEZ_WAPRO column stamped with today's day number.
                    if (tabela.Contains("DOKUMENT_ZEW_VAT"))
                    {
                        DateTime data = DateTime.Now;
                        // The day number is the whole OLE Automation day count plus 36161. For
                        // example, a floor of 45000 gives 81161.
                        Int32 currentDate = ((Int32)Math.Floor(data.ToOADate()) + 36161);
                        // The doubled braces leave {1} in the text for ExecuteCommand to bind to
                        // wartosc. The day number is placed in the text directly.
                        cmd = String.Format("UPDATE {0} SET {1} = {{1}}, MODYFIKOWANA_PRZEZ_WAPRO = '{3}' WHERE {2} = @id", QuoteSqlName(tabela), QuoteSqlName(pole), QuoteSqlName(poczym), currentDate);
                    }
                    else
                    {
                        cmd = String.Format("UPDATE {0} SET {1} = {{1}} WHERE {2} = @id", QuoteSqlName(tabela), QuoteSqlName(pole), QuoteSqlName(poczym));
                    }

                    // @id is replaced with the integer's text, so the WHERE value is inlined. Only
                    // the {1} placeholder is used, and it becomes the trimmed wartosc parameter.
                    db.ExecuteCommand(cmd.Replace("@id", _produktID.ToString()), _produktID, wartosc.Trim());

                    output = true;
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                output = false;
            }
            return output;
        }

        /// <summary>
        /// Quotes each dot-separated part after removing existing brackets. For example, "
        /// dbo.[ARTYKUL] " becomes [dbo].[ARTYKUL]; QuoteIdentifier doubles any ] inside a part.
        /// </summary>
        private static string QuoteSqlName(string name)
        {
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                return string.Join(".", name.Trim().Split('.')
                    .Select(p => builder.QuoteIdentifier(p.Trim().TrimStart('[').TrimEnd(']'))));
            }
        }
        /// <summary>
        /// zwraca ID artykulu produktu
        /// </summary>
        /// <param name="_produkt"></param>
        /// <returns></returns>
        public Int32 GetArtykulPROD(Int32 _produkt)
        {
            decimal _ret = 0;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    // First throws when no article has this ID, which the catch turns into -1.
                    _ret = (decimal) db.ARTYKULs.Where(l => l.ID_ARTYKULU == _produkt).Select(l => l.ID_ARTYKULU_PROD).First();
                    return (Int32)_ret;
                }
            }
            catch
            {
                // -1 covers both "not found" and any database error.
                return -1;
            }
        }

        /// <summary>
        /// Returns the ID of a category in the given store, or -1 if there is none or on error. No
        /// ordering is applied, so the database decides which category comes first.
        /// </summary>
        public Int32 GetDefaultKat(Int32 _magID)
        {
            decimal _ret = 0;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    _ret = (decimal) db.KATEGORIA_ARTYKULUs.Where(
                        kat => kat.ID_MAGAZYNU == _magID).Select(z => z.ID_KATEGORII).First();
                    return (Int32)_ret;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the price ID with the lowest KOLEJNOSC for FirmaId, or -1 if the company has no
        /// prices or the query fails.
        /// </summary>
        public Int32 GetCenaDomyslna()
        {
            decimal _ret = 0;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    _ret = (decimal)db.CENAs.Where(
                        cn => cn.ID_FIRMY == FirmaId).OrderBy(p => p.KOLEJNOSC).First().ID_CENY;
                    return (Int32)_ret;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Zeroes STAN on every ARTYKUL whose INDEKS_KATALOGOWY contains Tw_symbol followed by "-".
        /// Contains matches anywhere, so symbol AB hits AB-42 and also XAB-42.
        /// </summary>
        public override bool UkryjRozmiary()
        {
            bool output = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    foreach (ARTYKUL t in db.ARTYKULs.Where(a => a.INDEKS_KATALOGOWY.Contains(Tw_symbol + "-")))
                    {
                        t.STAN = 0;
                        // Changes are submitted row by row, so rows done before a failure stay
                        // written in the caller's transaction.
                        db.SubmitChanges();
                    }
                    output = true;
                }
            }
            catch
            {
                // Returns true on every path, including errors.
                output = true;
            }

            return output;
        }
        /// <summary>
        /// Same stock zeroing on ARTYKUL8. If that throws, it runs UkryjRozmiary on ARTYKUL
        /// instead, and it returns true on every path.
        /// </summary>
        public bool UkryjRozmiary8s()
        {
            bool output = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;

                    foreach (ARTYKUL8 t in db.ARTYKUL8s.Where(a => a.INDEKS_KATALOGOWY.Contains(Tw_symbol + "-")))
                    {
                        t.STAN = 0;
                        db.SubmitChanges();
                    }
                    output = true;
                }
            }
            catch (Exception)
            {
                if (UkryjRozmiary())
                    return true;
                output = true;
            }

            return output;
        }
    }
}
