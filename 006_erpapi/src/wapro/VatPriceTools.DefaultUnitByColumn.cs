/*
 * Finds the unit record for one article in one firm by joining the article to its unit through one
 * of several unit columns, chosen by a mode string. Queries run on the caller's open connection
 * and inside the caller's transaction. Returns null when nothing matches or when anything fails.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {
        public static JEDNOSTKA znajdzDomyslnaJednostkeSprzedazy(int _firmaId, int towarId, string domyslnaJednostka, SqlConnection _conn, SqlTransaction _trans)
        {
            try {

                using (WaproDataContext db = new WaproDataContext(_conn))
                {
                    // Commands on a connection with an open local transaction must be enlisted in
                    // it, or ADO.NET rejects them.
                    db.Transaction = _trans;
                    // Each case differs only in which unit column of the article is joined to the
                    // unit table.
                    switch (domyslnaJednostka)
                    {
                        case "Tworzenie tagu":
                            // FirstOrDefault gives null when the article has no unit in that
                            // column or the unit belongs to another firm.
                            return db.ARTYKULs.Join(db.JEDNOSTKAs, a => a.ID_JEDNOSTKI, j => (decimal?)j.ID_JEDNOSTKI, (a, j) => new { towar = a, jednostka = j }).Where(x => (x.towar.ID_ARTYKULU == (decimal)towarId) && (x.jednostka.ID_FIRMY == _firmaId)).Select(x => x.jednostka).FirstOrDefault();
                        case "Tworzenie opakowania zb.":
                            return db.ARTYKULs.Join(db.JEDNOSTKAs, a => a.ID_JEDNOSTKI_ZAK, j => (decimal?)j.ID_JEDNOSTKI, (a, j) => new { towar = a, jednostka = j }).Where(x => (x.towar.ID_ARTYKULU == (decimal)towarId) && (x.jednostka.ID_FIRMY == _firmaId)).Select(x => x.jednostka).FirstOrDefault();
                        case "Tworzenie karty prod.":
                            return db.ARTYKULs.Join(db.JEDNOSTKAs, a => a.ID_JEDNOSTKI_SPRZ, j => (decimal?)j.ID_JEDNOSTKI, (a, j) => new { towar = a, jednostka = j }).Where(x => (x.towar.ID_ARTYKULU == (decimal)towarId) && (x.jednostka.ID_FIRMY == _firmaId)).Select(x => x.jednostka).FirstOrDefault();
                        case "Tworzenie recept.":
                            return db.ARTYKULs.Join(db.JEDNOSTKAs, a => a.ID_JEDNOSTKI_REF, j => (decimal?)j.ID_JEDNOSTKI, (a, j) => new { towar = a, jednostka = j }).Where(x => (x.towar.ID_ARTYKULU == (decimal)towarId) && (x.jednostka.ID_FIRMY == _firmaId)).Select(x => x.jednostka).FirstOrDefault();
                        default:
                            // Any unlisted mode, including null, joins on ID_JEDNOSTKI_SPRZ, the
                            // same column as "Tworzenie karty prod.".
                            return db.ARTYKULs.Join(db.JEDNOSTKAs, a => a.ID_JEDNOSTKI_SPRZ, j => (decimal?)j.ID_JEDNOSTKI, (a, j) => new { towar = a, jednostka = j }).Where(x => (x.towar.ID_ARTYKULU == (decimal)towarId) && (x.jednostka.ID_FIRMY == _firmaId)).Select(x => x.jednostka).FirstOrDefault();
                    }


                }
            }catch (Exception e){
                // Query errors also return null, so callers see a failure the same as "no unit
                // found".
                return null;
            }
        }
    }
}
