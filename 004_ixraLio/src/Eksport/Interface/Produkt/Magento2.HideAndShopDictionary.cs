/*
 * Hides shop products in parallel and builds a cached dictionary of the Magento 2 shop's
 * attributes, their select options and attribute-set mappings. Ukryj reads product-to-shop records
 * from the database and runs UkryjProdukt for each qualifying code on its own task. GetDane fills
 * the shared CacheObject list from the shop's REST attribute list and then from the
 * attribute_set_map table. UpdateCache only hands that list back, so GetDane must run first for it
 * to hold data. Each method here catches its errors and either logs them to evLog or drops them.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Magento2 : IProdukt
    {
        /// <summary>
        /// Returns true unless an exception escapes the loading or the waiting. A failure in any
        /// single task surfaces from Task.WaitAll as an exception, so one failed product turns the
        /// whole result to false and is logged once.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            bool result = true;
            try
            {
                List<Task> tasks = new List<Task>();
                // Only records with psk_Atrybut equal to 0 and a positive shop id are hidden. The
                // foreach variable is fresh on each pass, so each task's lambda sees its own
                // record.
                foreach (produkty_sklep record in DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog).Where(a => a.psk_Atrybut == 0L && a.psk_IdSklepu > 0L))
                {
                    Task task = new Task(() =>
                    {
                        UkryjProdukt(record.psk_Kod);
                    });
                    task.Start();
                    tasks.Add(task);
                }
                // Blocks until every task has finished, so the method does not return while hides
                // are still running. With no qualifying records the array is empty and this
                // returns at once.
                Task.WaitAll(tasks.ToArray());
            }
            catch (Exception ex)
            {
                result = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Blad
                });
            }
            return result;
        }
        /// <summary>
        /// Fetches the configurable-product options for one SKU. If the request throws, the error
        /// is logged and the empty list made at the start is returned, while a null returned by
        /// DoRequest is passed back as null.
        /// </summary>
        List<AttrItemOption> GetOptions(ixraLio.Eksport.Shops.Magento2 conn, string sku)
        {
            List<AttrItemOption> ret = new List<AttrItemOption>();
            try
            {
                string errorText = string.Empty;
                // The SKU is placed both in the path and as the value of an exact-match (eq)
                // filter on the sku field.
                string url = "configurable-products/" + sku + "/options/all?searchCriteria[filterGroups][0][filters][0][field]=sku&searchCriteria[filterGroups][0][filters][0][value]=" + sku + "&searchCriteria[filterGroups][0][filters][0][conditionType]=eq";
                ret = conn.DoRequest<List<AttrItemOption>>(url, SendHelperREST.TypeREST.GET, null, false, null);
                errorText = ((conn.LastStatusCode != 200 || ret == null) ? ("Błąd:" + conn.LastStatusCode.ToString() + ", Opis:" + conn.LastResponseBody) : string.Empty);
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Blad
                });
            }
            return ret;
        }

        /// <summary>
        /// Does not contact the shop. It returns the list as last built by GetDane, which is still
        /// null if GetDane has not run.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }
        /// <summary>
        /// Adds to the cache rather than rebuilding it, so entries from earlier calls stay.
        /// Attribute entries already present keep their old name and id, while matching options get
        /// a new name and timestamp.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            if (CacheObject == null)
            {
                CacheObject = new List<DictionaryShop>();
            }
            try
            {
                var conn = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);
                // Any failure from here to the end of the attribute loop is swallowed by the empty
                // catch. The cache keeps whatever was added before the error, and the set map step
                // still runs.
                var attrs = conn.DoListRequest<Magento2.AttrSearchObject, Magento2.AttrItem>("products/attributes", SendHelperREST.TypeREST.GET, null, null);
                if (attrs != null)
                {
                    foreach (Magento2.AttrItem attr in attrs)
                    {
                        // Dodaj atrybut
                        var existingAttr = CacheObject.Where(a => a.Typ == TypDictionary.Field && a.SKU == attr.attribute_code).FirstOrDefault();
                        // Attributes are matched by attribute_code among Field entries, so the
                        // same code is not added twice across calls.
                        if (existingAttr == null)
                        {
                            CacheObject.Add(new DictionaryShop()
                            {
                                Id = (long)attr.attribute_id,
                                SKU = attr.attribute_code,
                                Name = !string.IsNullOrEmpty(attr.default_frontend_label) ? attr.default_frontend_label : attr.attribute_code,
                                Typ = TypDictionary.Field,
                                IsUpdated = true
                            });
                        }

                        // Dodaj wartości parametru (opcje dla select/multiselect)
                        if (attr.frontend_input == "select" || attr.frontend_input == "multiselect")
                        {
                            if (attr.options != null && attr.options.Length > 0)
                            {
                                // Options whose label is empty or only whitespace are skipped.
                                foreach (var opt in attr.options.Where(o => !string.IsNullOrEmpty(o.label) && o.label.Trim() != ""))
                                {
                                    // Options are keyed by parent attribute code plus the option
                                    // value as text, with a missing value becoming "0". For
                                    // example, two valueless options labelled A and B under one
                                    // attribute both map to SKU "0": the first adds one entry and
                                    // the second overwrites its name with B.
                                    var existingOpt = CacheObject.Where(a => a.Typ == TypDictionary.FieldValue && a.ParentSKU == attr.attribute_code && a.SKU == (opt.value.HasValue ? opt.value.Value.ToString() : "0")).FirstOrDefault();
                                    if (existingOpt == null)
                                    {
                                        CacheObject.Add(new DictionaryShop()
                                        {
                                            Id = opt.value.HasValue ? (long)opt.value.Value : 0,
                                            SKU = opt.value.HasValue ? opt.value.Value.ToString() : "0",
                                            Name = opt.label,
                                            ParentId = (long)attr.attribute_id,
                                            ParentSKU = attr.attribute_code,
                                            Typ = TypDictionary.FieldValue,
                                            IsUpdated = true
                                        });
                                    }
                                    else
                                    {
                                        // SKU is rewritten with the same key it was found by, so
                                        // only Name, Updated and IsUpdated actually change.
                                        existingOpt.SKU = opt.value.HasValue ? opt.value.Value.ToString() : "0";
                                        existingOpt.Name = opt.label;
                                        existingOpt.Updated = DateTime.Now;
                                        existingOpt.IsUpdated = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            // Dodaj domyślne mapowanie zestawów atrybutów
            if (CacheObject.Where(a => a.Typ == TypDictionary.Attribute && a.AdditionalInformation == "set_map").Count() == 0)
            {
                // The attribute_set_map query runs only while the cache holds no set_map entries.
                // If the table has no rows for this shop, nothing is added and the query runs
                // again on every call. Any database error is dropped and leaves the cache as it
                // was.
                try
                {
                    using (System.Data.SqlClient.SqlConnection connDb = new System.Data.SqlClient.SqlConnection(Wejscie.ConnStrEmo))
                    {
                        connDb.Open();
                        using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT asm_GrupaId, asm_SetId FROM attribute_set_map WHERE asm_Sklep = @sklep", connDb))
                        {
                            cmd.Parameters.AddWithValue("@sklep", Wejscie.IdUstawienia);
                            try
                            {
                                using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        // The second column, asm_SetId, becomes Id and the first,
                                        // asm_GrupaId, becomes SKU as text. For example, a row
                                        // with group 5 and set 12 gives Id 12 and SKU "5".
                                        CacheObject.Add(new DictionaryShop()
                                        {
                                            Id = reader.GetInt32(1),
                                            SKU = reader.GetInt32(0).ToString(),
                                            Name = "set_map",
                                            Typ = TypDictionary.Attribute,
                                            AdditionalInformation = "set_map"
                                        });
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }
            // Returns the same list instance held in CacheObject, so callers share it with later
            // GetDane and UpdateCache calls.
            return CacheObject;
        }
    }
}
