/*
 * Writes a list of category-relation cache entries back to the CacheShop table for the current
 * settings id. New entries that already have a row are bulk-updated, update-flagged entries that
 * have a row are bulk-deleted, and new entries with no row are bulk-inserted, in that order.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : Telerik.WinControls.UI.RadForm
    {
        public static string GetCategoryShopName(string kategoria)
        {
            return string.Empty;
        }
        private void UpdateCache(List<ixraLio.Eksport.Interface.Produkt.DictionaryShop> currentCache)
        {
            try
            {
                using (var db = new wapro2sklep.model.emow2s(Form1.GetConnStr(Form1.ClsConnection.Server, 10)))
                {
                    //aktualizuj wpisy (buildHash)
                    var newItem = currentCache.Where(x => x.isNew == true).Select(x => new wapro2sklep.model.CacheShop() { buildHash = x.buildHash, Cat = x.category, CatId = x.category_id.ToString(), ObjectId = x.inventory_id.ToString(), ObjectName = "relation_category", Settings = IdUstawienia });
                    var upItem = currentCache.Where(x => x.isUpdate == true).Select(x => new wapro2sklep.model.CacheShop() { buildHash = x.buildHash, Cat = x.category, CatId = x.category_id.ToString(), ObjectId = x.inventory_id.ToString(), ObjectName = "relation_category", Settings = IdUstawienia });

                    // This is an in-memory join: each time it is enumerated, the rows for this
                    // settings id are read from the database and matched on the CatId and ObjectId
                    // pair.
                    var items = from ni in newItem
                                join gr in db.CacheShops.Where(x => x.Settings == IdUstawienia) on new { CatId = ni.CatId, ObjectId = ni.ObjectId } equals new { CatId = gr.CatId, ObjectId = gr.ObjectId }
                                select ni;

                    if (items.ToList().Count > 0)
                    {
                        db.BulkUpdate(items);
                    }

                    var ugh = from n in upItem
                              join cs in db.CacheShops.Where(x => x.Settings == IdUstawienia) on new { CatId = n.CatId, ObjectId = n.ObjectId } equals new { CatId = cs.CatId, ObjectId = cs.ObjectId }
                              select n;

                    if (ugh.ToList().Count > 0)
                    {
                        db.BulkDelete(ugh);
                    }

                    // nowe w kategoriach
                    var newTimes = from a in newItem
                                   join b in db.CacheShops.Where(x => x.Settings == IdUstawienia) on new { CatId = a.CatId, ObjectId = a.ObjectId, ObjectName = a.ObjectName } equals new { CatId = b.CatId, ObjectId = b.ObjectId, ObjectName = b.ObjectName } into atoms2Group
                                   from a2g in atoms2Group.DefaultIfEmpty()
                                   where a2g == null
                                   select a;
                    if (newTimes.Count() > 0)
                    {
                        db.BulkInsert(newTimes);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed and logged with an "A " prefix, and only when evLog is set.
                if (evLog != null) evLog.WriteEntry("A " + ex.Message, bralaVik.Helpers.New.EventType.Error);
            }
        }
    }
}
