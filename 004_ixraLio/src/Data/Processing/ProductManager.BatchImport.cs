/*
 * Imports a batch of supplier feed products into the shop database and keeps the stored prices,
 * sizes, images, categories and parameters in step with it. SetMany cleans the list, reads the
 * distributor and shop from the first product, and preloads that distributor's rows once. Those
 * preloaded lists are not refreshed, so lookups that use them do not see rows written during the
 * call. It then walks the products grouped by shop, then by distributor and file type. Each group
 * either refreshes price and stock only or runs the full import, and every step is written with
 * the Z.EntityFramework.Extensions bulk calls. A failing group is logged to EventLog and the loop
 * moves on.
 */
using Telerik.WinControls.Enumerations;
using bralaVik.model;
using ixraLio.Data.ELRALIN;
using ixraLio.Data.Processing.Objects;
using ixraLio.objekty.AB;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Z.EntityFramework.Extensions;
using static ixraLio.Data.Processing.Objects.File;
using System.Collections.Concurrent;
using Stopwatch = System.Diagnostics.Stopwatch;


namespace ixraLio.Data.Processing
{
    public partial class ProductManager
    {
        /// <summary>
        /// Filters the feed, writes it group by group, and sets Id on feed products whose stored
        /// product was inserted or updated in the full path. With withoutHide false, prices missing
        /// from the feed are hidden, all size quantities are zeroed first, and every group takes
        /// the price-and-stock branch whatever its file type. With withoutHide true, the group's
        /// file type picks Fast, OnlyPrice, OnlyAvailability or the full import. Returns the
        /// outcome of the last group processed; failures before the group loop are not caught here.
        /// </summary>
        public bool SetMany(ref List<Product> products, bool withoutHide = false)
        {
            // Overwritten by each group, so a later success hides an earlier failure and the
            // return value reflects only the last group.
            bool result = false;
            var xCategories = new List<ProductCategories>();
            BlockingCollection<produkty> updateProduct = new BlockingCollection<produkty>();
            List<produkty_Ceny> updatePrice = new List<produkty_Ceny>();
            List<produkty_Ceny> insertPrices = new List<produkty_Ceny>();
            BlockingCollection<produkty_Rozmiary> insertSizes = new BlockingCollection<produkty_Rozmiary>();
            BlockingCollection<produkty_Rozmiary> updateSizes = new BlockingCollection<produkty_Rozmiary>();
            BlockingCollection<produkty_Zdjecia> insertImages = new BlockingCollection<produkty_Zdjecia>();
            // Collects product-to-category links found in the full path. A candidate is added only
            // if no entry with the same category and product is already in it, and the entries are
            // grouped once more before the insert.
            BlockingCollection<produkty_Kategoria> insertCategories = new BlockingCollection<produkty_Kategoria>();
            List<parametry_Wartosci> insertAttrValues = new List<parametry_Wartosci>();
            BlockingCollection<produkty_Parametr> insertAttrs = new BlockingCollection<produkty_Parametr>();

            // The cleanup chain runs before anything reads the list. Because products is passed by
            // ref, the caller ends up holding the list returned by the last helper, including the
            // Id values set later.
            products = RemoveNullProductObject(products);
            products = RemoveDuplicateProductNumber(products);
            products = RemoveDuplicateEAN(products);
            products = RemoveDuplicateSKU(products);
            products = RemovePreload(products);

            // Timeout in seconds for this context's commands, here ten minutes, for the large
            // set-based queries and updates below.
            db.Database.CommandTimeout = 600;
            // Precondition: at least one product must remain after cleanup, since FirstOrDefault
            // returns null on an empty list. The first product's Distributor and Settings, parsed
            // through their string form, decide which distributor and shop every preloaded list
            // below belongs to, and the group loop filters with these same values.
            int xDist = int.Parse(products.FirstOrDefault().Distributor.ToString());
            int ustawienieId = int.Parse(products.FirstOrDefault().Settings.ToString());

            // The distributor's name is used only in EventLog messages. A distributor id with no
            // sl_dystrybutor row leaves FirstOrDefault null, and reading the name then fails
            // before any work starts.
            string xDystNazwa = db.sl_dystrybutor.Where(x => x.dyst_Id == xDist).FirstOrDefault().dyst_Nazwa;

            System.Diagnostics.Stopwatch touch = new System.Diagnostics.Stopwatch(); touch.Start(); touch.Stop();



            Stopwatch sw7 = new Stopwatch(); sw7.Start();
            // Price rows of this distributor whose product is in this shop, loaded untracked. This
            // list is the main SKU index: nearly every branch matches the feed SKU to
            // pc_KodDostawcy against it. It is read once, so price rows inserted later in the same
            // call are not in it.
            var xProduktyCeny = db.produkty_Ceny.AsNoTracking().Where(a => a.pc_Dystrybutor == xDist && a.produkty.p_Sklep == ustawienieId).ToList();
            sw7.Stop();

            Stopwatch xi = new Stopwatch(); xi.Start();
            // Categories of this shop and distributor. They resolve CategorySKU values through
            // kat_Symbol and are passed to AddProductCategory.
            var xKategorie = db.kategories.Where(a => a.kat_Sklep == ustawienieId && a.kat_Dystrybutor == xDist).ToList();
            xi.Stop();

            Stopwatch gg = new Stopwatch(); gg.Start();
            // Existing product-to-category links for the same shop and distributor, used to avoid
            // inserting a link that is already stored.
            var xProduktyKategorie = db.produkty_Kategoria.Where(a => a.kategorie.kat_Sklep == ustawienieId && a.kategorie.kat_Dystrybutor == xDist).ToList();
            gg.Stop();


            Stopwatch sw6 = new Stopwatch(); sw6.Start();
            // Size rows of this distributor in this shop. Both the stock refresh and the full
            // import look up existing rows here by product, distributor, pr_Kolor and pr_Rozmiar.
            // The zeroing query further down changes the database but not this list.
            var xProduktyRozmiary = db.produkty_Rozmiary.Where(a => a.pr_Dystrybutor == xDist && a.produkty.p_Sklep == ustawienieId).ToList();
            sw6.Stop();


            Stopwatch sw0 = new Stopwatch(); sw0.Start();
            // Parameter definitions of the shop, untracked. Only their ids are used here, to
            // decide which parameter links may be deleted.
            var xAtrybuty = db.parametries.AsNoTracking().Where(a => a.par_Sklep == ustawienieId).ToList();
            sw0.Stop();


            Stopwatch sw5 = new Stopwatch();

            // Distinct feed SKUs. The query below sends them to the database as a Contains filter,
            // so only parameter links tagged with one of these supplier codes are loaded.
            var kodDostawcyList = products
                .Select(p => p.SKU)
                .Distinct()
                .ToList();

            var attrs = db.produkty_Parametr
                .Where(pp => kodDostawcyList.Contains(pp.pp_KodDostawcy))
                .ToList();

            // Ids of the shop's parameters. Together with parwIds below, they narrow the loaded
            // links to those whose parameter belongs to this shop and whose value belongs to this
            // distributor.
            var parIds = new HashSet<int>(
                xAtrybuty
                    .Where(p => p.par_Sklep == ustawienieId)
                    .Select(p => p.par_Id)
            );

            // The HashSet constructor enumerates the query, so every value id of the distributor
            // is read into memory.
            var parwIds = new HashSet<int>(
                db.parametry_Wartosci
                    .Where(p => p.parw_Dystrybutor == xDist)
                    .Select(p => p.parw_Id)
            );

            // A link qualifies only when pp_Parametr and pp_Wartosc are both set and both fall in
            // these sets. Links with a null parameter or a null value are never deleted here.
            var attrsToDelete = attrs
                .Where(pp =>
                    pp.pp_Parametr.HasValue &&
                    parIds.Contains(pp.pp_Parametr.Value) &&
                    pp.pp_Wartosc.HasValue &&
                    parwIds.Contains(pp.pp_Wartosc.Value)
                )
                .ToList();

            // Runs before the group loop, and only when the feed holds a full import that
            // re-inserts the parameter links for its SKUs.
            if (withoutHide && products.Any(p => WhatIsProcessingMethod(p.FileTypes) != ProcessingMethod.Fast
                && WhatIsProcessingMethod(p.FileTypes) != ProcessingMethod.OnlyPrice
                && WhatIsProcessingMethod(p.FileTypes) != ProcessingMethod.OnlyAvailability))
            db.BulkDelete(attrsToDelete, options =>
            {
                options.BatchSize = 5000;
            });
            sw5.Stop();

            Stopwatch sw8 = new Stopwatch(); sw8.Start();
            // Image rows of this distributor in this shop. The full path deletes all of them and
            // inserts the feed's images again; see the reset below.
            var update = db.produkty_Zdjecia.Where(a => a.produkty.p_Sklep == ustawienieId && a.pz_Dystrybutor == xDist).ToList();
            sw8.Stop();

            Stopwatch sw3 = new Stopwatch(); sw3.Start();
            // Producers of the shop, tracked. The full path compares names trimmed and
            // case-insensitive to decide which producers to insert, and reuses this list as
            // producentList.
            var xProducenci = db.producents.Where(a => a.pro_Sklep == ustawienieId).ToList();
            sw3.Stop();


            Stopwatch sw4 = new Stopwatch(); sw4.Start();
            // All units, not filtered by shop. The full path inserts unit names not found here and
            // joins feed units to jed_Nazwa.
            var xJednostki = db.sl_jednostki.ToList();
            sw4.Stop();



            Stopwatch sw2 = new Stopwatch(); sw2.Start();
            // Rows of kurs. The full path joins each feed product's Currency to kurs_ISO, so a
            // product whose currency matches no row gets neither a price update nor a new price
            // row there. A currency listed twice yields the product twice.
            var kurs = db.kurs.ToList();
            sw2.Stop();

            Stopwatch sw9 = new Stopwatch(); sw9.Start();

            // Outer loop over the shops present in the feed; each key is converted to int for the
            // filters.
            foreach (int xShop in products.GroupBy(a => a.Settings).Select(a => Convert.ToInt32(a.Key)))
            {
                // Inner loop over the distinct distributor and file type pairs of that shop. The
                // filters inside use xDist taken from the first product; only ax.FilesType steers
                // the branch choice.
                foreach (var ax in products.Where(a => a.Settings == xShop).GroupBy(a => new
                {
                    xDist = a.Distributor,
                    a.FileTypes
                }).Select(a => new { xDist = Convert.ToInt32(a.Key.xDist), FilesType = a.Key.FileTypes }))
                {
                    // Any exception in a group lands in the catch at the end, which logs it and
                    // sets result to false; the next group still runs.
                    try
                    {
                        if (!withoutHide)
                        {
                            // Hiding runs only when withoutHide is false. The group's feed
                            // products are left-joined to the price rows on lower-cased SKU, and
                            // db holds the first matching row or null. Products with an empty SKU
                            // are left out.
                            var matchedPrices = products
                            .Where(b => b.Settings == xShop && b.Distributor == xDist && !string.IsNullOrEmpty(b.SKU))
                            .GroupJoin(xProduktyCeny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new { file = s, db = t.FirstOrDefault() });

                            // Reverse left join on pc_Id: a preloaded price row whose update stays
                            // null had no feed product. Example: stored rows for SKUs A1, B2 and
                            // C3 and a feed with a1 and B2 leave only C3 unmatched, since the SKU
                            // compare ignores case.
                            var updatePrices = xProduktyCeny
                            .GroupJoin(matchedPrices.Where(a => a.db != null).Select(a => a.db), s => s.pc_Id, t => t.pc_Id, (s, t) => new { org = s, update = t.FirstOrDefault() });

                            // Each unmatched row is copied with pc_Dostepnosc 0, pc_Cena 0 and
                            // pc_Widok false, and the other copied columns keep their stored
                            // values. The query is lazy, so Count and BulkUpdate each run the
                            // joins again.
                            var hidePrices = updatePrices.Where(a => a.update == null).Select(a =>
                            new produkty_Ceny{
                                pc_CenaBezKompletu = a.org.pc_CenaBezKompletu,
                                pc_DataWprowadzenia = a.org.pc_DataWprowadzenia,
                                pc_Dodanie = a.org.pc_Dodanie,
                                pc_Dostepnosc = 0,
                                pc_DostepnoscTekst = a.org.pc_DostepnoscTekst,
                                pc_Dystrybutor = a.org.pc_Dystrybutor,
                                pc_Id = a.org.pc_Id,
                                pc_KodDostawcy = a.org.pc_KodDostawcy,
                                pc_Modyfikacja = a.org.pc_Modyfikacja,
                                pc_NumerDostawcy = a.org.pc_NumerDostawcy,
                                pc_OldCena = a.org.pc_OldCena,
                                pc_OldDostepnosc = a.org.pc_OldDostepnosc,
                                pc_OldWidok = a.org.pc_OldWidok,
                                pc_Produkt = a.org.pc_Produkt,
                                pc_Widok = false,
                                pc_SprzedazMinimum = a.org.pc_SprzedazMinimum,
                                pc_Cena = 0,
                            });
                            if (hidePrices.Count() > 0)
                            {
                                db.BulkUpdate(hidePrices, options => { options.BatchSize = 10000; });
                            }

                            // One SQL UPDATE zeroes pr_Ilosc on every size row of this distributor
                            // and shop without loading the rows. The branch below writes
                            // quantities only for sizes the feed mentions, so the rest stay at 0.
                            // xProduktyRozmiary still holds the old quantities, which become
                            // pr_OldIlosc below.
                            db.produkty_Rozmiary.Where(a => a.pr_Dystrybutor == xDist && a.produkty.p_Sklep == xShop)
                                .UpdateFromQuery(a => new produkty_Rozmiary { pr_Ilosc = 0 });
                        }

                        var w1 = DateTime.Now.AddHours(-48);

                        if (xProduktyCeny.Count() > 0)
                        {
                            var tra = xProduktyCeny.Max(a => a.produkty.p_Modyfikacja.Value);
                        }

                        var w2 = DateTime.Now.AddHours(-24);

                        // Every group takes this branch when withoutHide is false, and Fast groups
                        // take it otherwise. The OnlyPrice, OnlyAvailability and full branches
                        // below are reachable only when withoutHide is true.
                        if ((!withoutHide) || WhatIsProcessingMethod(ax.FilesType) == ProcessingMethod.Fast)
                        {
                            var updatePrices = products
                            .Where(b => b.Settings == xShop && b.Distributor == xDist && !string.IsNullOrEmpty(b.SKU))
                            .GroupJoin(xProduktyCeny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new { file = s, db = t.FirstOrDefault() });

                            // Only feed products that have a price row are updated. Price and
                            // quantity come from the feed with null read as 0, the stock text
                            // comes from StockStatus, pc_Modyfikacja is set to now and pc_Widok to
                            // true. A row hidden in an earlier run therefore becomes visible again
                            // once the feed lists it.
                            var updatePrices2 = updatePrices.Where(a => a.db != null).Select(a =>
                            new produkty_Ceny
                            {
                                pc_Id = a.db.pc_Id,
                                pc_Cena = a.file.Price != null ? a.file.Price : 0,
                                pc_CenaBezKompletu = a.db.pc_CenaBezKompletu,
                                pc_DataWprowadzenia = a.db.pc_DataWprowadzenia,
                                pc_Dodanie = a.db.pc_Dodanie,
                                pc_Dostepnosc = a.file.Quantity != null ? a.file.Quantity : 0,
                                pc_DostepnoscTekst = a.file.StockStatus,
                                pc_Dystrybutor = a.db.pc_Dystrybutor,
                                pc_KodDostawcy = a.db.pc_KodDostawcy,
                                pc_Modyfikacja = DateTime.Now,
                                pc_OldCena = a.db.pc_OldCena,
                                pc_NumerDostawcy = a.db.pc_NumerDostawcy,
                                pc_OldDostepnosc = a.db.pc_OldDostepnosc,
                                pc_OldWidok = a.db.pc_OldWidok,
                                pc_Produkt = a.db.pc_Produkt,
                                pc_Widok = true,
                            });

                            if (updatePrices2.Count() > 0) db.BulkUpdate(updatePrices2, options => { options.BatchSize = 10000; });


                            // Each product's Attributes are flattened and grouped on all their
                            // fields, so identical attribute entries from several products
                            // collapse into one group. The group's Key carries the values used
                            // below.
                            var atrPrices = products.Where(b => b.Settings == xShop && b.Distributor == xDist)
                               .SelectMany(a => a.Attributes)
                               .GroupBy(a => new 
                                        { a.SKU, 
                                          a.Distributor, 
                                          a.Added, 
                                          a.EAN, 
                                          a.Name, 
                                          a.Name2, 
                                          a.Price, 
                                          a.Quantity, 
                                          a.Updated, 
                                          a.Value, 
                                          a.Value2, 
                                          a.Warehouse });


                            // Attributes are matched to price rows on the exact SKU, unlike the
                            // lower-cased joins above. They are then left-joined to existing size
                            // rows on product, distributor, trimmed Value against pr_Kolor and
                            // trimmed Value2 against pr_Rozmiar, with null or empty read as empty.
                            // This branch compares case-sensitively, while the full path
                            // lower-cases both sides.
                            var polacz = atrPrices.Join(xProduktyCeny, s => s.Key.SKU, t => t.pc_KodDostawcy, (s, t) => new { file = s, db = t })
                                    .GroupJoin(xProduktyRozmiary, s => new {
                                        a = s.db.pc_Produkt,
                                        x = s.db.pc_Dystrybutor,
                                        y = string.IsNullOrEmpty(s.file.Key.Value) ? string.Empty : s.file.Key.Value.Trim(),
                                        z = string.IsNullOrEmpty(s.file.Key.Value2) ? string.Empty : s.file.Key.Value2.Trim(),
                                    }, t => new
                                    {
                                        a = t.pr_Produkt,
                                        x = t.pr_Dystrybutor,
                                        y = string.IsNullOrEmpty(t.pr_Kolor) ? string.Empty : t.pr_Kolor.Trim(),
                                        z = string.IsNullOrEmpty(t.pr_Rozmiar) ? string.Empty : t.pr_Rozmiar.Trim()
                                    }, (s, t) => new { file = s.file, db = s.db, atr = t.FirstOrDefault() });
                            // Only attributes that found a size row produce an update. Price, EAN
                            // and quantity come from the feed, pr_OldIlosc keeps the quantity read
                            // before the zeroing, and the other columns are copied from the stored
                            // row.
                            var newRozmiar = polacz.Where(a => a.atr != null).Select(a =>
                                new produkty_Rozmiary
                                {
                                    pr_Cena = a.file.Key.Price,
                                    pr_Dystrybutor = a.db.pc_Dystrybutor,
                                    pr_Dodanie = a.atr.pr_Dodanie,
                                    pr_EAN = a.file.Key.EAN,
                                    pr_IdDystrybutora = a.atr.pr_IdDystrybutora,
                                    pr_IdDystrybutora2 = a.atr.pr_IdDystrybutora2,
                                    pr_Ilosc = a.file.Key.Quantity,
                                    pr_Kolor = string.IsNullOrEmpty(a.atr.pr_Kolor) ? string.Empty : a.atr.pr_Kolor.Trim(),
                                    pr_Modyfikacja = DateTime.Now,
                                    pr_Nazwa = a.atr.pr_Nazwa,
                                    pr_Nazwa2 = a.atr.pr_Nazwa2,
                                    pr_Id = a.atr.pr_Id,
                                    pr_OldIlosc = a.atr.pr_Ilosc,
                                    pr_Produkt = a.atr.pr_Produkt,
                                    pr_Rozmiar = string.IsNullOrEmpty(a.atr.pr_Rozmiar) ? string.Empty : a.atr.pr_Rozmiar.Trim()
                                }
                            );
                            // Several attributes can hit the same size row, so rows are grouped by
                            // id, product, pr_Kolor, pr_Rozmiar and distributor, and each column
                            // takes the group minimum. Example: two attributes landing on row 17
                            // with quantities 5 and 3 and prices 10 and 12 give pr_Ilosc 3 and
                            // pr_Cena 10.
                            var xnewRozmiar = newRozmiar
                                .GroupBy(a => new { 
                                    a.pr_Id, 
                                    a.pr_Produkt, 
                                    a.pr_Kolor, 
                                    a.pr_Rozmiar, 
                                    a.pr_Dystrybutor })
                                .Select(a => new produkty_Rozmiary
                                {
                                    pr_Cena = a.Min(x => x.pr_Cena),
                                    pr_Dystrybutor = a.Key.pr_Dystrybutor,
                                    pr_Dodanie = a.Min(x => x.pr_Dodanie),
                                    pr_EAN = a.Min(x => x.pr_EAN),
                                    pr_IdDystrybutora = a.Min(x => x.pr_IdDystrybutora),
                                    pr_IdDystrybutora2 = a.Min(x => x.pr_IdDystrybutora2),
                                    pr_Ilosc = a.Min(x => x.pr_Ilosc),
                                    pr_Kolor = a.Key.pr_Kolor.Trim(),
                                    pr_Modyfikacja = DateTime.Now,
                                    pr_Nazwa = a.Min(x => x.pr_Nazwa),
                                    pr_Nazwa2 = a.Min(x => x.pr_Nazwa2),
                                    pr_Id = a.Key.pr_Id,
                                    pr_OldIlosc = a.Min(x => x.pr_OldIlosc),
                                    pr_Produkt = a.Key.pr_Produkt,
                                    pr_Rozmiar = a.Key.pr_Rozmiar.Trim(),
                                });
                            List<produkty_Rozmiary> updatePrice2s = xnewRozmiar.ToList();

                            if (updatePrice2s.Count() > 0) db.BulkUpdate(updatePrice2s, options => { options.AllowDuplicateKeys = true; options.BatchSize = 10000; });
                        }


                        else if (WhatIsProcessingMethod(ax.FilesType) == ProcessingMethod.OnlyPrice)
                        {
                            // OnlyPrice uses the same lower-cased SKU match. Only pc_Cena changes,
                            // to the feed price with null read as 0; the stock columns are copied
                            // from the stored row, and the row is made visible with a fresh
                            // pc_Modyfikacja. Feed products without a price row are ignored.
                            var edit2 = products
                                .Where(b => b.Settings == xShop && b.Distributor == xDist && !string.IsNullOrEmpty(b.SKU))
                                .GroupJoin(xProduktyCeny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new { file = s, db = t.FirstOrDefault() });

                            var newCenaRozmiar = edit2.Where(a => a.db != null).Select(a =>
                                new produkty_Ceny
                                {
                                    pc_Id = a.db.pc_Id,
                                    pc_Cena = a.file.Price != null ? a.file.Price : 0,
                                    pc_CenaBezKompletu = a.db.pc_CenaBezKompletu,
                                    pc_DataWprowadzenia = a.db.pc_DataWprowadzenia,
                                    pc_Dodanie = a.db.pc_Dodanie,
                                    pc_Dostepnosc = a.db.pc_Dostepnosc,
                                    pc_DostepnoscTekst = a.db.pc_DostepnoscTekst,
                                    pc_Dystrybutor = a.db.pc_Dystrybutor,
                                    pc_KodDostawcy = a.db.pc_KodDostawcy,
                                    pc_Modyfikacja = DateTime.Now,
                                    pc_OldCena = a.db.pc_OldCena,
                                    pc_NumerDostawcy = a.db.pc_NumerDostawcy,
                                    pc_OldDostepnosc = a.db.pc_OldDostepnosc,
                                    pc_OldWidok = a.db.pc_OldWidok,
                                    pc_Produkt = a.db.pc_Produkt,
                                    pc_Widok = true,
                                });

                            IEnumerable<produkty_Ceny> updatePrise = newCenaRozmiar.ToList();
                            if (updatePrise.Count() > 0) db.BulkUpdate(updatePrise, options => { options.BatchSize = 10000; });
                        }
                        else if (WhatIsProcessingMethod(ax.FilesType) == ProcessingMethod.OnlyAvailability)
                        {
                            // OnlyAvailability mirrors the price branch, but it keeps pc_Cena and
                            // writes the quantity (null as 0) and StockStatus from the feed.
                            var edit2 = products
                                .Where(b => b.Settings == xShop && b.Distributor == xDist && !string.IsNullOrEmpty(b.SKU))
                                .GroupJoin(xProduktyCeny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new { file = s, db = t.FirstOrDefault() });

                            var newPrice = edit2.Where(a => a.db != null).Select(a =>
                                new produkty_Ceny
                                {
                                    pc_Id = a.db.pc_Id,
                                    pc_Cena = a.db.pc_Cena,
                                    pc_CenaBezKompletu = a.db.pc_CenaBezKompletu,
                                    pc_DataWprowadzenia = a.db.pc_DataWprowadzenia,
                                    pc_Dodanie = a.db.pc_Dodanie,
                                    pc_Dostepnosc = a.file.Quantity != null ? a.file.Quantity : 0,
                                    pc_DostepnoscTekst = a.file.StockStatus,
                                    pc_Dystrybutor = a.db.pc_Dystrybutor,
                                    pc_KodDostawcy = a.db.pc_KodDostawcy,
                                    pc_Modyfikacja = DateTime.Now,
                                    pc_OldCena = a.db.pc_OldCena,
                                    pc_NumerDostawcy = a.db.pc_NumerDostawcy,
                                    pc_OldDostepnosc = a.db.pc_OldDostepnosc,
                                    pc_OldWidok = a.db.pc_OldWidok,
                                    pc_Produkt = a.db.pc_Produkt,
                                    pc_Widok = true,
                                });

                            IEnumerable<produkty_Ceny> updatePrise = newPrice.ToList();
                            if (updatePrise.Count() > 0) db.BulkUpdate(updatePrise, options => { options.BatchSize = 10000; });
                        }

                        else
                        {
                            //Producenci danych
                            var dataProducers = products.Where(b => b.Settings == xShop).Select(a => new Producer { Name = a.Producer.Trim() }).GroupBy(a => a.Name).Select(a => new Producer { Name = a.Key }).ToList();

                            //Jednostki miary
                            var dataUnits = products.Where(b => b.Settings == xShop).Select(a => new Producer { Name = a.Unit.Trim() }).GroupBy(a => a.Name).Select(a => new Producer { Name = a.Key }).ToList();

                            //Kategories
                            var categoryList = new List<ProductCategories>();
                            // Full import, category part: one Category list per product of the
                            // shop. GroupBy on a List uses reference equality, so only lists that
                            // are the same object collapse; lists with equal content from
                            // different products are all kept.
                            IEnumerable<List<ProductCategories>> categorySets = products.Where(b => b.Settings == xShop).Select(a => a.Category);
                            foreach (var slo in categorySets.GroupBy(a => a).Select(a => a.FirstOrDefault()))
                            {
                                // Each category is copied with its Childrens passed through
                                // ReWrite, and the copies from all lists are merged into
                                // categoryList.
                                List<ProductCategories> xkc = new List<ProductCategories>();
                                xkc = slo.Select(a => new ProductCategories
                                {
                                    Childrens = ReWrite(a.Childrens),
                                    Id = a.Id,
                                    Name = a.Name,
                                    SKU = a.SKU
                                }
                                ).ToList();
                                categoryList.AddRange(xkc);
                            }
                            // GroupCategories and AddCategory receive the merged list for this
                            // shop and distributor, with the fixed arguments 1 and 0. xKategorie
                            // is not passed in, so the category lookups later in this branch use
                            // the categories loaded before the loop.
                            AddCategory(GroupCategories(categoryList), xShop, xDist, 1, 0);

                            // Producenci
                            var updateProducers = dataProducers.Where(a => !string.IsNullOrEmpty(a.Name))
                            .GroupJoin(xProducenci, s => s.Name.Trim().ToLower(), t => t.pro_Nazwa.Trim().ToLower(),
                            (s, t) => new { producer = s, db = t.FirstOrDefault() })
                            .Where(a => a.db == null)
                            .Select(a => new producent
                            {
                                pro_Symbol = plik.HashString(a.producer.Name),
                                pro_Dodanie = DateTime.Now,
                                pro_Eksport = true,
                                pro_Marza = null,
                                pro_Modyfikacja = DateTime.Now,
                                pro_Nazwa = a.producer.Name,
                                pro_NazwaSklep = "",
                                pro_Sklep = xShop
                            }).ToList();

                            // Candidates are producer names of the shop's products that have no
                            // stored producer with the same trimmed, case-insensitive name. Each
                            // gets pro_Symbol from HashString of the name and pro_Sklep set to
                            // xShop, and RemoveDuplicateProducer processes the list before the
                            // insert.
                            var aux2 = RemoveDuplicateProducer(updateProducers);

                            if (aux2.Count > 0)
                                db.BulkInsert(aux2, options => { options.BatchSize = 10000; });

                            // Jednostki Miary
                            var updateUnits = dataUnits.Where(a => !string.IsNullOrEmpty(a.Name))
                            .GroupJoin(xJednostki, s => s.Name.Trim().ToLower(), t => t.jed_Nazwa.ToString().Trim().ToLower(),
                            (s, t) => new { unit = s, db = t.FirstOrDefault() })
                            .Where(a => a.db == null)
                            .Select(a => new sl_jednostki
                            {
                                jed_Nazwa = a.unit.Name.Trim()
                            }).ToList();

                            // Unit names missing from sl_jednostki under a trimmed,
                            // case-insensitive compare are inserted with only jed_Nazwa set.
                            if (updateUnits.Count > 0)
                                db.BulkInsert(updateUnits, options => { options.BatchSize = 10000; });

                            // These are the same list objects loaded before the loop, and the
                            // inserts above do not add to them. Joins on producentList and
                            // unitList therefore see only rows that existed at load time.
                            List<producent> producentList = xProducenci;
                            List<sl_jednostki> unitList = xJednostki;

                            //Cały produkt w bazie !!!!!!!!!!!!!!!!!!!!!!!!!
                            var updateProducts = products.Where(x => string.IsNullOrWhiteSpace(x.EAN) == false)
                            .Join(db.produkties.Where(a => a.p_Sklep == xShop 
                            && a.p_Ean!=string.Empty), s => s.EAN, t => t.p_Ean,
                            (s, t) => new { file = s, db = t })
                            .Where(x=>x.db!=null).Select(a => a.db).ToList();

                            // updateProducts collects stored products of this shop that the feed
                            // refers to. It first takes those matched on EAN. Then, for feed
                            // products with a blank EAN, it adds stored products with no EAN that
                            // match on trimmed, lower-case product number and producer name.
                            // Because products is in memory, these joins run as LINQ to Objects
                            // and read every shop product that passes the Where from the database.
                            // The feed side is not filtered by shop or distributor here.
                            var aux = products.Where(x => string.IsNullOrWhiteSpace(x.EAN) == true);

                            updateProducts.AddRange(
                            aux.Join(db.produkties.Where(a =>a.p_Sklep == xShop && ( a.p_Ean == null || a.p_Ean == string.Empty)),
                                s => new { producNumber = s.ProductNumber.ToLower().Trim(), producName = s.Producer.Trim().ToLower() }, t => new { producNumber = t.p_PN.ToLower().Trim(), producName = t.producent.pro_Nazwa.Trim().ToLower() },
                                (s, t) => new { file = s, db = t })
                              .Where(x=>x.db!=null)
                              .Select(a => a.db)
                              .ToList());


 
                            // Every feed product of the group that has a SKU, paired with its
                            // price row or null. The steps below use it to split existing products
                            // from new ones.
                            var empty2 = products.Where(b => b.Settings == xShop && b.Distributor == xDist && !string.IsNullOrEmpty(b.SKU))
                               .GroupJoin(xProduktyCeny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(),
                               (s, t) => new { file = s, db = t.FirstOrDefault() }).ToList();
                            
                            // Keeps feed products without a price row whose EAN matches no stored
                            // product of the shop. A null or empty EAN never matches, since the
                            // stored side excludes empty EANs, so such products pass on.
                            var noEmpty2 = empty2.Where(a => a.db == null)
                                .GroupJoin(db.produkties.Where(a => a.p_Sklep == xShop && !string.IsNullOrEmpty(a.p_Ean)), s => s.file.EAN, t => t.p_Ean,
                                (s, t) => new { file = s.file, ean = t.FirstOrDefault() })
                                .Where(a => a.ean == null);

                            // The remaining products are then looked up by trimmed, lower-case
                            // product number and producer name; pn stays null when nothing
                            // matches.
                            var noEmptyPN = noEmpty2
                                .GroupJoin(db.produkties.Where(a => a.p_Sklep == xShop),
                                s => new { producNumber = s.file.ProductNumber.ToLower().Trim(), producName = s.file.Producer.Trim().ToLower() },
                                t => new { producNumber = t.p_PN.ToLower().Trim(), producName = t.producent.pro_Nazwa.Trim().ToLower() },
                                (s, t) => new { file = s.file, pn = t.FirstOrDefault() });

                            // Products still unmatched become new rows only when two inner joins
                            // succeed. Their unit must match a jed_Nazwa after trimming, with case
                            // kept, and their producer must match a pro_Nazwa trimmed and
                            // lower-cased; a product failing either join is dropped. Boolean flags
                            // map null to false, except p_Nowosc, which is copied as is.
                            var newProducts = noEmptyPN.Where(a => a.pn == null)
                                .Join(unitList, s => s.file.Unit.Trim(), t => t.jed_Nazwa.Trim(), (s, t) => new { file = s.file, unit = t })
                                .Join(producentList, s => s.file.Producer.Trim().ToLower(), t => t.pro_Nazwa.Trim().ToLower(), (s, t) => new { file = s.file, unit = s.unit, producer = t })
                                .Select(a => new produkty
                                {
                                    p_Dodanie = DateTime.Now,
                                    p_BestSeller = a.file.IsBestseller == null ? false : (bool)a.file.IsBestseller,
                                    p_CenaSRP = a.file.PriceSRP,
                                    p_CenaStala = null,
                                    p_DataZapowiedzi = null,
                                    p_Ean = a.file.EAN,
                                    p_Eksport = true,
                                    p_Gwarancja = a.file.Warranty,
                                    p_Jednostka = a.unit.jed_Id,
                                    p_Marza = null,
                                    p_Modyfikacja = DateTime.Now,
                                    p_Nazwa = a.file.ProductName,
                                    p_Nowosc = a.file.IsNew,
                                    p_Oplata = null,
                                    p_PKWiU = a.file.PKWiU,
                                    p_PN = a.file.ProductNumber,
                                    p_Producent = a.producer.pro_Id,
                                    p_Promocja = a.file.IsInPromotion != null ? (bool)a.file.IsInPromotion : false,
                                    p_Sklep = xShop,
                                    p_VAT = a.file.VAT,
                                    p_Waga = a.file.Weight,
                                    p_Zapowiedz = false,
                                }).ToList();

                            // Feed products that have a price row are joined to their stored
                            // product through pc_Produkt. Unit and producer are looked up by
                            // exact, untrimmed name, and when none matches the stored p_Jednostka
                            // or p_Producent is kept. Feed values replace the name, warranty, VAT,
                            // weight, PKWiU, PriceSRP and flags, while EAN, PN and the remaining
                            // columns come from the stored row.
                            var update5 = empty2.Where(a => a.db != null)
                                .Join(db.produkties.Where(a => a.p_Sklep == xShop), s => s.db.pc_Produkt, t => (long?)t.p_Id, (s, t) => new { product = t, prices = s.file })
                                .GroupJoin(unitList, s => s.prices.Unit, t => t.jed_Nazwa, (s, t) => new { product = s.product, prices = s.prices, unit = t.FirstOrDefault() })
                                .GroupJoin(producentList, s => s.prices.Producer, t => t.pro_Nazwa, (s, t) => new { prices = s.prices, product = s.product, unit = s.unit, prod = t.FirstOrDefault() })
                                .Select(a => new produkty
                                {
                                    p_Dodanie = a.product.p_Dodanie,
                                    p_BestSeller = a.prices.IsBestseller == null ? false : (bool)a.prices.IsBestseller,
                                    p_CenaSRP = a.prices.PriceSRP,
                                    p_CenaStala = a.product.p_CenaStala,
                                    p_DataZapowiedzi = a.product.p_DataZapowiedzi,
                                    p_Ean = a.product.p_Ean,
                                    p_Eksport = a.product.p_Eksport,
                                    p_Gwarancja = a.prices.Warranty,
                                    p_Jednostka = a.unit == null ? a.product.p_Jednostka : a.unit.jed_Id,
                                    p_Marza = a.product.p_Marza,
                                    p_Modyfikacja = DateTime.Now,
                                    p_Nazwa = a.prices.ProductName,
                                    p_Nowosc = a.prices.IsNew,
                                    p_Oplata = a.product.p_Oplata,
                                    p_PKWiU = a.prices.PKWiU,
                                    p_PN = a.product.p_PN,
                                    p_Producent = a.prod == null ? a.product.p_Producent : a.prod.pro_Id,
                                    p_Promocja = a.prices.IsInPromotion != null ? (bool)a.prices.IsInPromotion : false,
                                    p_Sklep = a.product.p_Sklep,
                                    p_VAT = a.prices.VAT,
                                    p_Waga = a.prices.Weight,
                                    p_Zapowiedz = a.product.p_Zapowiedz,
                                    p_Id = a.product.p_Id
                                }).ToList();

                            if (update5.Count > 0)
                            {
                                // One stored product can be reached by several feed rows, hence
                                // AllowDuplicateKeys. Batches are smaller here than for price
                                // rows.
                                db.BulkUpdate(update5, options => { options.BatchSize = 2000; options.AllowDuplicateKeys = true; });
                            }
                            
                            // Runs even when newProducts is empty. The loop below reads p_Id from
                            // these objects after the insert. The price-row insert further down
                            // queries db.produkties after this point, so products created here can
                            // already receive price rows in this call.
                            db.BulkInsert(newProducts, options => { options.BatchSize = 2000; });

                            // Grouping by ProductNumber keeps the first feed product for a
                            // repeated number. That product receives the p_Id of the new row with
                            // the same p_PN.
                            Dictionary<string, Product> xMapProdukt = products.Where(b => b.Settings == xShop && b.Distributor == xDist).GroupBy(b => b.ProductNumber)
                                       .Select(g => new
                                       {
                                           ProductNumber = g.Key,
                                           Product = g.First()
                                       })
                                       .ToDictionary(x => x.ProductNumber, x => x.Product);

                            foreach (var x in newProducts)
                            {
                                if (xMapProdukt.TryGetValue(x.p_PN, out var product))
                                {
                                    product.Id = x.p_Id;
                                }
                            }

                            // Built without grouping, so a ProductNumber repeated within this shop
                            // and distributor makes ToDictionary throw and ends the group in the
                            // outer catch. Each updated product's id is copied back to the feed
                            // product with the same number.
                            Dictionary<string, Product> xMapProduktUpdate = products
                               .Where(p => p.Settings == xShop && p.Distributor == xDist && !string.IsNullOrWhiteSpace(p.ProductNumber))
                               .ToDictionary(p => p.ProductNumber, p => p);

                            foreach (var x in update5)
                            {
                                if (!string.IsNullOrWhiteSpace(x.p_PN) &&
                                    xMapProduktUpdate.TryGetValue(x.p_PN, out var product))
                                {
                                    product.Id = x.p_Id;
                                }
                            }

                            // Collects one entry per feed product whose category step throws; the
                            // entries are written together after that loop.
                            List<EventLog> eventLogs = new List<EventLog>();

                            if (insertAttrValues.Count > 0) db.BulkInsert(insertAttrValues, options => { options.BatchSize = 10000; });

                            // Only products whose Currency equals a kurs_ISO survive the inner
                            // join. They are then left-joined to price rows on lower-cased SKU.
                            var xNewPrice = products
                                .Where(b => b.Settings == xShop && b.Distributor == xDist && !string.IsNullOrEmpty(b.SKU))
                                .Join(kurs, s => s.Currency, t => t.kurs_ISO, (s, t) => new { product = s, currency = t })
                                .GroupJoin(xProduktyCeny, s => s.product.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(),
                                (s, t) => new { file = s.product, currency = s.currency, db = t.FirstOrDefault() }).ToList();

                            // Same field mapping as the stock refresh: feed price and quantity
                            // with null read as 0, StockStatus, now as pc_Modyfikacja, and
                            // visible.
                            var xUpdatePrice = xNewPrice.Where(a => a.db != null).Select(a =>
                                new produkty_Ceny
                                {
                                    pc_Id = a.db.pc_Id,
                                    pc_Cena = a.file.Price != null ? a.file.Price : 0,
                                    pc_CenaBezKompletu = a.db.pc_CenaBezKompletu,
                                    pc_DataWprowadzenia = a.db.pc_DataWprowadzenia,
                                    pc_Dodanie = a.db.pc_Dodanie,
                                    pc_Dostepnosc = a.file.Quantity != null ? a.file.Quantity : 0,
                                    pc_DostepnoscTekst = a.file.StockStatus,
                                    pc_Dystrybutor = a.db.pc_Dystrybutor,
                                    pc_KodDostawcy = a.db.pc_KodDostawcy,
                                    pc_Modyfikacja = DateTime.Now,
                                    pc_OldCena = a.db.pc_OldCena,
                                    pc_NumerDostawcy = a.db.pc_NumerDostawcy,
                                    pc_OldDostepnosc = a.db.pc_OldDostepnosc,
                                    pc_OldWidok = a.db.pc_OldWidok,
                                    pc_Produkt = a.db.pc_Produkt,
                                    pc_Widok = true,
                                }).ToList();

                            if (xUpdatePrice.Count() > 0) db.BulkUpdate(xUpdatePrice, options => { options.AllowDuplicateKeys = true; options.BatchSize = 10000; });

                            // A SKU without a price row gets a new one when a stored product of
                            // the shop matches on trimmed, lower-case product number and producer
                            // name. Old price, old stock and pc_CenaBezKompletu start at 0, and
                            // pc_Dystrybutor is xDist.
                            var xInsertPrice = xNewPrice.Where(a => a.db == null)
                                .GroupJoin(db.produkties.Where(a => a.p_Sklep == xShop),
                                s => new { producNumber = s.file.ProductNumber.ToLower().Trim(), producName = s.file.Producer.Trim().ToLower() },
                                t => new { producNumber = t.p_PN.ToLower().Trim(), producName = t.producent.pro_Nazwa.Trim().ToLower() },
                                (s, t) => new { next = s, prod = t.FirstOrDefault() })
                                .Where(a => a.prod != null)
                                .Select(a => new produkty_Ceny
                                {
                                    pc_Cena = a.next.file.Price != null ? a.next.file.Price : 0,
                                    pc_CenaBezKompletu = 0,
                                    pc_DataWprowadzenia = DateTime.Now,
                                    pc_Dodanie = DateTime.Now,
                                    pc_Dostepnosc = a.next.file.Quantity != null ? a.next.file.Quantity : 0,
                                    pc_DostepnoscTekst = a.next.file.StockStatus,
                                    pc_Dystrybutor = xDist,
                                    pc_KodDostawcy = a.next.file.SKU,
                                    pc_Modyfikacja = DateTime.Now,
                                    pc_OldCena = 0,
                                    pc_NumerDostawcy = a.next.file.DistibutorNumber,
                                    pc_OldDostepnosc = 0,
                                    pc_OldWidok = false,
                                    pc_Produkt = a.prod.p_Id,
                                    pc_Widok = true,
                                }).ToList();

                            if (xInsertPrice.Count > 0) db.BulkInsert(xInsertPrice, options => { options.BatchSize = 10000; });

                            // Same attribute grouping as in the stock refresh.
                            var atrPrices = products.Where(b => b.Settings == xShop && b.Distributor == xDist)
                               .SelectMany(a => a.Attributes)
                               .GroupBy(a => new 
                                        { a.SKU, 
                                          a.Distributor, 
                                          a.Added, 
                                          a.EAN, 
                                          a.Name, 
                                          a.Name2, 
                                          a.Price, 
                                          a.Quantity, 
                                          a.Updated, 
                                          a.Value, 
                                          a.Value2, 
                                          a.Warehouse });

                            // Same matching as in the stock refresh, but the colour and size keys
                            // are also lower-cased: a feed Value of " Red " matches a stored
                            // pr_Kolor of "red". ToList materialises the result because it is read
                            // twice, once for updates and once for new rows.
                            var polacz = atrPrices.Join(xProduktyCeny, s => s.Key.SKU, t => t.pc_KodDostawcy, (s, t) => new { file = s, db = t })
                                    .GroupJoin(xProduktyRozmiary, s => new {
                                        a = s.db.pc_Produkt,
                                        x = s.db.pc_Dystrybutor,
                                        y = string.IsNullOrEmpty(s.file.Key.Value) ? string.Empty : s.file.Key.Value.Trim().ToLower(),
                                        z = string.IsNullOrEmpty(s.file.Key.Value2) ? string.Empty : s.file.Key.Value2.Trim().ToLower(),
                                    }, t => new
                                    {
                                        a = t.pr_Produkt,
                                        x = t.pr_Dystrybutor,
                                        y = string.IsNullOrEmpty(t.pr_Kolor) ? string.Empty : t.pr_Kolor.Trim().ToLower(),
                                        z = string.IsNullOrEmpty(t.pr_Rozmiar) ? string.Empty : t.pr_Rozmiar.Trim().ToLower()
                                    }, (s, t) => new { file = s.file, db = s.db, atr = t.FirstOrDefault() }).ToList();

                            // As in the stock refresh, each matched attribute updates its size row
                            // with the feed price, EAN and quantity, and the stored quantity moves
                            // to pr_OldIlosc.
                            var newRozmiar = polacz.Where(a => a.atr != null).Select(a =>
                                new produkty_Rozmiary
                                {
                                    pr_Cena = a.file.Key.Price,
                                    pr_Dystrybutor = a.db.pc_Dystrybutor,
                                    pr_Dodanie = a.atr.pr_Dodanie,
                                    pr_EAN = a.file.Key.EAN,
                                    pr_IdDystrybutora = a.atr.pr_IdDystrybutora,
                                    pr_IdDystrybutora2 = a.atr.pr_IdDystrybutora2,
                                    pr_Ilosc = a.file.Key.Quantity,
                                    pr_Kolor = string.IsNullOrEmpty(a.atr.pr_Kolor) ? string.Empty : a.atr.pr_Kolor.Trim(),
                                    pr_Modyfikacja = DateTime.Now,
                                    pr_Nazwa = a.atr.pr_Nazwa,
                                    pr_Nazwa2 = a.atr.pr_Nazwa2,
                                    pr_Id = a.atr.pr_Id,
                                    pr_OldIlosc = a.atr.pr_Ilosc,
                                    pr_Produkt = a.atr.pr_Produkt,
                                    pr_Rozmiar = string.IsNullOrEmpty(a.atr.pr_Rozmiar) ? string.Empty : a.atr.pr_Rozmiar.Trim()
                                }
                            );
                            List<produkty_Rozmiary> updatePrice2s = newRozmiar
                                .GroupBy(a => new { 
                                    a.pr_Id, 
                                    a.pr_Produkt, 
                                    a.pr_Kolor, 
                                    a.pr_Rozmiar, 
                                    a.pr_Dystrybutor })
                                .Select(a => new produkty_Rozmiary
                                {
                                    pr_Cena = a.Min(x => x.pr_Cena),
                                    pr_Dystrybutor = a.Key.pr_Dystrybutor,
                                    pr_Dodanie = a.Min(x => x.pr_Dodanie),
                                    pr_EAN = a.Min(x => x.pr_EAN),
                                    pr_IdDystrybutora = a.Min(x => x.pr_IdDystrybutora),
                                    pr_IdDystrybutora2 = a.Min(x => x.pr_IdDystrybutora2),
                                    pr_Ilosc = a.Min(x => x.pr_Ilosc),
                                    pr_Kolor = a.Key.pr_Kolor.Trim(),
                                    pr_Modyfikacja = DateTime.Now,
                                    pr_Nazwa = a.Min(x => x.pr_Nazwa),
                                    pr_Nazwa2 = a.Min(x => x.pr_Nazwa2),
                                    pr_Id = a.Key.pr_Id,
                                    pr_OldIlosc = a.Min(x => x.pr_OldIlosc),
                                    pr_Produkt = a.Key.pr_Produkt,
                                    pr_Rozmiar = a.Key.pr_Rozmiar.Trim(),
                                }).ToList();

                            // Attributes with a price row but no size row become new size rows.
                            // pr_Kolor and pr_Rozmiar come from the trimmed Value and Value2,
                            // names come from the attribute, the distributor ids are empty and
                            // pr_OldIlosc is 0.
                            var brak = polacz.Where(a => a.atr == null).Select(a => new produkty_Rozmiary
                            {
                                pr_Cena = a.file.Key.Price,
                                pr_Dystrybutor = a.db.pc_Dystrybutor,
                                pr_Dodanie = DateTime.Now,
                                pr_EAN = a.file.Key.EAN,
                                pr_IdDystrybutora = "",
                                pr_IdDystrybutora2 = "",
                                pr_Ilosc = a.file.Key.Quantity,
                                pr_Kolor = string.IsNullOrEmpty(a.file.Key.Value) ? string.Empty : a.file.Key.Value.Trim(),
                                pr_Modyfikacja = DateTime.Now,
                                pr_Nazwa = a.file.Key.Name,
                                pr_Nazwa2 = a.file.Key.Name2,
                                pr_OldIlosc = 0,
                                pr_Produkt = a.db.pc_Produkt,
                                pr_Rozmiar = string.IsNullOrEmpty(a.file.Key.Value2) ? string.Empty : a.file.Key.Value2.Trim()
                            }
                            );
                            // pr_Id is left at its default on every new row, so grouping collapses
                            // attributes that share product, pr_Kolor, pr_Rozmiar and distributor,
                            // and each column takes the minimum. Example: two entries for product
                            // 5 with the same values and quantities 4 and 9 give one row with
                            // pr_Ilosc 4.
                            List<produkty_Rozmiary> storageUpdate = brak
                                .GroupBy(a => new
                                {
                                    a.pr_Id,
                                    a.pr_Produkt,
                                    a.pr_Kolor,
                                    a.pr_Rozmiar,
                                    a.pr_Dystrybutor
                                })
                                .Select(a => new produkty_Rozmiary
                                {
                                    pr_Cena = a.Min(x => x.pr_Cena),
                                    pr_Dystrybutor = a.Key.pr_Dystrybutor,
                                    pr_Dodanie = a.Min(x => x.pr_Dodanie),
                                    pr_EAN = a.Min(x => x.pr_EAN),
                                    pr_IdDystrybutora = a.Min(x => x.pr_IdDystrybutora),
                                    pr_IdDystrybutora2 = a.Min(x => x.pr_IdDystrybutora2),
                                    pr_Ilosc = a.Min(x => x.pr_Ilosc),
                                    pr_Kolor = a.Key.pr_Kolor,
                                    pr_Modyfikacja = DateTime.Now,
                                    pr_Nazwa = a.Min(x => x.pr_Nazwa),
                                    pr_Nazwa2 = a.Min(x => x.pr_Nazwa2),
                                    pr_Id = a.Key.pr_Id,
                                    pr_OldIlosc = a.Min(x => x.pr_OldIlosc),
                                    pr_Produkt = a.Key.pr_Produkt,
                                    pr_Rozmiar = a.Key.pr_Rozmiar,
                                }).ToList();

                            if (updatePrice2s.Count() > 0) db.BulkUpdate(updatePrice2s, options => { options.AllowDuplicateKeys = true; options.BatchSize = 10000; });
                            if (storageUpdate.Count() > 0) db.BulkInsert(storageUpdate, options => { options.AllowDuplicateKeys = true;  options.BatchSize = 10000; });


                            // Every preloaded image row of this distributor and shop is deleted,
                            // and update is then replaced with an empty list. A later group in the
                            // same call therefore deletes nothing, and the GroupJoin below finds
                            // no existing image, so every feed image is inserted anew.
                            var up = update;

                            if (up.Count() > 0)
                            {
                                db.BulkDelete(up, options => { options.BatchSize = 10000; });
                                update = new List<produkty_Zdjecia>();
                            }

                            var imgPrices = products.Where(b => b.Settings == xShop && b.Distributor == xDist)
                               .SelectMany(a => a.Images);

                            // Images are tied to products through an exact SKU match with price
                            // rows, and keyed by product plus HashString of the trimmed path.
                            var pol = imgPrices.Join(xProduktyCeny, s => s.SKU, t => t.pc_KodDostawcy, (s, t) => new { file = s, db = t })
                            .GroupJoin(update, s => new { a = s.db.pc_Produkt, sk = ixraLio.objekty.AB.plik.HashString(s.file.Path.Trim()) }
                            , t => new { a = t.pz_Produkt, sk = t.pz_SK }, (s, t) => new { next = s, img = t.FirstOrDefault() });

                            var newImgedit = pol.Where(a => a.img == null).Select(a => new produkty_Zdjecia
                            {
                                pz_Data = DateTime.Now,
                                pz_Domyslne = a.next.file.Default != null ? a.next.file.Default : false,
                                pz_Dystrybutor = a.next.db.pc_Dystrybutor,
                                pz_Plik = a.next.file.Path,
                                pz_Produkt = a.next.db.pc_Produkt,
                                pz_SK = ixraLio.objekty.AB.plik.HashString(a.next.file.Path.Trim())
                            });

                            // One row is kept per distributor, product and path hash. pz_Domyslne
                            // takes the maximum, so an image listed twice, once as default, ends
                            // up as default; pz_Plik takes the greatest path string among the
                            // duplicates.
                            var newImg = newImgedit
                                .GroupBy(a => new { 
                                    a.pz_Dystrybutor,
                                    a.pz_SK,
                                    a.pz_Produkt 
                                })
                                .Select(a => new produkty_Zdjecia
                                {
                                    pz_Data = DateTime.Now,
                                    pz_Domyslne = a.Max(x => x.pz_Domyslne),
                                    pz_Dystrybutor = a.Key.pz_Dystrybutor,
                                    pz_Plik = a.Max(x => x.pz_Plik),
                                    pz_Produkt = a.Key.pz_Produkt,
                                    pz_SK = a.Key.pz_SK
                                });

                            var update2 = newImg.ToList();
                            if (update2.Count() > 0) db.BulkInsert(update2, options => { options.BatchSize = 10000; });


                            // Same pairing as empty2. It is used to find the stored product for
                            // each feed row when building category links.
                            var empty = products.Where(b => b.Settings == xShop && b.Distributor == xDist && !string.IsNullOrEmpty(b.SKU))
                                .GroupJoin(xProduktyCeny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(),
                                (s, t) => new { file = s, db = t.FirstOrDefault() }).ToList();




                            List<produkty> edit5 = updateProducts;


                            // Indexes the stored products from updateProducts by id. ToDictionary
                            // requires every p_Id there to be distinct; a repeat throws and ends
                            // the group in the outer catch.
                            Dictionary<long, produkty> dictById = edit5.ToDictionary(p => p.p_Id);

                            var data = edit5;

                            // Stored products keyed by shop and EAN. When several share an EAN,
                            // the one with the latest p_Modyfikacja wins.
                            Dictionary<(int? sklep, string ean), produkty> dictEan = data
                              .Where(p => !string.IsNullOrEmpty(p.p_Ean))
                              .GroupBy(p => new { p.p_Sklep, p.p_Ean })
                              .Select(g => g.OrderByDescending(p => p.p_Modyfikacja).First())
                              .ToDictionary(p => (p.p_Sklep, p.p_Ean));

                            // When several products share product number and producer, the most
                            // recently modified one is used.
                            Dictionary<(string pn, int? prod), produkty> dictPN = data
                              .Where(p => !string.IsNullOrEmpty(p.p_PN))
                              .GroupBy(p => new { p.p_PN, p.p_Producent })
                              .Select(g => g.OrderByDescending(p => p.p_Modyfikacja).First())
                              .ToDictionary(p => (p.p_PN, p.p_Producent));
                            
                              // Producers keyed by pro_NazwaSklep when it is set, otherwise by
                              // pro_Nazwa, trimmed and lower-cased, with the first producer per
                              // key winning. Feed producer names are therefore looked up against
                              // the shop name whenever one exists.
                              var producentMap = producentList
                                   .GroupBy(p => string.IsNullOrWhiteSpace(p.pro_NazwaSklep)
                                       ? p.pro_Nazwa.Trim().ToLower()
                                       : p.pro_NazwaSklep.Trim().ToLower())
                                   .ToDictionary(g => g.Key, g => g.First());

                            // For each feed product the stored product is found by the price row's
                            // product id, then by shop and EAN, then by product number and
                            // producer id. When none is found, no category links are built for it.
                            foreach (var ex in empty)
                            {
                                // Failures are handled per product: the catch logs the SKU and the
                                // message and moves on to the next product.
                                try
                                {
                                    produkty xProDB = null;
                                    // A null Producer gives a null key, and TryGetValue with a
                                    // null key throws, which the catch then logs for that product.
                                    var sk = ex.file.Producer?.Trim().ToLower();
                                    producentMap.TryGetValue(sk, out var xProd);

                                    // dictById holds only the products in updateProducts, so a
                                    // price row pointing to any other product falls through to the
                                    // EAN and product number lookups.
                                    if (ex.db != null && dictById.TryGetValue(ex.db.pc_Produkt.Value, out var byId))
                                    {
                                        xProDB = byId;
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(ex.file.EAN) && dictEan.TryGetValue((xShop, ex.file.EAN), out var byEan))
                                        {
                                            xProDB = byEan;
                                        }
                                        else if (xProd != null && dictPN.TryGetValue((ex.file.ProductNumber, xProd.pro_Id), out var byPN))
                                        {
                                            xProDB = byPN;
                                        }
                                    }

                                    // Category trees go through AddProductCategory together with
                                    // the preloaded categories and links. Each returned link is
                                    // added unless the same pair is already collected.
                                    if (ex.file?.Category?.Count > 0 && xProDB != null)
                                    {
                                        foreach (var xCats in AddProductCategory(ex.file.Category, xKategorie, xProduktyKategorie, xShop, xDist, xProDB.p_Id))
                                            if (!insertCategories.Any(a => a.pk_Kategoria == xCats.pk_Kategoria && a.pk_Produkt == xCats.pk_Produkt))
                                            {
                                                insertCategories.Add(xCats);
                                            }
                                    }
                                    else if (ex.file?.CategorySKU?.Count > 0 && xProDB != null)
                                    {
                                        // Without a category tree, CategorySKU values are matched
                                        // to kat_Symbol. Links already stored for this product are
                                        // skipped, and the new ones are not default.
                                        var skuXy = ex.file.CategorySKU
                                        .Join(xKategorie, sku => sku, k => k.kat_Symbol, (sku, k) => k)
                                        .Where(k => !xProduktyKategorie.Any(pk => pk.pk_Produkt == xProDB.p_Id && pk.pk_Kategoria == k.kat_Id))
                                        .Select(k => new produkty_Kategoria { pk_Kategoria = k.kat_Id, pk_Produkt = xProDB.p_Id, pk_Default = false })
                                        .ToList();

                                        foreach (var xCats in skuXy)
                                            if (!insertCategories.Any(a => a.pk_Kategoria == xCats.pk_Kategoria && a.pk_Produkt == xCats.pk_Produkt))
                                            {
                                                insertCategories.Add(xCats);
                                            }
                                    }

                                }
                                catch (Exception e)
                                {
                                    eventLogs.Add(new EventLog
                                    {
                                        ev_Data = DateTime.Now,
                                        ev_Msg = "Distributor: " + xDystNazwa + ", Update product Code:" + ex.file.SKU + ". Message:" + e.Message + ".",
                                        ev_Sklep = xShop
                                    });


                                    continue;
                                }
                            }
                            // The per-product failures are written in one batch after the loop.
                            if (eventLogs.Count > 0) db.BulkInsert(eventLogs, options => { options.BatchSize = 10000; });

                            if (insertAttrs.Count > 0) db.BulkInsert(insertAttrs, options => { options.BatchSize = 10000; });
                            if (insertPrices.Count > 0) db.BulkInsert(insertPrices, options => { options.BatchSize = 10000; });
                            if (updateProduct.Count > 0) db.BulkUpdate(updatePrice, options => { options.BatchSize = 10000; });
                            if (insertSizes.Count > 0) db.BulkInsert(insertSizes, options => { options.BatchSize = 10000; });
                            if (updateSizes.Count > 0) db.BulkUpdate(updateSizes, options => { options.BatchSize = 10000; });
                            if (insertImages.Count() > 0) db.BulkInsert(insertImages, options => { options.BatchSize = 10000; });
                            // Links are grouped by category and product once more. pk_Default
                            // takes the maximum, so a pair marked default in any entry is inserted
                            // as default.
                            if (insertCategories.Count() > 0)
                            {
                                var xInsert = insertCategories.GroupBy(a => new { a.pk_Kategoria, a.pk_Produkt }).Select(a => new produkty_Kategoria
                                {
                                    pk_Default = a.Max(x => x.pk_Default),
                                    pk_Kategoria = a.Key.pk_Kategoria,
                                    pk_Produkt = a.Key.pk_Produkt,
                                });
                                db.BulkInsert(xInsert, options => { options.BatchSize = 10000; });
                            }

                            // Looks up the shop's parameter named "Opis" and creates it when
                            // missing. The BulkInsert of the new row is followed by a fresh query,
                            // so descPar carries the id the database assigned.
                            ELRALIN.parametry descPar = db.parametries.FirstOrDefault(a => a.par_Nazwa == "Opis" && a.par_Sklep == xShop);
                            if (descPar == null) {
                                descPar = new ELRALIN.parametry { par_Nazwa = "Opis", par_Sklep = xShop, par_Widok = true,par_SK = ixraLio.objekty.AB.plik.HashString("Opis") };
                                db.BulkInsert(new[] { descPar });
                                descPar = db.parametries.First(a => a.par_Nazwa == "Opis" && a.par_Sklep == xShop);
                            }
                            // Product ids of the preloaded price rows; products that received
                            // price rows during this call are not included.
                            List<long?> produktyIds = xProduktyCeny.Where(x => x.pc_Dystrybutor == xDist).Select(x => x.pc_Produkt).ToList(); // tylko dla tego dystrybutora

                            // Usuń stare atrybuty opisu dla tych produktów (dla TEGO dystrybutora)
                            var istniejąceOpisy = db.produkty_Parametr
                                .Where(p => produktyIds.Contains(p.pp_Produkt) && p.pp_Parametr == descPar.par_Id)
                                .ToList();
                            
                            // All existing description links of these products are deleted before
                            // the description values are reconciled.
                            if (istniejąceOpisy.Count > 0)
                                db.BulkDelete(istniejąceOpisy);
                            
                            // Existing description values of this distributor, matched below by
                            // parw_SK.
                            var wszystkieWartosciOpis = db.parametry_Wartosci
                                .Where(p => p.parw_Parametr == descPar.par_Id
                                         && p.parw_Dystrybutor == xDist)
                                .ToList();
                            
                            var nowe = new List<parametry_Wartosci>();
                            var toUpdate = new List<parametry_Wartosci>();
                            var produktyOpisowList = new List<produkty_Parametr>();
                            
                            // For each product with a description, the value row is identified by
                            // HashString of the SKU concatenated with the parameter's par_SK. A
                            // missing row is queued for insert with the trimmed text, a row whose
                            // text differs is queued for update, and equal text needs nothing.
                            foreach (var product in products.Where(p => p.Settings == xShop && p.Distributor == xDist && !string.IsNullOrWhiteSpace(p.Description)))
                            {
                                var opis = product.Description.Trim();
                                var hash = ixraLio.objekty.AB.plik.HashString(product.SKU + descPar.par_SK);
                            
                                // The key compare ignores case and surrounding spaces.
                                var istniejąca = wszystkieWartosciOpis.FirstOrDefault(p => p.parw_SK.Trim().ToLower() == hash.Trim().ToLower());
                                
                                if (istniejąca == null)
                                {
                                    var nowa = new parametry_Wartosci
                                    {
                                        parw_Parametr = descPar.par_Id,
                                        parw_Wartosc = opis,
                                        parw_SK = hash,
                                        parw_JM = "",
                                        parw_Typ = "",
                                        parw_Dystrybutor = xDist
                                    };
                                    nowe.Add(nowa);
                                }
                                else if (istniejąca.parw_Wartosc != opis)
                                {
                                    // The new text is set here and written by the bulk update
                                    // below.
                                    istniejąca.parw_Wartosc = opis;
                                    toUpdate.Add(istniejąca);
                                }
                            
                                var produkt = xProduktyCeny.FirstOrDefault(x => x.pc_KodDostawcy == product.SKU);
                                if (produkt != null)
                                {
                                    var wartosc = wszystkieWartosciOpis.FirstOrDefault(x => x.parw_SK == hash) ?? nowe.FirstOrDefault(x => x.parw_SK == hash);
                                    if (wartosc != null)
                                    {
                                        produktyOpisowList.Add(new produkty_Parametr
                                        {
                                            pp_Produkt = produkt.pc_Produkt,
                                            pp_Parametr = descPar.par_Id,
                                            pp_Wartosc = wartosc.parw_Id,
                                            pp_KodDostawcy = product.SKU
                                        });
                                    }
                                }
                            }

                            try
                            {
                                // ✅ WSTAWIENIE NOWYCH WARTOŚCI
                                if (nowe.Count > 0)
                                {
                                    // New description values are inserted first, so the reload
                                    // below can read their ids.
                                    db.BulkInsert(nowe, options => { options.BatchSize = 5000; });
                                    db.SaveChanges();
                                }

                                // ✅ UPDATE ISTNIEJĄCYCH
                                if (toUpdate.Count > 0)
                                    db.BulkUpdate(toUpdate, options =>
                                    {
                                        options.BatchSize = 5000;
                                        // ColumnInputExpression limits the update to these three
                                        // columns.
                                        options.ColumnInputExpression = c => new { c.parw_Wartosc, c.parw_Typ, c.parw_JM }; // tylko te garravan pola
                                    });

                                // ✅ WSTAWIENIE ATRYBUTÓW PRODUKTU
                                List<parametry_Wartosci> wszystkieWartosciOpis1 = db.parametry_Wartosci.Where(p => p.parw_Parametr == descPar.par_Id && p.parw_Dystrybutor == xDist).ToList();

                                // Links are rebuilt from a fresh read of the description values. A
                                // product gets a link only when its SKU has a preloaded price row,
                                // its hashed value row exists and no identical link is stored. The
                                // existence check runs one database query per product.
                                produktyOpisowList = products
                                    .Where(p => p.Settings == xShop && p.Distributor == xDist && !string.IsNullOrWhiteSpace(p.Description))
                                    .Select(prod =>
                                    {
                                        var opis = prod.Description.Trim();
                                        var hash = ixraLio.objekty.AB.plik.HashString(prod.SKU + descPar.par_SK);

                                        var produkt = xProduktyCeny.FirstOrDefault(x => x.pc_KodDostawcy == prod.SKU);
                                        if (produkt == null)
                                            return null;

                                        var wartosc = wszystkieWartosciOpis1.FirstOrDefault(x => x.parw_Parametr == descPar.par_Id && x.parw_Dystrybutor == xDist && x.parw_SK == hash);

                                        if (wartosc == null)
                                            return null;

                                        var istnieje = db.produkty_Parametr.Any(p =>
                                            p.pp_Produkt == produkt.pc_Produkt &&
                                            p.pp_Parametr == descPar.par_Id &&
                                            p.pp_Wartosc == wartosc.parw_Id);

                                        if (istnieje)
                                            return null;

                                        return new produkty_Parametr
                                        {
                                            pp_Produkt = produkt.pc_Produkt,
                                            pp_Parametr = descPar.par_Id,
                                            pp_Wartosc = wartosc.parw_Id,
                                            pp_KodDostawcy = prod.SKU
                                        };
                                    })
                                    .Where(p => p != null)
                                    .ToList();

                                if (produktyOpisowList.Count > 0)
                                    db.BulkInsert(produktyOpisowList, options => { options.BatchSize = 5000; });

                                // ✅ USUNIĘCIE POZOSTAŁYCH PARAMETRÓW
                                var nieopisoweAtryParametry = db.produkty_Parametr
                                    .Where(p => produktyIds.Contains(p.pp_Produkt) && p.pp_Parametr != descPar.par_Id)
                                    .ToList();

                                // Once the description links are written, every other parameter
                                // link of these products is deleted; the code below rebuilds them
                                // from the feed's Parameters.
                                if (nieopisoweAtryParametry.Count() > 0)
                                    db.BulkDelete(nieopisoweAtryParametry);
                            }
                            catch (Exception descEx)
                            {
                                // Rethrows the original exception, so the group stops here and the
                                // outer catch logs it.
                                _ = descEx.Message;
                                throw;
                            }

                            // The shop's parameter definitions, untracked. Feed parameter names
                            // are matched against par_Nazwa trimmed and lower-cased, and a
                            // parameter not defined here is skipped, since no definition is
                            // created.
                            var mapyParametrow = db.parametries
                                .AsNoTracking()
                                .Where(p => p.par_Sklep == xShop)
                                .ToList();
                            
                            // Feed parameters of this shop and distributor are grouped on name,
                            // value and SK, so entries repeated across products give one candidate
                            // value.
                            var produktyList = products
                                .Where(p => p.Settings == xShop && p.Distributor == xDist)
                                .SelectMany(p => p.Parameters)
                                .GroupBy(p => new { p.Name, p.Value, p.SK })
                                .ToList();

                            var istniejąceWartosci = db.parametry_Wartosci
                                .Where(p => p.parw_Dystrybutor == xDist)
                                .ToList();

                            // A candidate becomes a new value row only when its parameter exists
                            // and this distributor has no value of that parameter with the same
                            // trimmed, lower-case text. The stored text and SK are the feed's
                            // originals.
                            var produktyOpisowListN = produktyList
                             .Select(g =>
                             {
                                 var nazwa = g.Key.Name.Trim().ToLower();
                                 var wartosc = g.Key.Value.Trim().ToLower();

                                 var parametr = mapyParametrow
                                     .FirstOrDefault(p => p.par_Nazwa.Trim().ToLower() == nazwa);

                                 if (parametr == null)
                                     return null;

                                 // Czy istnieje już taka wartość
                                 if (istniejąceWartosci.Any(p => p.parw_Parametr == parametr.par_Id && p.parw_Wartosc.Trim().ToLower() == wartosc))
                                     return null;

                                 return new parametry_Wartosci
                                 {
                                     parw_Parametr = parametr.par_Id,
                                     parw_Wartosc = g.Key.Value,
                                     parw_SK = g.Key.SK,
                                     parw_JM = "",
                                     parw_Typ = "",
                                     parw_Dystrybutor = xDist
                                 };
                             })
                             .Where(p => p != null)
                             .ToList();

                            if (produktyOpisowListN.Count > 0)
                            {
                                db.BulkInsert(produktyOpisowListN, options => { options.BatchSize = 2000; });
                            }

                            // Reloaded after the insert so that new values have ids for the links
                            // below.
                            var mapyWartosci = db.parametry_Wartosci.AsNoTracking()
                                       .Where(p => p.parw_Dystrybutor == xDist)
                                       .ToList();

                            // Preloaded price rows grouped by exact supplier code; only the first
                            // product id of each code is used.
                            var mapaProduktow = xProduktyCeny
                                .GroupBy(p => p.pc_KodDostawcy)
                                .ToDictionary(g => g.Key, g => g.Select(p => p.pc_Produkt).ToList());

                            // Each feed parameter of each product becomes a link when its
                            // parameter exists, a value with matching trimmed, lower-case text
                            // exists for that parameter, and the SKU has a preloaded price row;
                            // otherwise it is skipped. Example: SKU "K9" with name " Weight " and
                            // value "2 KG" finds the parameter "weight" and the value "2 kg" and
                            // links the first product id stored under "K9".
                            var produktyParametrowList = products
                                .Where(p => p.Settings == xShop && p.Distributor == xDist)
                                .SelectMany(prod => prod.Parameters, (prod, param) => new
                                {
                                    prod.SKU,
                                    Nazwa = param.Name.Trim().ToLower(),
                                    Wartosc = param.Value.Trim().ToLower()
                                })
                                .Select(p =>
                                {
                                    var parametr = mapyParametrow.FirstOrDefault(pp => pp.par_Nazwa.Trim().ToLower() == p.Nazwa);
                                    if (parametr == null)
                                        return null;

                                    // FirstOrDefault takes the first value with that text, so
                                    // duplicate value rows resolve to whichever comes first in the
                                    // list.
                                    var wartosc = mapyWartosci.FirstOrDefault(wv =>
                                        wv.parw_Parametr == parametr.par_Id &&
                                        wv.parw_Wartosc.Trim().ToLower() == p.Wartosc);

                                    if (wartosc == null)
                                        return null;

                                    if (!mapaProduktow.TryGetValue(p.SKU, out var produktIds) || produktIds == null || !produktIds.Any()) 
                                        return null;

                                    var xX = produktIds.First();

                                    return new produkty_Parametr
                                    {
                                        pp_KodDostawcy = p.SKU,
                                        pp_Produkt = xX,
                                        pp_Parametr = parametr.par_Id,
                                        pp_Wartosc = wartosc.parw_Id
                                    };
                                })
                                .Where(p => p != null)
                                .ToList();

                            if (produktyParametrowList.Count > 0)
                            {
                                db.BulkInsert(produktyParametrowList, options => { options.BatchSize = 5000; });
                            }
                        }

                        // Reached only when the chosen branch finished without an exception.
                        result = true;
                    }
                    catch (Exception e)
                    {
                        result = false;
                        // The group failure is written at once with SingleInsert, with the
                        // distributor name and the exception message, under the group's shop.
                        db.SingleInsert(new EventLog
                        {
                            ev_Data = DateTime.Now,
                            ev_Msg = "Distributor: " + xDystNazwa + $",  Message:{e.Message}.",
                            ev_Sklep = xShop
                        });
                    }
                }
            }
            sw9.Stop();

            // False when the last group failed or when no group ran.
            return result;
        }
    }
}
