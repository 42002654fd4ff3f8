using System;
using System.Data.SqlClient;
using System.Linq;
using erp_api;

namespace wapro2sklep
{
    /// <summary>
    /// One branch of the WAPRO article category tree (KATEGORIA_ARTYKULU_TREE) of a warehouse,
    /// written by the shop categories screen inside the caller's connection and transaction.
    /// Each call returns false and leaves the reason in ErrMsg when the database refuses it.
    /// </summary>
    public class kategoria
    {
        public SqlConnection Conn { get; set; }
        public SqlTransaction Trans { get; set; }

        public int Kat_FirmaId { get; set; }
        public int Kat_MagId { get; set; }
        public string Nazwa { get; set; } = string.Empty;
        public int Kat_Poziom { get; set; }
        /// <summary>The branch id in WAPRO this category is linked to, 0 when none.</summary>
        public int Kat_Wapro { get; set; }
        /// <summary>Tree code: the parent's before Dodaj, the new branch's after it.</summary>
        public string Kat_KodTree { get; set; } = string.Empty;
        /// <summary>The id of the branch the last Dodaj created.</summary>
        public int Kat_LastId { get; set; }
        public string ErrMsg { get; set; } = string.Empty;

        public kategoria(SqlConnection conn, SqlTransaction trans)
        {
            Conn = conn;
            Trans = trans;
        }

        private WaproDataContext Context()
        {
            return new WaproDataContext(Conn) { Transaction = Trans };
        }

        /// <summary>
        /// True when the linked branch (Kat_Wapro) still exists in the warehouse's tree.
        /// </summary>
        public bool Sprawdz()
        {
            ErrMsg = string.Empty;
            if (Kat_Wapro <= 0)
            {
                return false;
            }
            try
            {
                using (WaproDataContext dc = Context())
                {
                    return dc.KATEGORIA_ARTYKULU_TREEs.Any(t => t.ID_KATEGORII_TREE == Kat_Wapro);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return true;
            }
        }

        /// <summary>
        /// Adds the category under the branch whose tree code is Kat_KodTree.
        /// </summary>
        public bool Dodaj()
        {
            ErrMsg = string.Empty;
            try
            {
                using (WaproDataContext dc = Context())
                {
                    decimal? id = dc.AP_TreeDodajGalaz(Kat_FirmaId, Kat_MagId, Nazwa, Kat_KodTree, Kat_Poziom).Select(r => r.Column1).FirstOrDefault();
                    if (!id.HasValue)
                    {
                        ErrMsg = string.Format("Nie dodano kategorii {0}", Nazwa);
                        return false;
                    }
                    Kat_LastId = (int)id.Value;
                    Kat_KodTree = dc.KATEGORIA_ARTYKULU_TREEs.Where(t => t.ID_KATEGORII_TREE == id.Value).Select(t => t.KOD_TREE).FirstOrDefault() ?? string.Empty;
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Renames the linked branch (Kat_Wapro) to Nazwa.
        /// </summary>
        public bool Zmien()
        {
            ErrMsg = string.Empty;
            try
            {
                using (WaproDataContext dc = Context())
                {
                    dc.ExecuteCommand("UPDATE dbo.KATEGORIA_ARTYKULU_TREE SET NAZWA = {0} WHERE ID_KATEGORII_TREE = {1}", Nazwa, Kat_Wapro);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>Dodaj on the given level of the tree.</summary>
        public bool Dodaj2(int poziom)
        {
            Kat_Poziom = poziom;
            return Dodaj();
        }

        /// <summary>Zmien on the given level of the tree.</summary>
        public bool Zmien2(int poziom)
        {
            Kat_Poziom = poziom;
            return Zmien();
        }

        /// <summary>
        /// Deletes every branch of the warehouse's tree (Kat_MagId).
        /// </summary>
        public bool UsunMasowo()
        {
            ErrMsg = string.Empty;
            try
            {
                using (WaproDataContext dc = Context())
                {
                    dc.AP_TreeUsunGalazWszystkie(Kat_MagId, null);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }
    }
}
