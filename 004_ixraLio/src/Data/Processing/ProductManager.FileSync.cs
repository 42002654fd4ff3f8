/*
 * Synchronises product rows read from supplier files with the produkty_Ceny price and stock table
 * and the produkty_Rozmiary variant table, mostly through bulk update and bulk insert calls on
 * ELRALINContext. UpdateProducts is the entry point: it removes duplicated SKUs, deletes
 * mass-delete rows through DeleteProducts, and then sends distributor groups to
 * UpdateProductsBasic, UpdateAssignBasic and UpdateStockBasic according to the file types, before
 * pairing file rows with database rows. Rows are matched on SKU against pc_KodDostawcy, usually
 * trimmed and lower-cased, within the distributor taken from Settings or Distributor. Each Basic
 * method opens its own context, loads the rows it needs, builds entities that copy the stored
 * columns and overwrite only the columns it owns, and writes them in batches. The last helpers add
 * missing producers and units and look up products by EAN or by part number and producer.
 */
using Chilkat;
using emoContext.Core.Extensions;
using emoContext.Core.Related;
using ixraLio.Data.ELRALIN;
using ixraLio.Data.EFExtensions;
using ixraLio.Data.Object;
using ixraLio.Data.Processing.Objects;
using ixraLio.Data.Processing.Objects.File;
using ixraLio.Data.Processing.Objects.Producer;
using ixraLio.Data.Processing.Objects.Settings;
using ixraLio.Data.Processing.Objects.Settings.Headers;
using ixraLio.Forms.Objects;
using emoWSDL.DistributorSante;
using emoWSDL.DistributorWP;
using emoWSDL.DistributorWysman;
using emoWSDL.Exact;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;

