/*
 * Pulls stock quantities from the current ERP database and from any extra databases listed in the
 * settings. It merges them into the shop's stany table and reloads the lead-time and status lists
 * the form keeps. It also reads the picture folder path and, on request, clears shop product data
 * or cache. ZaladujStany visits the current database first, so that pass replaces lStany and loads
 * lCzasDostepnosc, lCzasRealizacji, _czasSkuById and lFields, while later passes append to lStany.
 * After each database pass, when its conditions hold, the stock gathered so far is written to
 * stany and joined with the lead-time view into lStanyCzas.
 */
using bralaVik.Rejestry.Helpers;
using lormeVan.Get.Query;
using ixraLio.Eksport.Interface.Obrazki;
using Microsoft.Win32.TaskScheduler;
using Telerik.WinControls.Data;
using wapro2sklep.Formatki;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.model;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ServiceProcess;
using System.Transactions;
using System.Windows.Controls;
using allegro_api;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using calbetro.Connection;
using bralaVik;
using bralaVik.Helpers;
using ixraLio.Eksport.Interface;
using erp_api;
using Newtonsoft.Json;
using subiekt_api;
using Telerik.WinControls.UI;
using wapro2sklep.Properties;
using Task = System.Threading.Tasks.Task;
using System.Data.Entity;
using System.Diagnostics.Eventing.Reader;
using System.IO.Compression;
using System.Web;
using System.Data.SqlClient;
using Telerik.WinControls;
using Z.EntityFramework.Extensions;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI.Data;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Threading.Tasks;
using System.Xml.Serialization;
using wapro2sklep.model.ViewModels;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : RadForm
    {
        /// <summary>
        /// Reads the shop's stock and lead-time data into the form's lists and the stany table; it
        /// returns nothing and reports failure only through errMsg and evLog.
        /// </summary>
        public void ZaladujStany()
        {
            // Number of type-2 lead-time rows assigned to this shop; a non-zero count enables the
            // per-database query and the stany rewrite even when no warehouse ids were collected.
            int ilePrzypisan = 0;
            try
            {
                // ReadUncommitted lets these reads proceed without waiting on locks, at the cost
                // of possibly seeing uncommitted rows; every context below follows the same
                // pattern.
                using (var ctx = new emow2s(ConnEmo.ConnectionString))
                using (TransactionScope tscope = new TransactionScope(TransactionScopeOption.Required,
                    new TransactionOptions()
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                    }))
                {
                    // Opening the connection explicitly keeps the context on one connection for
                    // the whole scope, and a CommandTimeout of 0 lets long queries run without a
                    // limit.
                    ctx.Database.Connection.Open();
                    ctx.Database.CommandTimeout = 0;
                    ilePrzypisan = ctx.czas_realizacji.Count(w =>
                        w.czasr_Sklep == (int?)IdUstawienia && w.czasr_Typ == (int?)2);
                    tscope.Complete();
                }
                var lMagazyny = GetMagazyny(IdUstawienia);
                var czyStanWieleBaz = uProdukty.CzyStanWieleBaz;
                var stanWieleBaz = uProdukty.StanWieleBaz;

                var currentDB = Form1.GetERPDatabase();
                // The current ERP database is always first in lBazy, which matters because its
                // pass replaces lStany and later passes append to it.
                var lBazy = new List<string>() { currentDB };
                if (czyStanWieleBaz)
                {
                    // Extra names come from a comma-separated setting and are trimmed, so "A, B"
                    // yields A and B.
                    foreach (var vb in stanWieleBaz.Split(','))
                    {
                        lBazy.Add(vb.Trim());
                    }
                }
                // Warehouse ids belonging to other databases are offset by the database number
                // times this range, so each database owns its own block of ids.
                var zakresIDMagazynu = 100000;
                foreach (var dbName in lBazy)
                {
                    try
                    {
                        var wstawienie = string.Empty;

                        // For example, a database number of 3 gives a base of 3 * 100000 = 300000.
                        var idBaza = s_mag.GetNumber(dbName) * zakresIDMagazynu;

                        // Stock warehouses (mkt_Typ 0, mkt_WFMag 1) decide which ids count for
                        // extra databases, while warehouses with mkt_TypTowaruVp 1 are the ones
                        // left out for the current database.
                        var lFilterStany = lMagazyny.Where(m => m.mkt_Typ == 0 && m.mkt_WFMag == 1).ToList();
                        var lFilterCzasRealizacji = lMagazyny.Where(m => m.mkt_TypTowaruVp == 1).ToList();

                        // jakieMagazyny holds the selected warehouse ids as a comma-separated
                        // list; an entry that is not a number parses as 0.
                        foreach (var vm in jakieMagazyny.Split(','))
                        {
                            int magId = 0;
                            int.TryParse(vm.Trim(), out magId);

                            var magDef = lFilterStany.FirstOrDefault(p => p.mag_MagazynId == magId);
                            // Extra databases take only selected ids that are stock warehouses,
                            // rebased to that database's own numbering; the current database takes
                            // every selected id unchanged unless it is in the mkt_TypTowaruVp
                            // list.
                            if (currentDB != dbName)
                            {
                                if (magDef != null)
                                {
                                    // Removes the database's block base. For example,
                                    // 200005 - 200000 = 5.
                                    magId = magId - idBaza;
                                    wstawienie += $"{magId},";
                                }
                            }
                            else
                            {
                                // magDef is reused here for the exclusion lookup, so the
                                // stock-warehouse match found above plays no part for the current
                                // database.
                                magDef = lFilterCzasRealizacji.FirstOrDefault(w => w.mag_MagazynId == magId);
                                if (magDef == null)
                                {
                                    wstawienie += $"{magId},";
                                }
                            }
                        }

                        // wstawienie.Count() is the string's length, so the database is queried
                        // when any id was collected, when stanyZmagazynow is set, or when the shop
                        // has type-2 assignments.
                        if (stanyZmagazynow || ilePrzypisan > 0 || wstawienie.Count() > 0)
                        {
                            using (var ctx = new emow2s(Form1.GetConnStr(dbName, 10)))
                            using (TransactionScope tscope = new TransactionScope(TransactionScopeOption.Required,
                                new TransactionOptions()
                                {
                                    IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                                }))
                            {
                                ctx.Database.Connection.Open();
                                ctx.Database.CommandTimeout = 0;

                                // Drops the separator left after the last id, so "5,7," becomes
                                // "5,7".
                                wstawienie = wstawienie.TrimEnd(',');

                                // The configured ExportWarehouse SQL receives the id list and the
                                // product symbol setting through string.Format placeholders; the
                                // value 1 passed to SqlQuery below becomes its first SQL
                                // parameter.
                                var query = string.Format(ConfigurationManager.GetWartosc(IdProgramu, "ExportWarehouse"),
                                    wstawienie, uProdukty.SklepSymbolProduktu);

                                if (currentDB == dbName)
                                {
                                    // The current database's result replaces lStany instead of
                                    // adding to it, and each row is tagged with the database it
                                    // came from.
                                    lStany = ctx.Database.SqlQuery<ExportWarehouse>(query, 1).ToList();
                                    foreach (var vV in lStany)
                                    {
                                        vV.DBName = dbName;
                                    }

                                    // IdUstawienia goes in as a SQL parameter and the CASE turns
                                    // czasr_Sklep into 1 for this shop and 0 for any other; the
                                    // other CASEs reduce their flags to 1 or 0 the same way.
                                    lCzasDostepnosc = ctx.Database.SqlQuery<czas_realizacji>("select czasr_ID, czasr_TypWapro, czasr_Nazwa, case when czasr_Sklep = {0} then 1 else 0 end czasr_Sklep, case when czasr_PrzypiszTab = 1 then 1 else 0 end czasr_PrzypiszTab, case when czasr_TypPrzedzialu = 1 then 1 else 0 end czasr_TypPrzedzialu, czasr_Typ, czasr_WartoscOd, czasr_WartoscDo, czasr_ModDate, czasr_ModTime, czasr_Check, '' czasr_ZewId, case when czasr_Electronic = 1 then 1 else 0 end czasr_Electronic, case when czasr_Physical = 1 then 1 else 0 end czasr_Physical from czas_realizacji", IdUstawienia).ToList();

                                    lCzasRealizacji =
                                        ctx.Database.SqlQuery<sl_czas_realizacji>(
                                            "SELECT slcz_CzasRealizacjiId, slcz_CzasPrzypisanieId, CASE WHEN slcz_Sklep = {0} THEN 1 ELSE 0 END slcz_Sklep FROM sl_czas_realizacji",
                                            IdUstawienia).ToList();

                                    // Maps each assignment id to one lead-time id among this
                                    // shop's links; GroupBy keeps the keys unique, so ToDictionary
                                    // cannot throw on duplicates, and First takes the earliest
                                    // link in list order.
                                    _czasSkuById = lCzasRealizacji
                                        .Where(s => s.slcz_Sklep == 1)
                                        .GroupBy(s => s.slcz_CzasPrzypisanieId)
                                        .ToDictionary(g => g.Key, g => g.First().slcz_CzasRealizacjiId);

                                    // Status rows are loaded the same way, with the shop id
                                    // written into the SQL text and stas_Sklep reduced to 1 or 0.
                                    query =
                                        $"select stas_ID, stas_Rodzaj, stas_Nazwa, case when stas_Sklep = {IdUstawienia} then 1 else 0 end stas_Sklep, stas_IdWapro, stas_Magazyn, stas_From, stas_To, stas_Untill, case when stas_Notify = 1 then 1 else 0 end stas_Notify, case when stas_Electronic = 1 then 1 else 0 end stas_Electronic, stas_Physical from Statusy";

                                    lFields = ctx.Database.SqlQuery<w_statusy.Field>(query).ToList();
                                }
                                else
                                {
                                    // Extra databases add their rows to those already collected,
                                    // so lStany ends up holding stock from every database whose
                                    // pass succeeded.
                                    var lStanyTemp = ctx.Database.SqlQuery<ExportWarehouse>(query, 1).ToList();
                                    foreach (var vV in lStanyTemp)
                                    {
                                        vV.DBName = dbName;
                                    }

                                    if (lStanyTemp.Count > 0)
                                    {
                                        lStany.AddRange(lStanyTemp);
                                    }
                                }
                                tscope.Complete();
                            }
                        }

                        // This context writes to the shop database and runs after every database
                        // pass, each time with the stock gathered so far.
                        using (var ctx = new emow2s(ConnEmo.ConnectionString))
                        using (TransactionScope tscope = new TransactionScope(TransactionScopeOption.Required,
                            new TransactionOptions()
                            {
                                IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                            }))
                        {
                            ctx.Database.Connection.Open();
                            ctx.Database.CommandTimeout = 0;
                            // jakieMagazyny.Count() is again a string length; inside this block
                            // jakieMagazyny is reloaded from uProdukty.Stan, and later passes of
                            // the outer loop split that new value.
                            if (stanyZmagazynow || ilePrzypisan > 0 || jakieMagazyny.Count() > 0)
                            {
                                jakieMagazyny = uProdukty.Stan;

                                if (lStany.Count > 0 && ilePrzypisan > 0)
                                {
                                    // Every stock row of this shop is first set to 0 in one
                                    // set-based update, so a product and warehouse no longer
                                    // reported by any database ends at 0 rather than keeping an
                                    // old quantity.
                                    ctx.stany.Where(p => p.st_Sklep == this.IdUstawienia).UpdateFromQuery(p =>
                                        new stany()
                                        {
                                            st_Stan = 0
                                        });

                                    // Quantities for the same product and warehouse are summed across
                                    // databases. For example, 3 in one database plus 2 in another
                                    // gives st_Stan = 5.
                                    var t1 = lStany.GroupBy(p => new StockGroupKey<int, string>(p.Id, p.Magazyn.ToString())).Select(ToStany).ToList();
                                    if (t1.Count > 0)
                                    {
                                        // BulkMerge inserts rows not yet present and updates
                                        // existing ones, sending them in batches of 5000.
                                        ctx.BulkMerge(t1, p => p.BatchSize = 5000);
                                    }

                                    ctx.BulkSaveChanges();

                                }

                                // Pairs each lead-time entry with its links by id, then joins the
                                // links again so slcz_Sklep comes from the link row. slcz_Check is
                                // parsed from ModDate and ModTime only when czasr_Check is
                                // non-empty; otherwise the current time is used. A value not in
                                // yyyy-MM-dd HH:mm:ss form throws, which ends this database pass
                                // in the catch below.
                                lViewCzas = lCzasDostepnosc.Join(lCzasRealizacji, o => o.czasr_ID, i => i.slcz_CzasRealizacjiId, (o, i) => new CzasRealizacjiViewModel()
                                {
                                    slcz_CzasPrzypisanieId = i.slcz_CzasPrzypisanieId,
                                    slcz_Sklep = o.czasr_Sklep == 1 ? 1 : 0,
                                    slcz_Id = o.czasr_ID,
                                    slcz_Nazwa = o.czasr_Nazwa,
                                    slcz_TypPrzedzialu = o.czasr_TypPrzedzialu == 1 ? 1 : 0,
                                    slcz_TypWapro = o.czasr_TypWapro,
                                    slcz_Check = o.czasr_Check.Length > 0
                                        ? DateTime.ParseExact(o.czasr_ModDate + " " + o.czasr_ModTime,
                                            "yyyy-MM-dd HH:mm:ss",
                                            System.Globalization.CultureInfo.InvariantCulture)
                                        : DateTime.Now,
                                    slcz_Typ = o.czasr_Typ,
                                    slcz_WartoscOd = o.czasr_WartoscOd,
                                    slcz_WartoscDo = o.czasr_WartoscDo
                                })
                                .Join(lCzasRealizacji, o => o.slcz_Id, i => i.slcz_CzasRealizacjiId, (o, i) => new CzasRealizacjiViewModel()
                                {
                                    slcz_CzasPrzypisanieId = o.slcz_CzasPrzypisanieId,
                                    slcz_Sklep = i.slcz_Sklep == 1 ? 1 : 0,
                                    slcz_Id = o.slcz_Id,
                                    slcz_Nazwa = o.slcz_Nazwa,
                                    slcz_TypPrzedzialu = o.slcz_TypPrzedzialu,
                                    slcz_TypWapro = o.slcz_TypWapro,
                                    slcz_Check = o.slcz_Check,
                                    slcz_Typ = o.slcz_Typ,
                                    slcz_WartoscOd = o.slcz_WartoscOd,
                                    slcz_WartoscDo = o.slcz_WartoscDo
                                }).ToList();

                                if (lViewCzas.Count > 0)
                                {
                                    // Each stock row is matched to the first view row with the
                                    // same assignment id. Without a match, the ids, exception type
                                    // and range are 0. With one, slcz_Id comes from the stock
                                    // row's own StatusViewModel, and type and range come from the
                                    // view row.
                                    lStanyCzas = lStany.GroupJoin(lViewCzas, sc => sc.StatusViewModel.slcz_CzasPrzypisanieId, st => st.slcz_CzasPrzypisanieId, (s1, t1) => new { s1, d0 = t1.FirstOrDefault() }).Select(@t => new ExportCzasRealizacji()
                                    {
                                        slcz_Id = @t.d0 == null ? 0 : @t.s1.StatusViewModel.slcz_Id,
                                        slcz_CzasPrzypisanieId = @t.d0 == null ? 0 : @t.s1.StatusViewModel.slcz_CzasPrzypisanieId,
                                        DBName = @t.s1.DBName,
                                        Id = @t.s1.Id,
                                        Symbol = @t.s1.Symbol,
                                        StockID = @t.s1.StockID,
                                        AttributeKey = @t.s1.AttributeKey,
                                        KoncowyProdId = @t.s1.KoncowyProdId,
                                        Stan = @t.s1.Stan,
                                        Ean = @t.s1.Ean,
                                        KasujTowKod = @t.s1.KasujTowKod,
                                        TypWyjatku = @t.d0 == null ? 0 : @t.d0.slcz_Typ,
                                        WartoscOd = @t.d0 == null ? 0 : @t.d0.slcz_WartoscOd,
                                        WartoscDo = @t.d0 == null ? 0 : @t.d0.slcz_WartoscDo
                                    }).ToList();
                                }
                            }
                            // Completing the scope lets the bulk writes above persist; an
                            // exception before this line rolls them back.
                            tscope.Complete();
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside a single database pass, such as counting assignments or loading
                // warehouses, end here; errMsg keeps the message for the caller.
                errMsg = ex.Message;

                if (evLog != null)
                {
                    evLog.WriteEntry($@"ZaladujStany Exception: {ex.Message}", EventLogEntryType.Error);
                }
            }
        }


        /// <summary>
        /// Stores in SciezkaDoZdjec the picture folder path for company FirmaId, read through
        /// ConnStr.
        /// </summary>
        public void WczytajSciezkeZdjecia()
        {
            SciezkaDoZdjec = ixraLio.Eksport.Interface.Obrazki.Query.WFMAG.GetSciezkaDoZdjec(ConnStr, FirmaId);
        }


        /// <summary>
        /// Deletes either this shop's product rows or its cache entries, depending on what; any
        /// other value deletes nothing.
        /// </summary>
        public void KasujSklep(WhatDelete what)
        {
            try
            {
                using (var ctx = new emow2s(ConnEmo.ConnectionString))
                {
                    ctx.Database.CommandTimeout = 0;
                    if (what == WhatDelete.KasujInfoOsklepie)
                    {
                        var lp = ctx.produkty_sklep.Where(w => w.psk_Sklep == (int?)this.IdUstawienia);
                        // The count check skips BulkDelete when there is nothing for this shop to
                        // remove.
                        if (lp.Count() > 0)
                        {
                            ctx.BulkDelete(lp);
                        }
                    }
                    else if (what == WhatDelete.KasujCache)
                    {
                        var lp = ctx.CacheShops.Where(w => w.Settings == this.IdUstawienia);
                        if (lp.Count() > 0)
                        {
                            ctx.BulkDelete(lp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to evLog when it exists; unlike ZaladujStany, this
                // method does not set errMsg.
                if (evLog != null)
                {
                    evLog.WriteEntry($@"KasujSklep Exception:{ex.Message}", EventLogEntryType.Error);
                }
            }
        }
    }
}
