/*
 * Keeps the sl_engines table in line with the shop types a license reports, and tells which engine
 * names use token refresh. GetAndSave opens ModelERP on the given connection string and loads
 * TypSklepow for the license, the version and SoftID. For each entry, it inserts a row when its
 * en_Id is absent or rewrites the row when present. Exceptions inside the try block are caught and
 * reported through Wyjscie instead of being thrown.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.DataNew;
using System;
using System.Data.Entity;
using System.Linq;

namespace ixraLio.Eksport
{
    public class getEngine
    {
        
        public static getEngine.Wyjscie GetAndSave(string jakaWersja, getEngine.Wejscie In)
        {
            getEngine.Wyjscie result = new getEngine.Wyjscie();
            result.Zwrot = true;
            result.ErrMsg = string.Empty;
            ixraLio.objekty.licencje oLicencja = null;
            try
            {
                using (ModelERP _erp = new ModelERP(In.ConnStr))
                {
                    oLicencja = new ixraLio.objekty.licencje(In.uLicencja);
                    oLicencja.Wersja = jakaWersja;
                    oLicencja.GetSklepy(In.SoftID);
                    if (oLicencja.TypSklepow.Count<ixraLio.objekty.sklepy>() > 0)
                    {
                        foreach (ixraLio.objekty.sklepy skl in oLicencja.TypSklepow)
                        {
                            // Upsert keyed on en_Id: an existing row gets en_Nazwa from the
                            // license data. Each shop type costs one lookup query plus one write.
                            if (_erp.sl_engines.Where(x => x.en_Id == skl.Id).FirstOrDefault() == null)
                                _erp.SingleInsert(new sl_engine()
                                {
                                    en_Id = skl.Id,
                                    en_Nazwa = skl.Nazwa
                                });
                            else
                                _erp.SingleUpdate(new sl_engine()
                                {
                                    en_Id = skl.Id,
                                    en_Nazwa = skl.Nazwa
                                });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Zwrot starts true, so this is the only place it becomes false. The exception
                // text is appended to a fixed Polish prefix.
                result.Zwrot = false;
                result.ErrMsg = "Błąd przy podbieraniu silników sklepu. Opis: " + ex.Message;
            }
            finally
            {
                oLicencja = null;
            }
            return result;
        }

        public static bool GetTokenRefresh(string engine)
        {
            // apiloOrErpbox is 1 only for "Apilo" or "ERPBOX"; the comparison is exact and case-sensitive.
            int apiloOrErpbox = (engine == "Apilo" ? 1 : (engine == "ERPBOX" ? 1 : 0)) == 0 ? 0 : 1;
            // True for exactly "Shopify", "Apilo" and "ERPBOX". Any other value, including null or
            // "shopify", gives false.
            if (engine != "Shopify" && apiloOrErpbox == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Input to GetAndSave: ConnStr opens ModelERP, while SoftID and uLicencja select the shop
        /// types.
        /// </summary>
        public class Wejscie
        {
            public string ConnStr { get; set; }

            public string App { get; set; }

            public int SoftID { get; set; }

            public Licencja uLicencja { get; set; }
        }

        /// <summary>
        /// Result of GetAndSave: Zwrot is true on success; otherwise ErrMsg holds the failure text.
        /// </summary>
        public class Wyjscie
        {
            public string ErrMsg { get; set; }

            public bool Zwrot { get; set; }
        }
    }
}