namespace ixraLio.Data.Processing
{
    /// <summary>
    /// Manager for synchronizing files with the database
    /// </summary>
    public partial class ProductManager
    {
        /// <summary>
        /// Import products base main settings
        /// </summary>
        /// <param name="Products">List of products read from file</param>
        /// <param name="dbProducts">List of product read from database</param>
        /// <param name="fileTypes">List of file columns</param>
        /// <returns>List of file and database product</returns>
        public List<FileAndDatabaseProduct<ELRALIN.produkty_Ceny>> UpdateProducts(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts, List<FileTypes> fileTypes)
        {
            // Products whose SKU occurs more than once in the file for the same Settings, all copies included. For
            // example, SKUs A, A and B give A and A, and B stays because it occurs only once.
            var removedList = Products.GroupBy(p => new { p.SKU, p.Settings }).SelectMany(g => g).Except(Products.GroupBy(p => new { p.SKU, p.Settings }).Where(g => g.Count() == 1).SelectMany(g => g));
            // removedList except massdeletelist
            var except = removedList.Except(Products.Where(x => x.MassDelete == true));
            // Each duplicate SKU removes every non mass-delete row with that SKU and Settings, so a duplicated
            // SKU that is not marked for deletion drops out of the import completely rather than
            // keeping one copy.
            foreach (var remove in except)
            {
                // Settings is compared with Equals, so two null Settings, or two equal values,
                // count as one key. Rows marked MassDelete are never removed here even when their
                // SKU is duplicated, so DeleteProducts still receives them.
                Products.RemoveAll(p => p.SKU == remove.SKU && Equals(p.Settings, remove.Settings) && p.MassDelete == false);
            }

            // Each bulk call below ends in Task.Wait, which wraps a failure in AggregateException.
            // The catch then reruns the catalog and stock updates over the whole list with no
            // distributor grouping, so rows written before the failure are written again. Other
            // exception types leave this method, and a failure inside the retry also leaves it.
            try
            {
                // Deletion runs before any update. Only database rows are removed: mass-delete
                // rows stay in Products and the dbProducts list is not reloaded afterwards.
                if (fileTypes.Contains(FileTypes.MassDelete))
                {
                    DeleteProducts(dbProducts, Products.Where(x => x.MassDelete == true).ToList());
                }

                // Exactly one Catalog entry is needed. With fileTypes [Catalog, Stock] this branch
                // runs; with [Catalog, Catalog] it does not, and the Stock test is tried next.
                if (fileTypes.Count(x => x == FileTypes.Catalog) == 1)
                {
                    // Rows without Settings are left out. Each remaining Settings value becomes
                    // one group, and that group's database rows are the ones whose pc_Dystrybutor
                    // equals the value.
                    foreach (var distributor in Products.Where(x => x.Settings.HasValue()).GroupBy(p => p.Settings).ToList().Select(x => new { Group = x.Key, Objects = x.ToList() }))
                    {
                        // Distributor 1 is split by Warehouse: rows without a warehouse feed the
                        // product and variant updates, and rows with one feed the stock update.
                        // Other distributors are split by each row's own FileTypes, so a row
                        // listing both types reaches both calls.
                        if (distributor.Group == 1)
                        {
                            // The Basic methods use the filtered dbProducts only to pick a path or
                            // to loop over distributors. The rows they write are reloaded from the
                            // database.
                            UpdateProductsBasic(distributor.Objects?.Where(x => x.Warehouse == null).ToList(), dbProducts.Where(db => db.pc_Dystrybutor == Convert.ToInt32(distributor.Group)).ToList(), fileTypes);
                            // UpdateAssignBasic is called only in this distributor-1 branch, so
                            // variant updates happen through it for no other distributor.
                            UpdateAssignBasic(distributor.Objects?.Where(x => x.Warehouse == null).ToList(), dbProducts.Where(db => db.pc_Dystrybutor == Convert.ToInt32(distributor.Group)).ToList(), fileTypes);
                            UpdateStockBasic(distributor.Objects.Where(x => x.Warehouse != null).ToList(), dbProducts.Where(db => db.pc_Dystrybutor == Convert.ToInt32(distributor.Group)).ToList(), fileTypes);
                        }
                        else
                        {
                            UpdateProductsBasic(distributor.Objects.Where(x => x.FileTypes.Contains(FileTypes.Catalog)).ToList(), dbProducts.Where(db => db.pc_Dystrybutor == Convert.ToInt32(distributor.Group)).ToList(), fileTypes);
                            UpdateStockBasic(distributor.Objects.Where(x => x.FileTypes.Contains(FileTypes.Stock)).ToList(), dbProducts.Where(db => db.pc_Dystrybutor == Convert.ToInt32(distributor.Group)).ToList(), fileTypes);
                        }
                    }
                }
                else if (fileTypes.Count(x => x == FileTypes.Stock) == 1)
                {
                    // The stock branch groups by Distributor together with FileTypes instead of
                    // Settings, and takes its database slice from Distributor. Rows still need
                    // Settings to be included, and each group's rows are again routed by their own
                    // FileTypes.
                    foreach (var distributor in Products.Where(x => x.Settings.HasValue()).GroupBy(p => new { p.Distributor, p.FileTypes }).ToList().Select(x => new { Group = new { Id = x.Key.Distributor, Type = x.Key.FileTypes }, Objects = x.ToList() }))
                    {
                        UpdateProductsBasic(distributor.Objects.Where(x => x.FileTypes.Contains(FileTypes.Catalog)).ToList(), dbProducts.Where(db => db.pc_Dystrybutor == Convert.ToInt32(distributor.Group.Id)).ToList(), fileTypes);
                        UpdateStockBasic(distributor.Objects.Where(x => x.FileTypes.Contains(FileTypes.Stock)).ToList(), dbProducts.Where(db => db.pc_Dystrybutor == Convert.ToInt32(distributor.Group.Id)).ToList(), fileTypes);
                    }
                }
                else
                {
                    // Here fileTypes holds neither exactly one Catalog nor exactly one Stock. The
                    // single-pass tests inside UpdateProductsBasic and UpdateStockBasic therefore
                    // fail, and both fall to their per-Settings loops over the whole list.
                    UpdateProductsBasic(Products.Where(x => x.FileTypes.Contains(FileTypes.Catalog)).ToList(), dbProducts, fileTypes);
                    UpdateStockBasic(Products.Where(x => x.FileTypes.Contains(FileTypes.Stock)).ToList(), dbProducts, fileTypes);
                }
            }
            catch (AggregateException)
            {
                // The retry uses the full Products list and the full, unfiltered dbProducts.
                // UpdateAssignBasic is not run again.
                UpdateProductsBasic(Products.Where(x => x.FileTypes.Contains(FileTypes.Catalog)).ToList(), dbProducts, fileTypes);
                UpdateStockBasic(Products.Where(x => x.FileTypes.Contains(FileTypes.Stock)).ToList(), dbProducts, fileTypes);
            }

            // Pairs are built only for catalog or stock imports. Any other mix of file types
            // returns null, which callers have to test for.
            if (fileTypes.Contains(FileTypes.Catalog) || fileTypes.Contains(FileTypes.Stock))
            {
                // SKU and pc_KodDostawcy are matched case-insensitively, without trimming and
                // without checking the distributor, and the first row in dbProducts order is
                // taken. For example, "ab1" pairs with a stored "AB1", but " ab1" does not. Rows
                // inserted during this call are not in the list passed in, so they are never
                // paired.
                return Products.Where(s => s.Settings.HasValue() && dbProducts.Exists(t => s.SKU.ToLower() == t.pc_KodDostawcy.ToLower())).GroupJoin(dbProducts, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Catalog import. Matched rows are rewritten with every stored column copied, and rows are
        /// then inserted for SKUs that have none. The single-pass branch takes the price from the
        /// file and keeps availability. The per-distributor branch keeps the price and takes
        /// quantity and stock status from the file, so which columns change depends on the branch.
        /// </summary>
        public void UpdateProductsBasic(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts, List<FileTypes> fileTypes)
        {
            // Null is a no-op. An empty list gives no groups, so the test below fails and the loop
            // runs zero times.
            if (Products == null)
                return;

            // ToList fixes the groups. The outer Select is deferred and is rebuilt each time dist
            // is enumerated: in the test, in the database query and in the loop.
            var dist = Products.Where(x => x.Settings.HasValue()).GroupBy(p => p.Settings).ToList().Select(x => new { Group = x.Key, Objects = x.ToList() });
            // This is only tested for being non-empty. With an empty dbProducts the single-pass
            // branch is skipped even when there is exactly one Catalog entry.
            var dbDist = dbProducts.GroupBy(x => x.pc_Dystrybutor).Select(x => new { Value = x.Key, Objects = x.ToList() });

            if (fileTypes.Count(x => x == FileTypes.Catalog) == 1 && dist.Any() && dbDist.Any())
            {
                using (var ctx = ELRALINContext.CreateContext(true))
                {
                    // This runs in the database: EF turns the in-memory SKU and distributor lists
                    // into IN filters. Only the stored code is lower-cased, not trimmed, so a
                    // stored "AB1 " never matches the file SKU "AB1".
                    var _ceny = ctx.produkty_Ceny.Where(x => Products.Select(s => s.SKU.Trim().ToLower()).Contains(x.pc_KodDostawcy.ToLower()) && dist.Select(i => Convert.ToInt32(i.Group)).ToList().Contains(x.pc_Dystrybutor.Value)).ToList();

                    // The join is on SKU alone, across every distributor loaded above, and
                    // FirstOrDefault takes whichever loaded row comes first when a code exists
                    // under two distributors. A null file price becomes 0: a row with Price null
                    // gets pc_Cena 0. pc_Widok is set to true on every matched row.
                    var bulkList = Products.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Select(x => new ELRALIN.produkty_Ceny()
                    {
                        pc_Id = x.db.pc_Id,
                        pc_Cena = x.file.Price.GetValueOrDefault(),
                        pc_CenaBezKompletu = x.db.pc_CenaBezKompletu,
                        pc_DataWprowadzenia = x.db.pc_DataWprowadzenia,
                        pc_Dodanie = x.db.pc_Dodanie,
                        pc_Dostepnosc = x.db.pc_Dostepnosc,
                        pc_DostepnoscTekst = x.db.pc_DostepnoscTekst,
                        pc_Dystrybutor = x.db.pc_Dystrybutor,
                        pc_KodDostawcy = x.db.pc_KodDostawcy,
                        pc_Modyfikacja = DateTime.Now,
                        pc_NumerDostawcy = x.db.pc_NumerDostawcy,
                        pc_OldCena = x.db.pc_OldCena,
                        pc_OldDostepnosc = x.db.pc_OldDostepnosc,
                        pc_OldWidok = x.db.pc_OldWidok,
                        pc_Produkt = x.db.pc_Produkt,
                        pc_Widok = true
                    }).ToList();

                    // Wait blocks until the update finishes and rethrows any failure as
                    // AggregateException, the type UpdateProducts catches. Each batch holds up to
                    // 10000 rows.
                    ELRALINContext.BulkUpdateAllAsync(bulkList, options => options.BatchSize = 10000).Wait();

                    // SKUs with no database row are inserted. The supplier code is trimmed, as
                    // the lower-case SKUs are for matching.
                    var dbList = Products.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db == null).Select(s => new ELRALIN.produkty_Ceny()
                    {
                        pc_Cena = s.file.Price.GetValueOrDefault(),
                        pc_DataWprowadzenia = DateTime.Now,
                        pc_Dodanie = DateTime.Now,
                        pc_Dostepnosc = s.file.Quantity.GetValueOrDefault(),
                        pc_DostepnoscTekst = s.file.StockStatus,
                        pc_Dystrybutor = Convert.ToInt32(s.file.Settings),
                        pc_KodDostawcy = s.file.SKU.Trim(),
                        pc_Modyfikacja = DateTime.Now,
                        pc_NumerDostawcy = 22,
                        pc_OldCena = 0,
                        pc_OldDostepnosc = 0,
                        pc_OldWidok = 0,
                        pc_Produkt = null,
                        pc_Widok = true
                    }).ToList();

                    // New rows get fixed values: pc_NumerDostawcy 22, pc_Produkt null, the Old
                    // columns 0, and the distributor from the row's Settings. SKUs that differ
                    // only in case or spaces, such as "AB1" and "ab1 ", both miss the lookup and
                    // become two inserts, because UpdateProducts compares raw SKUs when it removes
                    // duplicates.
                    ELRALINContext.BulkInsertAllAsync(dbList, options => options.BatchSize = 10000).Wait();

                    // The lists are dropped and a full collection is forced before the context is
                    // disposed, so the loaded rows are released between large imports.
                    _ceny = null;
                    bulkList = null;
                    dbList = null;

                    GC.Collect();
                }
            }
            else
            {
                // One context is opened per Settings group. A failure in one group leaves the
                // earlier groups already written.
                foreach (var d in dist)
                {
                    using (var ctx = ELRALINContext.CreateContext(true))
                    {
                        // Rows are sorted newest first by pc_DataWprowadzenia, and GroupJoin keeps
                        // that order. FirstOrDefault below therefore picks the most recently
                        // entered row when a code occurs twice for the distributor. The SKU filter
                        // uses the whole Products list, and the distributor filter narrows it to
                        // this group.
                        var _ceny = ctx.produkty_Ceny.Where(x => Products.Select(s => s.SKU.Trim().ToLower()).Contains(x.pc_KodDostawcy.ToLower()) && x.pc_Dystrybutor == Convert.ToInt32(d.Group)).OrderByDescending(i => i.pc_DataWprowadzenia).ToList();

                        // Unlike the single-pass branch, this keeps the stored price and writes
                        // pc_Dostepnosc and pc_DostepnoscTekst from the file. For a file row with
                        // Price 10 and Quantity 5, the stored pc_Cena stays and pc_Dostepnosc
                        // becomes 5.
                        var bulkList = d.Objects.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Select(x => new ELRALIN.produkty_Ceny()
                        {
                            pc_Id = x.db.pc_Id,
                            pc_Cena = x.db.pc_Cena,
                            pc_CenaBezKompletu = x.db.pc_CenaBezKompletu,
                            pc_DataWprowadzenia = x.db.pc_DataWprowadzenia,
                            pc_Dodanie = x.db.pc_Dodanie,
                            pc_Dostepnosc = x.file.Quantity.GetValueOrDefault(),
                            pc_DostepnoscTekst = x.file.StockStatus,
                            pc_Dystrybutor = x.db.pc_Dystrybutor,
                            pc_KodDostawcy = x.db.pc_KodDostawcy,
                            pc_Modyfikacja = DateTime.Now,
                            pc_NumerDostawcy = x.db.pc_NumerDostawcy,
                            pc_OldCena = x.db.pc_OldCena,
                            pc_OldDostepnosc = x.db.pc_OldDostepnosc,
                            pc_OldWidok = x.db.pc_OldWidok,
                            pc_Produkt = x.db.pc_Produkt,
                            pc_Widok = true
                        }).ToList();

                        ELRALINContext.BulkUpdateAllAsync(bulkList, options => options.BatchSize = 10000).Wait();

                        // Inserted rows take the distributor from the group key, which equals each
                        // row's Settings, and take price, quantity and status from the file.
                        var dbList = d.Objects.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db == null).Select(s => new ELRALIN.produkty_Ceny()
                        {
                            pc_Cena = s.file.Price.GetValueOrDefault(),
                            pc_DataWprowadzenia = DateTime.Now,
                            pc_Dodanie = DateTime.Now,
                            pc_Dostepnosc = s.file.Quantity.GetValueOrDefault(),
                            pc_DostepnoscTekst = s.file.StockStatus,
                            pc_Dystrybutor = Convert.ToInt32(d.Group),
                            pc_KodDostawcy = s.file.SKU.Trim(),
                            pc_Modyfikacja = DateTime.Now,
                            pc_NumerDostawcy = 22,
                            pc_OldCena = 0,
                            pc_OldDostepnosc = 0,
                            pc_OldWidok = 0,
                            pc_Produkt = null,
                            pc_Widok = true
                        }).ToList();

                        ELRALINContext.BulkInsertAllAsync(dbList, options => options.BatchSize = 10000).Wait();

                        _ceny = null;
                        bulkList = null;
                        dbList = null;

                        GC.Collect();
                    }
                }
            }
        }

        /// <summary>
        /// Import product assign
        /// </summary>
        /// <param name="Products">Products list from file</param>
        /// <param name="dbProducts">Products list from Database</param>
        /// <param name="FileTypes">File type</param>
        public void UpdateAssignBasic(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts, List<FileTypes> FileTypes)
        {
            // Null is a no-op. An empty list still opens one context per distributor, with nothing
            // to write.
            if (Products == null)
                return;

            // The loop runs over the distributors present in dbProducts. The attribute list below
            // is not filtered by distributor, so with several distributors the same attributes are
            // processed once per distributor, and only the variant filter changes.
            var dist = dbProducts.GroupBy(x => x.pc_Dystrybutor).Select(x => new { Value = x.Key, Objects = x.ToList() });

            foreach (var d in dist)
            {
                using (var ctx = ELRALINContext.CreateContext(true, true))
                {
                    // Flattens every product's attributes. Grouping on all these fields merges
                    // identical attribute rows, and only the group keys are used afterwards.
                    var _attributes = Products.SelectMany(p => p.Attributes).GroupBy(a => new { a.SKU, a.Distributor, a.Added, a.EAN, a.Name, a.Name2, a.Price, a.Quantity, a.Updated, a.Value, a.Value2, a.Warehouse }).ToList();

                    // A price row is loaded when its product's p_Kod, reached through the produkty
                    // navigation, is one of the attribute SKUs and its distributor is one of
                    // theirs. The next step also needs pc_KodDostawcy to equal the SKU exactly, so
                    // a row must carry the same code in both places.
                    var _ceny = ctx.produkty_Ceny.Where(x => _attributes.Select(s => s.Key.SKU).Contains(x.produkty.p_Kod) && _attributes.Select(i => i.Key.Distributor).AsEnumerable().Cast<int?>().ToList().Contains(x.pc_Dystrybutor.Value)).ToList();

                    // The outer list is in memory, so this GroupJoin runs in memory and enumerates
                    // the whole filtered produkty_Rozmiary query; when d.Value is null, that is
                    // every variant. Variants match on product, distributor, trimmed colour
                    // (Value) and trimmed size (Value2), with null and empty treated alike, and
                    // only matches are kept. Price, EAN and quantity come from the file, and
                    // pr_OldIlosc keeps the stored quantity: stored 7 and file 4 give pr_Ilosc 4
                    // and pr_OldIlosc 7.
                    var allRozmiary = _attributes.Join(_ceny, s => s.Key.SKU, t => t.pc_KodDostawcy, (s, t) => new { file = s, db = t }).GroupJoin(ctx.produkty_Rozmiary.Where(x => d.Value == null || x.pr_Dystrybutor == null || x.pr_Dystrybutor == d.Value), s => new { s.db.pc_Produkt, s.db.pc_Dystrybutor, Key = String.IsNullOrEmpty(s.file.Key.Value) ? String.Empty : s.file.Key.Value.Trim(), Key2 = String.IsNullOrEmpty(s.file.Key.Value2) ? String.Empty : s.file.Key.Value2.Trim()}, target => new { pc_Produkt = target.pr_Produkt, pc_Dystrybutor = target.pr_Dystrybutor, Key = String.IsNullOrEmpty(target.pr_Kolor) ? String.Empty : target.pr_Kolor.Trim(), Key2 = String.IsNullOrEmpty(target.pr_Rozmiar) ? String.Empty : target.pr_Rozmiar.Trim() }, (s, t) => new { next = s, atr = t.FirstOrDefault() }).Where(x => x.atr != null).Select(x => new produkty_Rozmiary
                    {
                        pr_Cena = x.next.file.Key.Price,
                        pr_Dystrybutor = x.next.db.pc_Dystrybutor,
                        pr_Dodanie = x.atr.pr_Dodanie,
                        pr_EAN = x.next.file.Key.EAN,
                        pr_IdDystrybutora = x.atr.pr_IdDystrybutora,
                        pr_IdDystrybutora2 = x.atr.pr_IdDystrybutora2,
                        pr_Ilosc = x.next.file.Key.Quantity,
                        pr_Kolor = string.IsNullOrEmpty(x.atr.pr_Kolor) ? String.Empty : x.atr.pr_Kolor.Trim(),
                        pr_Modyfikacja = DateTime.Now,
                        pr_Nazwa = x.atr.pr_Nazwa,
                        pr_Nazwa2 = x.atr.pr_Nazwa2,
                        pr_Id = x.atr.pr_Id,
                        pr_OldIlosc = x.atr.pr_Ilosc,
                        pr_Produkt = x.atr.pr_Produkt,
                        pr_Rozmiar = string.IsNullOrEmpty(x.atr.pr_Rozmiar) ? String.Empty : x.atr.pr_Rozmiar.Trim()
                    }).ToList();

                    // Rows with the same key are merged and each field takes the minimum. For
                    // example, quantities 5 and 3 for one variant give 3. pr_OldIlosc takes the
                    // minimum of the stored quantities.
                    var joinedRozmiary = allRozmiary.GroupBy(a => new { a.pr_Id, a.pr_Produkt, a.pr_Kolor, a.pr_Rozmiar, a.pr_Dystrybutor }).Select(x => new produkty_Rozmiary()
                    {
                        pr_Cena = x.Min(p => p.pr_Cena),
                        pr_Dystrybutor = x.Key.pr_Dystrybutor,
                        pr_Dodanie = x.Min(p => p.pr_Dodanie),
                        pr_EAN = x.Min(p => p.pr_EAN),
                        pr_IdDystrybutora = x.Min(p => p.pr_IdDystrybutora),
                        pr_IdDystrybutora2 = x.Min(p => p.pr_IdDystrybutora2),
                        pr_Ilosc = x.Min(p => p.pr_Ilosc),
                        pr_Kolor = x.Key.pr_Kolor.Trim(),
                        pr_Modyfikacja = DateTime.Now,
                        pr_Nazwa = x.Min(p => p.pr_Nazwa),
                        pr_Nazwa2 = x.Min(p => p.pr_Nazwa2),
                        pr_Id = x.Key.pr_Id,
                        pr_OldIlosc = x.Min(p => p.pr_OldIlosc),
                        pr_Produkt = x.Key.pr_Produkt,
                        pr_Rozmiar = x.Key.pr_Rozmiar.Trim()
                    }).ToList();

                    // Only existing variants are written here. Attributes with no matching variant
                    // are dropped, not inserted.
                    ELRALINContext.BulkUpdateAllAsync(joinedRozmiary, options => 
                    { 
                        options.AllowDuplicateKeys = true;
                        options.BatchSize = 10000; 
                    }).Wait();

                    // Change detection is switched off only after the bulk work, and only for this
                    // context, which is disposed immediately afterwards.
                    ctx.Configuration.AutoDetectChangesEnabled = false;

                    _attributes = null;
                    _ceny = null;
                    allRozmiary = null;
                    joinedRozmiary = null;

                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Import products basic stock settings
        /// </summary>
        /// <param name="Products"></param>
        /// <param name="dbProducts"></param>
        /// <param name="fileTypes"></param>
        /// <returns></returns>
        public void UpdateStockBasic(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts, List<FileTypes> fileTypes)
        {
            // Null is a no-op.
            if (Products == null)
                return;

            var dist = Products.Where(x => x.Settings.HasValue()).GroupBy(p => p.Settings).ToList().Select(x => new { Group = x.Key, Objects = x.ToList() });
            var dbDist = dbProducts.GroupBy(x => x.pc_Dystrybutor).Select(x => new { Value = x.Key, Objects = x.ToList() });

            // The single pass runs only with exactly one Stock entry, one Settings group and one
            // database distributor. UpdateProducts supplies this when it passes a one-distributor
            // slice whose rows share Settings. Both branches write the same columns, so the choice
            // mainly decides between one context and one context per group.
            if (fileTypes.Count(x => x == FileTypes.Stock) == 1 && dist.Count() == 1 && dbDist.Count() == 1)
            {
                using (var ctx = ELRALINContext.CreateContext(true, true))
                {
                    // Filters by trimmed, lower-cased SKU and by distributor, as in
                    // UpdateProductsBasic.
                    var _ceny = ctx.produkty_Ceny.Where(x => Products.Select(s => s.SKU.Trim().ToLower()).Contains(x.pc_KodDostawcy.ToLower()) && dist.Select(i => Convert.ToInt32(i.Group)).ToList().Contains(x.pc_Dystrybutor.Value)).ToList();
                    // The file price and quantity go into both the current and the Old columns,
                    // and the price also goes into pc_CenaBezKompletu. A null value becomes 0, so
                    // a stock row with Price null sets pc_Cena, pc_CenaBezKompletu and pc_OldCena
                    // to 0.
                    var bulkList = Products.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Select(x => new ELRALIN.produkty_Ceny()
                    {
                        pc_Id = x.db.pc_Id,
                        pc_Cena = x.file.Price.GetValueOrDefault(),
                        pc_CenaBezKompletu = x.file.Price.GetValueOrDefault(),
                        pc_DataWprowadzenia = x.db.pc_DataWprowadzenia,
                        pc_Dodanie = x.db.pc_Dodanie,
                        pc_Dostepnosc = x.file.Quantity.GetValueOrDefault(),
                        pc_DostepnoscTekst = x.file.StockStatus,
                        pc_Dystrybutor = x.db.pc_Dystrybutor,
                        pc_KodDostawcy = x.db.pc_KodDostawcy,
                        pc_Modyfikacja = DateTime.Now,
                        pc_NumerDostawcy = x.db.pc_NumerDostawcy,
                        pc_OldCena = x.file.Price.GetValueOrDefault(),
                        pc_OldDostepnosc = x.file.Quantity.GetValueOrDefault(),
                        pc_OldWidok = x.db.pc_OldWidok,
                        pc_Produkt = x.db.pc_Produkt,
                        pc_Widok = true
                    }).ToList();

                    ELRALINContext.BulkUpdateAllAsync(bulkList, options => options.BatchSize = 10000).Wait();

                    // Missing SKUs are inserted with the Old columns set to the file values, not
                    // to 0 as in the catalog insert.
                    var dbList = Products.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db == null).Select(s => new ELRALIN.produkty_Ceny()
                    {
                        pc_Cena = s.file.Price.GetValueOrDefault(),
                        pc_DataWprowadzenia = DateTime.Now,
                        pc_Dodanie = DateTime.Now,
                        pc_Dostepnosc = s.file.Quantity.GetValueOrDefault(),
                        pc_DostepnoscTekst = s.file.StockStatus,
                        pc_Dystrybutor = Convert.ToInt32(s.file.Settings),
                        pc_KodDostawcy = s.file.SKU.Trim(),
                        pc_Modyfikacja = DateTime.Now,
                        pc_NumerDostawcy = 22,
                        pc_OldCena = s.file.Price.GetValueOrDefault(),
                        pc_OldDostepnosc = s.file.Quantity.GetValueOrDefault(),
                        pc_OldWidok = 0,
                        pc_Produkt = null,
                        pc_Widok = true
                    }).ToList();

                    ELRALINContext.BulkInsertAllAsync(dbList, options => options.BatchSize = 10000).Wait();

                    _ceny = null;
                    bulkList = null;
                    dbList = null;

                    GC.Collect();
                }
            }
            else
            {
                foreach (var d in dist)
                {
                    using (var ctx = ELRALINContext.CreateContext(true, true))
                    {
                        // No ordering is applied here, unlike the catalog loop. When a code occurs
                        // twice for the distributor, the row that FirstOrDefault takes depends on
                        // the order the database returns.
                        var _ceny = ctx.produkty_Ceny.Where(x => Products.Select(s => s.SKU.Trim().ToLower()).Contains(x.pc_KodDostawcy.ToLower()) && x.pc_Dystrybutor == Convert.ToInt32(d.Group)).ToList();
                        var bulkList = d.Objects.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Select(x => new ELRALIN.produkty_Ceny()
                        {
                            pc_Id = x.db.pc_Id,
                            pc_Cena = x.file.Price.GetValueOrDefault(),
                            pc_CenaBezKompletu = x.file.Price.GetValueOrDefault(),
                            pc_DataWprowadzenia = x.db.pc_DataWprowadzenia,
                            pc_Dodanie = x.db.pc_Dodanie,
                            pc_Dostepnosc = x.file.Quantity.GetValueOrDefault(),
                            pc_DostepnoscTekst = x.file.StockStatus,
                            pc_Dystrybutor = x.db.pc_Dystrybutor,
                            pc_KodDostawcy = x.db.pc_KodDostawcy,
                            pc_Modyfikacja = DateTime.Now,
                            pc_NumerDostawcy = x.db.pc_NumerDostawcy,
                            pc_OldCena = x.file.Price.GetValueOrDefault(),
                            pc_OldDostepnosc = x.file.Quantity.GetValueOrDefault(),
                            pc_OldWidok = x.db.pc_OldWidok,
                            pc_Produkt = x.db.pc_Produkt,
                            pc_Widok = true
                        }).ToList();

                        ELRALINContext.BulkUpdateAllAsync(bulkList, options => options.BatchSize = 10000).Wait();

                        var dbList = d.Objects.GroupJoin(_ceny, s => s.SKU.Trim().ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db == null).Select(s => new ELRALIN.produkty_Ceny()
                        {
                            pc_Cena = s.file.Price.GetValueOrDefault(),
                            pc_DataWprowadzenia = DateTime.Now,
                            pc_Dodanie = DateTime.Now,
                            pc_Dostepnosc = s.file.Quantity.GetValueOrDefault(),
                            pc_DostepnoscTekst = s.file.StockStatus,
                            pc_Dystrybutor = Convert.ToInt32(d.Group),
                            pc_KodDostawcy = s.file.SKU.Trim(),
                            pc_Modyfikacja = DateTime.Now,
                            pc_NumerDostawcy = 22,
                            pc_OldCena = s.file.Price.GetValueOrDefault(),
                            pc_OldDostepnosc = s.file.Quantity.GetValueOrDefault(),
                            pc_OldWidok = 0,
                            pc_Produkt = null,
                            pc_Widok = true
                        }).ToList();

                        ELRALINContext.BulkInsertAllAsync(dbList, options => options.BatchSize = 10000).Wait();

                        _ceny = null;
                        bulkList = null;
                        dbList = null;

                        GC.Collect();
                    }
                }
            }
        }
        /// <summary>
        /// Delete products
        /// </summary>
        /// <param name="Products">Products from database</param>
        /// <param name="ProductsFile">Products to be deleted</param>
        /// <returns></returns>
        public void DeleteProducts(List<ELRALIN.produkty_Ceny> Products, List<Product> ProductsFile)
        {
            // Returns before opening a context when no rows are marked for deletion.
            if (!ProductsFile.Any())
                return;

            using (ELRALINContext context = ELRALINContext.CreateContext(true))
            {
                // Supplier codes are matched as given and limited to the distributor of the file
                // row when it has Settings. The Products parameter is not used.
                var _ceny = context.produkty_Ceny.Where(x => ProductsFile.Select(s => s.SKU).Contains(x.pc_KodDostawcy)).ToList().Where(x => ProductsFile.Any(s => string.Equals(s.SKU, x.pc_KodDostawcy, StringComparison.OrdinalIgnoreCase) && (!s.Settings.HasValue() || Convert.ToInt32(s.Settings) == x.pc_Dystrybutor))).ToList();

                if (_ceny.Any())
                {
                    foreach (var p in _ceny)
                    {
                        // Setting the state attaches each loaded entity as deleted. Nothing is
                        // sent until SaveChanges.
                        context.Entry(p).State = EntityState.Deleted;
                    }

                    // All deletions go out in one SaveChanges. A failure there is not an
                    // AggregateException, so UpdateProducts does not catch it.
                    context.SaveChanges();
                }
                _ceny = null;
            }
        }

        /// <summary>
        /// Import product attributes like EAN, barcode, dimension etc.
        /// </summary>
        /// <param name="Products">List of products to be updated</param>
        /// <returns></returns>
        public void AddAssignBasic(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts)
        {
            // Updates variants that match by product, distributor, colour and size, filling in
            // missing EAN and distributor codes, and adds missing variants. Products may be null, which is a no-op.
            if (Products == null)
                return;

            // The same loop over database distributors as UpdateAssignBasic, except that
            // attributes are filtered to this distributor and to Catalog.Parameter, and new
            // variants are inserted as well as existing ones updated.
            var dist = dbProducts.GroupBy(x => x.pc_Dystrybutor).Select(x => new { Value = x.Key, Objects = x.ToList() });

            foreach (var d in dist)
            {
                //Do not validate entities otherwise a MaximumRecoveryLimitExceeded database exception is being thrown
                //https://stackoverflow.com/questions/40577154/maximumrecoverylimitexceeded-in-entity-framework-6
                using (var ctx = ELRALINContext.CreateContext(false, true))
                {
                    // The grouping key also holds SKU3, whose value can fill an empty
                    // pr_IdDystrybutora2 below.
                    var _attributes = Products.SelectMany(p => p.Attributes).Where(x => x.Distributor == d.Value && x.Catalog == Catalog.Parameter).GroupBy(a => new { a.SKU, a.SKU3, a.Distributor, a.Added, a.EAN, a.Name, a.Name2, a.Price, a.Quantity, a.Updated, a.Index, a.Value, a.Value2, a.Warehouse }).ToList();

                    // Price rows are selected by product code p_Kod and by this distributor. The
                    // joins below then match the attribute SKU against pc_KodDostawcy.
                    var _ceny = ctx.produkty_Ceny.Where(x => _attributes.Select(s => s.Key.SKU).Contains(x.produkty.p_Kod) && x.pc_Dystrybutor == d.Value).ToList();

                    // Attributes with no matching variant in the database, compared on trimmed colour
                    // and size with null and empty alike, as they are stored. These rows have pr_Id 0
                    // and are inserted as new variants below.
                    var allRozmiary = _attributes.GroupJoin(_ceny, s => s.Key.SKU, t => t.pc_KodDostawcy, (s, t) => new { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).GroupJoin(ctx.produkty_Rozmiary.Where(x => d.Value == null || x.pr_Dystrybutor == null || x.pr_Dystrybutor == d.Value), s => new { pr_Produkt = s.db.pc_Produkt, pr_Dystrybutor = s.db.pc_Dystrybutor, pr_Kolor = String.IsNullOrEmpty(s.file.Key.Value) ? String.Empty : s.file.Key.Value.Trim(), pr_Rozmiar = String.IsNullOrEmpty(s.file.Key.Value2) ? String.Empty : s.file.Key.Value2.Trim() }, target => new { target.pr_Produkt, target.pr_Dystrybutor, pr_Kolor = String.IsNullOrEmpty(target.pr_Kolor) ? String.Empty : target.pr_Kolor.Trim(), pr_Rozmiar = String.IsNullOrEmpty(target.pr_Rozmiar) ? String.Empty : target.pr_Rozmiar.Trim() }, (s, t) => new { next = s, atr = t.FirstOrDefault() }).Where(x => x.atr == null).Select(x => new produkty_Rozmiary
                    {
                        pr_Cena = x.next.file.Key.Price,
                        pr_Dystrybutor = x.next.db.pc_Dystrybutor,
                        pr_Dodanie = null,
                        pr_EAN = x.next.file.Key.EAN,
                        pr_IdDystrybutora = null,
                        pr_IdDystrybutora2 = null,
                        pr_Ilosc = x.next.file.Key.Quantity,
                        pr_Kolor = String.IsNullOrEmpty(x.next.file.Key.Value) ? String.Empty : x.next.file.Key.Value.Trim(),
                        pr_Modyfikacja = null,
                        pr_Nazwa = x.next.file.Key.Name,
                        pr_Nazwa2 = x.next.file.Key.Name2,
                        pr_Id = 0,
                        pr_OldIlosc = null,
                        pr_Produkt = x.next.db.pc_Produkt,
                        pr_Rozmiar = String.IsNullOrEmpty(x.next.file.Key.Value2) ? String.Empty : x.next.file.Key.Value2.Trim()
                    }).ToList();

                    // GO through all products even if they exist in database for the second time to find missing attributes not defined in database like EAN, SKU, code etc.
                    var existingRozmiary = _attributes.GroupJoin(_ceny, s => s.Key.SKU, t => t.pc_KodDostawcy, (s, t) => new { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Join(ctx.produkty_Rozmiary.Where(x => d.Value == null || x.pr_Dystrybutor == null || x.pr_Dystrybutor == d.Value), s => new { pr_Produkt = s.db.pc_Produkt, pr_Dystrybutor = s.db.pc_Dystrybutor, pr_Kolor = s.file.Key.Value, pr_Rozmiar = s.file.Key.Value2 }, target => new { target.pr_Produkt, target.pr_Dystrybutor, target.pr_Kolor, target.pr_Rozmiar }, (s, t) => new { next = s, atr = t }).Where(x => x.atr != null).Select(x => new produkty_Rozmiary
                    {
                        pr_Cena = x.atr.pr_Cena,
                        pr_Dystrybutor = x.next.db.pc_Dystrybutor,
                        pr_Dodanie = x.atr.pr_Dodanie,
                        pr_EAN = String.IsNullOrEmpty(x.atr.pr_EAN) && String.IsNullOrEmpty(x.next.file.Key.EAN) == false ? x.next.file.Key.EAN : x.atr.pr_EAN,
                        pr_IdDystrybutora = String.IsNullOrEmpty(x.atr.pr_IdDystrybutora) && String.IsNullOrEmpty(x.next.file.Key.SKU) == false ? x.next.file.Key.SKU : x.atr.pr_IdDystrybutora,
                        pr_IdDystrybutora2 = String.IsNullOrEmpty(x.atr.pr_IdDystrybutora2) && String.IsNullOrEmpty(x.next.file.Key.SKU3) == false ? x.next.file.Key.SKU3 : x.atr.pr_IdDystrybutora2,
                        pr_Ilosc = x.atr.pr_Ilosc,
                        pr_Kolor = String.IsNullOrEmpty(x.atr.pr_Kolor) ? String.Empty : x.atr.pr_Kolor.Trim(),
                        pr_Modyfikacja = DateTime.Now,
                        pr_Nazwa = x.atr.pr_Nazwa,
                        pr_Nazwa2 = x.atr.pr_Nazwa2,
                        pr_Id = x.atr.pr_Id,
                        pr_OldIlosc = x.atr.pr_Ilosc,
                        pr_Produkt = x.atr.pr_Produkt,
                        pr_Rozmiar = String.IsNullOrEmpty(x.atr.pr_Rozmiar) ? String.Empty : x.atr.pr_Rozmiar.Trim()
                    }).ToList();

                    // Updated and new variants are merged by key. Two new attributes with the same
                    // product, colour and size share pr_Id 0 and collapse into one insert that
                    // keeps the smallest value of each field. pr_OldIlosc takes the smallest
                    // pr_Ilosc: for an existing variant that is its stored quantity, and for new
                    // ones it is the file quantity, so 4 and 6 give 4.
                    var joinedRozmiary = existingRozmiary.Concat(allRozmiary).GroupBy(a => new { a.pr_Id, a.pr_Produkt, a.pr_Kolor, a.pr_Rozmiar, a.pr_Dystrybutor }).Select(x => new produkty_Rozmiary()
                    {
                        pr_Cena = x.Min(p => p.pr_Cena),
                        pr_Dystrybutor = x.Key.pr_Dystrybutor,
                        pr_Dodanie = x.Min(p => p.pr_Dodanie),
                        pr_EAN = x.Min(p => p.pr_EAN),
                        pr_IdDystrybutora = x.Min(p => p.pr_IdDystrybutora),
                        pr_IdDystrybutora2 = x.Min(p => p.pr_IdDystrybutora2),
                        pr_Ilosc = x.Min(p => p.pr_Ilosc),
                        pr_Kolor = x.Key.pr_Kolor.Trim(),
                        pr_Modyfikacja = DateTime.Now,
                        pr_Nazwa = x.Min(p => p.pr_Nazwa),
                        pr_Nazwa2 = x.Min(p => p.pr_Nazwa2),
                        pr_Id = x.Key.pr_Id,
                        pr_OldIlosc = x.Min(p => p.pr_Ilosc),
                        pr_Produkt = x.Key.pr_Produkt,
                        pr_Rozmiar = x.Key.pr_Rozmiar.Trim()
                    }).ToList();

                    // Existing rows are written as updates. pr_Id 0 rows would not match an
                    // existing key, so they are inserted afterwards.
                    ELRALINContext.BulkUpdateAllAsync(joinedRozmiary, options => 
                    { 
                        options.AllowDuplicateKeys = true;
                        options.BatchSize = 10000; 
                    }).Wait();

                    // Rows with pr_Id 0 were also in the update list above. This call writes them
                    // as new rows.
                    ELRALINContext.BulkInsertAllAsync(joinedRozmiary.Where(x => x.pr_Id == 0).ToList(), options => options.BatchSize = 10000).Wait();

                    _attributes = null;
                    _ceny = null;
                    allRozmiary = null;
                    existingRozmiary = null;
                    joinedRozmiary = null;

                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Import external products information like dimension and weight
        /// </summary>
        /// <param name="Products"></param>
        /// <param name="dbProducts"></param>
        /// <param name="FileTypes"></param>
        /// <returns></returns>
        public void AddInformationBasic(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts, List<FileTypes> FileTypes)
        {
            // Null is a no-op.
            if (Products == null)
                return;

            var dist = Products.Where(x => x.Settings.HasValue()).GroupBy(p => p.Settings).ToList().Select(x => new { Group = x.Key, Objects = x.ToList() });

            foreach (var d in dist)
            {
                using (var ctx = ELRALINContext.CreateContext(false, true))
                {
                    // Matches lower-cased SKUs without trimming, unlike the catalog and stock
                    // methods, so " AB1" does not match a stored "ab1".
                    var _ceny = ctx.produkty_Ceny.Where(x => Products.Select(s => s.SKU.ToLower()).Contains(x.pc_KodDostawcy.ToLower()) && x.pc_Dystrybutor == Convert.ToInt32(d.Group)).ToList();
                    // Writes the file quantity and stock status into pc_Dostepnosc and
                    // pc_OldDostepnosc, keeps the price and inserts nothing. SKUs with no row are
                    // ignored, and a null quantity becomes 0.
                    var dbList = d.Objects.GroupJoin(_ceny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new FileAndDatabaseProduct<ELRALIN.produkty_Ceny> { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Select(x => new ELRALIN.produkty_Ceny()
                    {
                        pc_Id = x.db.pc_Id,
                        pc_Cena = x.db.pc_Cena,
                        pc_CenaBezKompletu = x.db.pc_CenaBezKompletu,
                        pc_DataWprowadzenia = x.db.pc_DataWprowadzenia,
                        pc_Dodanie = x.db.pc_Dodanie,
                        pc_Dostepnosc = x.file.Quantity.GetValueOrDefault(),
                        pc_DostepnoscTekst = x.file.StockStatus,
                        pc_Dystrybutor = x.db.pc_Dystrybutor,
                        pc_KodDostawcy = x.db.pc_KodDostawcy,
                        pc_Modyfikacja = DateTime.Now,
                        pc_NumerDostawcy = x.db.pc_NumerDostawcy,
                        pc_OldCena = x.db.pc_OldCena,
                        pc_OldDostepnosc = x.file.Quantity.GetValueOrDefault(),
                        pc_OldWidok = x.db.pc_OldWidok,
                        pc_Produkt = x.db.pc_Produkt,
                        pc_Widok = true
                    }).ToList();

                    ELRALINContext.BulkUpdateAllAsync(dbList, options => options.BatchSize = 10000).Wait();

                    _ceny = null;
                    dbList = null;

                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Update product catalog prices and stock settings
        /// </summary>
        /// <param name="Products"></param>
        /// <param name="dbProducts"></param>
        /// <param name="FileTypes"></param>
        /// <returns></returns>
        public void UpdatePriceBasic(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts, List<FileTypes> FileTypes)
        {
            // Null is a no-op.
            if (Products == null)
                return;

            var dist = Products.Where(x => x.Settings.HasValue()).GroupBy(p => p.Settings).ToList().Select(x => new { Group = x.Key, Objects = x.ToList() });

            foreach (var d in dist)
            {
                using (var ctx = ELRALINContext.CreateContext(false, true))
                {
                    var _ceny = ctx.produkty_Ceny.Where(x => Products.Select(s => s.SKU.ToLower()).Contains(x.pc_KodDostawcy.ToLower()) && x.pc_Dystrybutor == Convert.ToInt32(d.Group)).ToList();
                    // Only pc_Cena comes from the file, and availability stays as stored. A null
                    // file price becomes 0. SKUs with no row are ignored.
                    var dbList = d.Objects.GroupJoin(_ceny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Select(x => new ELRALIN.produkty_Ceny()
                    {
                        pc_Id = x.db.pc_Id,
                        pc_Cena = x.file.Price.GetValueOrDefault(),
                        pc_CenaBezKompletu = x.db.pc_CenaBezKompletu,
                        pc_DataWprowadzenia = x.db.pc_DataWprowadzenia,
                        pc_Dodanie = x.db.pc_Dodanie,
                        pc_Dostepnosc = x.db.pc_Dostepnosc,
                        pc_DostepnoscTekst = x.db.pc_DostepnoscTekst,
                        pc_Dystrybutor = x.db.pc_Dystrybutor,
                        pc_KodDostawcy = x.db.pc_KodDostawcy,
                        pc_Modyfikacja = DateTime.Now,
                        pc_OldCena = x.db.pc_OldCena,
                        pc_NumerDostawcy = x.db.pc_NumerDostawcy,
                        pc_OldDostepnosc = x.db.pc_OldDostepnosc,
                        pc_OldWidok = x.db.pc_OldWidok,
                        pc_Produkt = x.db.pc_Produkt,
                        pc_Widok = true
                    }).ToList();

                    ELRALINContext.BulkUpdateAllAsync(dbList, options => options.BatchSize = 10000).Wait();

                    _ceny = null;
                    dbList = null;

                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Update product stock settings
        /// </summary>
        /// <param name="Products"></param>
        /// <param name="dbProducts"></param>
        /// <param name="FileTypes"></param>
        /// <returns></returns>
        public void UpdateAvailabilityBasic(List<Product> Products, List<ELRALIN.produkty_Ceny> dbProducts, List<FileTypes> FileTypes)
        {
            // Null is a no-op.
            if (Products == null)
                return;

            var dist = Products.Where(x => x.Settings.HasValue()).GroupBy(p => p.Settings).ToList().Select(x => new { Group = x.Key, Objects = x.ToList() });

            foreach (var d in dist)
            {
                using (var ctx = ELRALINContext.CreateContext(false, true))
                {
                    var _ceny = ctx.produkty_Ceny.Where(x => Products.Select(s => s.SKU.ToLower()).Contains(x.pc_KodDostawcy.ToLower()) && x.pc_Dystrybutor == Convert.ToInt32(d.Group)).ToList();
                    // Quantity and stock status come from the file, but pc_OldDostepnosc keeps its
                    // stored value, unlike AddInformationBasic, which overwrites it. For stored 8
                    // and file 3, pc_Dostepnosc becomes 3 and pc_OldDostepnosc stays 8.
                    var dbList = d.Objects.GroupJoin(_ceny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new { file = s, db = t.FirstOrDefault() }).Where(x => x.db != null).Select(x => new ELRALIN.produkty_Ceny()
                    {
                        pc_Id = x.db.pc_Id,
                        pc_Cena = x.db.pc_Cena,
                        pc_CenaBezKompletu = x.db.pc_CenaBezKompletu,
                        pc_DataWprowadzenia = x.db.pc_DataWprowadzenia,
                        pc_Dodanie = x.db.pc_Dodanie,
                        pc_Dostepnosc = x.file.Quantity.GetValueOrDefault(),
                        pc_DostepnoscTekst = x.file.StockStatus,
                        pc_Dystrybutor = x.db.pc_Dystrybutor,
                        pc_KodDostawcy = x.db.pc_KodDostawcy,
                        pc_Modyfikacja = DateTime.Now,
                        pc_OldCena = x.db.pc_OldCena,
                        pc_NumerDostawcy = x.db.pc_NumerDostawcy,
                        pc_OldDostepnosc = x.db.pc_OldDostepnosc,
                        pc_OldWidok = x.db.pc_OldWidok,
                        pc_Produkt = x.db.pc_Produkt,
                        pc_Widok = true
                    }).ToList();

                    ELRALINContext.BulkUpdateAllAsync(dbList, options => options.BatchSize = 10000).Wait();

                    _ceny = null;
                    dbList = null;

                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Add missing producers from products
        /// </summary>
        /// <returns></returns>
        public List<Producer> AddProducersFromProducts(List<Product> Products)
        {
            // Groups on the trimmed producer name, case-sensitively, so every product needs a
            // non-null Producer. "Acme" and "ACME" stay two entries, and if neither is stored both
            // are inserted: the check below ignores case, but it compares names only with stored
            // rows, not with each other.
            var producers = Products.GroupBy(a => a.Producer.Trim()).Select(a => new Producer()
            {
                Name = a.Key
            }).ToList();

            // Loads the whole producent table and compares in memory on trimmed, lower-cased
            // names. Empty names are skipped, and new producers are created active.
            var result = producers.Where(a => string.IsNullOrEmpty(a.Name) == false).GroupJoin(ELRALINContext.prod.producent.ToList(), s => s.Name.Trim().ToLower(), t => t.pro_Nazwa.Trim().ToLower(), (s, t) => new { pr = s, db = t.FirstOrDefault() }).Where(x => x.db == null).Select(s => new producent()
            {
                pro_Aktywny = true,
                pro_Nazwa = s.pr.Name.Trim()
            }).ToList();

            ELRALINContext.BulkInsertAllAsync(result, options => options.BatchSize = 10000).Wait();

            // Reads the table again after the insert, so the result lists every stored producer,
            // with new ones carrying their generated ids.
            return ELRALINContext.prod.producent.ToList().Select(a => new Producer() { ProducerId = a.pro_ProducentId, Name = a.pro_Nazwa }).ToList();
        }

        /// <summary>
        /// Add missing product units from products
        /// </summary>
        /// <returns></returns>
        public List<Producer> AddProductUnitFromProducts(List<Product> Products)
        {
            // Follows the same steps as for producers, applied to Unit. The result reuses Producer
            // to carry the unit id and name.
            var units = Products.GroupBy(a => a.Unit.Trim()).Select(a => new Producer()
            {
                Name = a.Key
            }).ToList();

            // Stored unit names are converted with ToString, trimmed and lower-cased before
            // comparison. Empty unit names are skipped.
            var result = units.Where(a => string.IsNullOrEmpty(a.Name) == false).GroupJoin(ELRALINContext.prod.sl_jednostki.ToList(), s => s.Name.Trim().ToLower(), t => t.jed_Nazwa.ToString().Trim().ToLower(), (s, t) => new { unit = s, db = t.FirstOrDefault() }).Where(x => x.db == null).Select(s => new sl_jednostki()
            {
                jed_Nazwa = s.unit.Name.Trim()
            }).ToList();

            ELRALINContext.BulkInsertAllAsync(result, options => options.BatchSize = 10000).Wait();

            // refresh directly from database context
            return ELRALINContext.prod.sl_jednostki.ToList().Select(a => new Producer() { ProducerId = a.jed_JednostkaId, Name = a.jed_Nazwa }).ToList();
        }

        /// <summary>
        /// Finds stored products for the file rows and returns them unchanged. Nothing is written
        /// to the database.
        /// </summary>
        public List<produkty> UpdateProductsByTwoKeys(List<produkty> dbProducts, List<Product> Products)
        {
            // Rows with an EAN are matched on exact EAN. A stored product matched by two file rows
            // appears twice.
            var _EANByEAN = Products.Where(x => !string.IsNullOrWhiteSpace(x.EAN)).Join(dbProducts, s => s.EAN, t => t.p_Ean, (s, t) => new { product = s, db = t }).Where(x => x.db != null).Select(a => a.db).ToList();
            // Rows without an EAN are matched on part number and producer name, both trimmed and
            // lower-cased. Each compared stored product therefore needs a producent and a p_PN,
            // and each file row needs ProductNumber and Producer.
            var _numberManufacturerByCode = Products.Where(x => string.IsNullOrWhiteSpace(x.EAN)).Join(dbProducts, s => new { PN = s.ProductNumber.ToLower().Trim(), Producer = s.Producer.Trim().ToLower() }, t => new { PN = t.p_PN.ToLower().Trim(), Producer = t.producent.pro_Nazwa.Trim().ToLower() }, (s, t) => new { file = s, db = t }).Where(x => x.db != null).Select(a => a.db).ToList();

            // EAN matches come first, then part-number matches. The two parts never share a file
            // row, but the same stored product can appear in both.
            return _EANByEAN.Concat(_numberManufacturerByCode).ToList();
        }
    }
}
