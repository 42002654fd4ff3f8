/*
 * Finds and deletes duplicate products of one shop, with their dependent rows, through an Entity
 * Framework context built from a connection string. PobierzDuplikatyProduktow returns, for every
 * EAN and every part number shared by several products, all but the most recently modified
 * product. UsunDuplikatyEANPartNumber deletes a given product list in batches, each in its own
 * transaction, and keeps a product that still has prices or categories from another distributor.
 * It then deletes, the same way, every product of the shop that had no price row. Both methods
 * report failures through the ref ErrMsg string instead of throwing; GetColumnName is a small
 * DataRow helper unrelated to the product logic.
 */
using ixraLio.Data.ELRALIN;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace ixraLio.objekty.baza
{
    /// <summary>
    /// The class is internal, so only this assembly can call these methods.
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// Get the column name for the specified ordinal
        /// </summary>
        /// <param name="Row">The row the extension method is being called on</param>
        /// <param name="Ordinal">The zero-based column ordinal</param>
        /// <returns>The column name for the specified ordinal</returns>
        public static string GetColumnName(this DataRow Row, int Ordinal)
        {
            // The column is looked up through the row's owning table, so the ordinal is checked
            // against that table's column collection; an ordinal outside 0..Count-1 throws rather
            // than returning null.
            return Row.Table.Columns[Ordinal].ColumnName;
        }

        /// <summary>
        /// Usunięcie zduplikowanych produktów (EAN, PartNumber) wraz z ich danymi
        /// </summary>
        public static void UsunDuplikatyEANPartNumber(
            List<produkty> xDuplicateProducts,
            int dystrybutor,
            int sklep,
            string ConnStr,
            ref string ErrMsg)
        {
            // Errors from creating the context or from the price-less product query reach the
            // outer catch, while errors inside a batch are caught per batch, so later batches
            // still run.
            try
            {
                using (ELRALINModel dc = new ELRALINModel(ConnStr))
                {
                    // Zero removes the command timeout, so long bulk deletes and the whole-table
                    // reads below wait as long as the server needs.
                    dc.Database.CommandTimeout = 0;
                    // An alias of the caller's list, not a copy.
                    List<produkty> xProdToRemove = xDuplicateProducts;
                    // Left join of the shop's products with their price rows, keeping those with
                    // no price row from any distributor. Example: a product with two prices from
                    // other distributors is excluded, one with none is included. It is read once
                    // here, before the first loop deletes prices, so products that the first loop
                    // leaves without prices are not in it.
                    List<produkty> xOtherProdTodelete = (from s in dc.produkties.AsNoTracking()
                                                         .Where(a => a.p_Sklep == sklep)
                                                         join t in dc.produkty_Ceny on s.p_Id equals t.pc_Produkt into j
                                                         select new
                                                         {
                                                             pro = s,
                                                             ceny = j.FirstOrDefault(),
                                                         }
                                                         into a
                                                         where a.ceny == null
                                                         select a.pro).ToList();

                    // ChunkBy(1000) splits the duplicates into batches, and each batch below runs
                    // in its own transaction.
                    List<List<produkty>> chunks = xProdToRemove.ChunkBy(1000);
                    int index = 1;
                    // usunie produkty i ich rzeczy
                    DateTime xStart = DateTime.Now;
                    TimeSpan xTime = DateTime.Now - xStart;
                    foreach (List<produkty> paczka in chunks)
                    {
                        // The transaction is begun on the context's database, so the context's
                        // queries in this batch run inside it and see the deletes made before
                        // them; the keep checks below rely on that.
                        var ctx = dc.Database.BeginTransaction();
                        try
                        {
                            // ceny
                            List<produkty_Ceny> xCenyDelete = (from s in paczka
                                               join t in dc.produkty_Ceny.AsNoTracking().Where(x => x.pc_Dystrybutor == dystrybutor && x.produkty.p_Sklep == sklep) on s.p_Id equals t.pc_Produkt
                                               select new
                                               {
                                                   prod = s,
                                                   ceny = t,
                                               } into x select x.ceny)
                                               .ToList();

                            List<string> xPartnumbers = xCenyDelete.Select(a => a.pc_KodDostawcy).ToList();

                            // The price rows come from an in-memory join of the batch with this
                            // distributor's prices in the shop, which reads that whole filtered
                            // set again for every batch; they are deleted before the check that
                            // follows.
                            dc.BulkDelete(xCenyDelete);

                            // Batch products that still have any price row, i.e. one from another
                            // distributor, after the delete above. A product joins once per
                            // remaining price row, so it can appear here more than once.
                            List<produkty> prodExist = (from s in paczka
                                                        join t in dc.produkty_Ceny.AsNoTracking() on s.p_Id equals t.pc_Produkt
                                                        select new
                                                        {
                                                            prod = s,
                                                            ceny = t,
                                                        } into x select x.prod
                                      ).ToList();

                            // These products are kept: taking them out of the batch spares their
                            // categories, sizes, parameters, images, shop links and the product
                            // row. A repeated entry makes Remove return false, which changes
                            // nothing.
                            if (prodExist.Count > 0)
                                prodExist.ForEach(a => paczka.Remove(a));

                            // kategoria
                            List<produkty_Kategoria> xKatDelete = (from s in paczka
                                               join t in dc.produkty_Kategoria.AsNoTracking().Where(x => x.produkty.p_Sklep == sklep && x.kategorie.kat_Dystrybutor == dystrybutor) on s.p_Id equals t.pk_Produkt
                                               select new
                                               {
                                                   prod = s,
                                                   kat = t,
                                               } into x select x.kat)
                                               .ToList();

                            // Only category links whose category belongs to this distributor are
                            // deleted, and only for products still in the batch.
                            dc.BulkDelete(xKatDelete);

                            // Products still linked to another distributor's category in this shop
                            // are kept too, after losing this distributor's prices and categories.
                            // This query runs after the category delete, so it sees only the links
                            // that are left.
                            List<produkty> xForceKeepProducts =
                                                    (from s in paczka
                                                     join t in dc.produkty_Kategoria.AsNoTracking().Where(x => x.produkty.p_Sklep == sklep) on s.p_Id equals t.pk_Produkt
                                                     select new
                                                     {
                                                         pro = s,
                                                         kat = t,
                                                     } into a
                                                     select a.pro).ToList();
                            
                            // From here on the batch holds only products with no price row and no
                            // category link left in this shop.
                            if (xForceKeepProducts.Count > 0)
                                xForceKeepProducts.ForEach(a => paczka.Remove(a));

                            // Rozmiary

                            List<produkty_Rozmiary> xSizesAboutToDelete = (from s in paczka
                                                                           join t in dc.produkty_Rozmiary.AsNoTracking().Where(x => x.pr_Dystrybutor == dystrybutor && x.produkty.p_Sklep == sklep) on s.p_Id equals t.pr_Produkt
                                                                           select new
                                                                           {
                                                                               prod = s,
                                                                               atr = t,
                                                                           } into a
                                                                           select a.atr
                                      ).ToList();

                            // Sizes above are limited to this distributor and shop; parameter
                            // links, values and parameter definitions are gathered into these
                            // lists for the deletes at the end.
                            List<produkty_Parametr> xProductsParameters = new List<produkty_Parametr>();
                            List<parametry_Wartosci> xParametersValues = new List<parametry_Wartosci>();
                            List<Data.ELRALIN.parametry> xParameters = new List<Data.ELRALIN.parametry>();
                            // This runs one query per product in the batch for the parameter links.
                            // Values and parameter definitions are collected only when no product
                            // outside the batch still uses them.
                            var xBatchIds = paczka.Select(p => (long?)p.p_Id).ToList();
                            // One query per product loads all of its parameter links, whatever
                            // distributor set them.
                            paczka.ForEach(a =>
                            {
                                List<produkty_Parametr> pro = dc.produkty_Parametr.AsNoTracking().Where(b => b.pp_Produkt == a.p_Id).ToList();
                                xProductsParameters.AddRange(pro);
                            });
                            // A value is taken only when no link outside the current batch points
                            // to it, so values shared with other products survive. The batch ids
                            // were taken after the keep filters, so a kept product counts as
                            // outside. Distinct runs in memory after ToList and drops a value
                            // reached through several links.
                            xParametersValues.AddRange(dc.produkty_Parametr.Where(b => xBatchIds.Contains(b.pp_Produkt)).Select(b => b.parametry_Wartosci)
                                .Where(v => !dc.produkty_Parametr.Any(c => c.parametry_Wartosci == v && !xBatchIds.Contains(c.pp_Produkt)))
                                .ToList().Distinct());
                            // Same rule one level up: a parameter definition goes only when every
                            // link reaching it, through any of its values, belongs to this batch.
                            // Example: parameter P with value V1 used only in the batch and V2
                            // also used outside keeps P and V2, while V1 is deleted.
                            xParameters.AddRange(dc.produkty_Parametr.Where(b => xBatchIds.Contains(b.pp_Produkt)).Select(b => b.parametry_Wartosci.parametry)
                                .Where(p => !dc.produkty_Parametr.Any(c => c.parametry_Wartosci.parametry == p && !xBatchIds.Contains(c.pp_Produkt)))
                                .ToList().Distinct());

                            // sklep
                            List<produkty_sklep> xShopsDelete = (from s in paczka
                                                                 join t in dc.produkty_sklep.AsNoTracking().Where(x => x.psk_Dystrybutor == dystrybutor && x.psk_Sklep == sklep) on s.p_Id equals t.psk_Produkt
                                                                 select new
                                                                 {
                                                                     prod = s,
                                                                     sklep = t,
                                                                 } into a
                                                                 select a.sklep).ToList();

                            // Zdjęcia
                            List<produkty_Zdjecia> xImagesDelete = (from s in paczka
                                                                    join t in dc.produkty_Zdjecia.AsNoTracking().Where(x => x.pz_Dystrybutor == dystrybutor && x.produkty.p_Sklep == sklep) on s.p_Id equals t.pz_Produkt
                                                                    select new
                                                                    {
                                                                        prod = s,
                                                                        img = t,
                                                                    } into a
                                                                    select a.img).ToList();

                            // własne
                            IEnumerable<produkty_wlasne> xOwnDelete = (from s in paczka
                                                                       join t in dc.produkty_wlasne.AsNoTracking() on s.p_Id equals t.pw_Produkt
                                                                       select new
                                                                       {
                                                                           prod = s,
                                                                           pw = t,
                                                                       } into x
                                                                       select x.pw);


                            // Shop links and images above are limited to this distributor, while
                            // produkty_wlasne rows are taken for every batch product and, being a
                            // deferred query, are joined only when enumerated. Deletes run from
                            // referencing rows to referenced ones: links before values, values
                            // before their parameters, each child table before the products.
                            dc.BulkDelete(xSizesAboutToDelete);
                            dc.BulkDelete(xProductsParameters);
                            dc.BulkDelete(xParametersValues);
                            dc.BulkDelete(xParameters);
                            dc.BulkDelete(xImagesDelete);
                            dc.BulkDelete(xOwnDelete);
                            dc.BulkDelete(xShopsDelete);
                            // The product rows go last, after every table that refers to them by
                            // product id.
                            dc.BulkDelete(paczka);

                            ctx.Commit();
                        }
                        catch (Exception ex)
                        {
                            // A failed batch is rolled back whole and the loop moves on, so that
                            // batch's products stay in the database; ErrMsg keeps only the message
                            // of the latest failure.
                            ctx.Rollback();
                            ErrMsg = "Błąd podczas usuwania produktów i ich zawartości od dystrybutora. Komunikat: " + ex.Message;
                        }

                        xTime = DateTime.Now - xStart;
                        index++;
                    }

                    // Second pass over the shop products that had no price row when read at the
                    // start, split into batches the same way. No keep checks run here, so every
                    // product of a batch is deleted together with its rows.
                    List<List<produkty>> chunks3 = xOtherProdTodelete.ChunkBy(1000);
                    // usunie produkty i ich rzeczy
                    xStart = DateTime.Now;
                    xTime = DateTime.Now - xStart;

                    index = 1;
                    foreach (List<produkty> paczka in chunks3)
                    {
                        // Each batch again gets its own transaction; unlike the first pass, the
                        // queries below are tracked by the context.
                        var ctx = dc.Database.BeginTransaction();
                        try
                        {
                            // kategoria
                            List<produkty_Kategoria> xKatDelete = (from s in paczka
                                               join t in dc.produkty_Kategoria.Where(x => x.produkty.p_Sklep == sklep) on s.p_Id equals t.pk_Produkt
                                               select new
                                               {
                                                   prod = s,
                                                   kat = t,
                                               } into a
                                               select a.kat)
                                               .ToList();
                            // Category links are deleted whatever distributor owns the category,
                            // unlike the first pass.
                            dc.BulkDelete(xKatDelete);

                            // Rozmiary
                            List<produkty_Rozmiary> xSizesAboutToDelete = (from s in paczka
                                                                           join t in dc.produkty_Rozmiary.Where(x => x.pr_Dystrybutor == dystrybutor && x.produkty.p_Sklep == sklep) on s.p_Id equals t.pr_Produkt
                                                                           select new
                                                                           {
                                                                               prod = s,
                                                                               atr = t,
                                                                           } into a
                                                                           select a.atr).ToList();

                            // Sizes, shop links and images remain filtered by distributor and
                            // shop, as in the first pass.
                            List<produkty_Parametr> xProductsParameters = new List<produkty_Parametr>();
                            List<parametry_Wartosci> xParametersValues = new List<parametry_Wartosci>();
                            List<Data.ELRALIN.parametry> xParameters = new List<Data.ELRALIN.parametry>();
                            var xBatchIds = paczka.Select(p => (long?)p.p_Id).ToList();
                            paczka.ForEach(a =>
                            {
                                List<produkty_Parametr> pro = dc.produkty_Parametr.Where(b => b.pp_Produkt == a.p_Id).ToList();
                                xProductsParameters.AddRange(pro);
                            });
                            // Values and parameters follow the same outside-the-batch rule as the
                            // first pass; with no keep filters here, the ids cover the whole
                            // batch.
                            xParametersValues.AddRange(dc.produkty_Parametr.Where(b => xBatchIds.Contains(b.pp_Produkt)).Select(b => b.parametry_Wartosci)
                                .Where(v => !dc.produkty_Parametr.Any(c => c.parametry_Wartosci == v && !xBatchIds.Contains(c.pp_Produkt)))
                                .ToList().Distinct());
                            xParameters.AddRange(dc.produkty_Parametr.Where(b => xBatchIds.Contains(b.pp_Produkt)).Select(b => b.parametry_Wartosci.parametry)
                                .Where(p => !dc.produkty_Parametr.Any(c => c.parametry_Wartosci.parametry == p && !xBatchIds.Contains(c.pp_Produkt)))
                                .ToList().Distinct());

                            // sklep
                            List<produkty_sklep> xShopsDelete = (from s in paczka
                                                                 join t in dc.produkty_sklep.Where(x => x.psk_Dystrybutor == dystrybutor && x.psk_Sklep == sklep) on s.p_Id equals t.psk_Produkt
                                                                 select new
                                                                 {
                                                                     prod = s,
                                                                     sklep = t,
                                                                 } into a
                                                                 select a.sklep).ToList();

                            // Zdjęcia
                            List<produkty_Zdjecia> xImagesDelete = (from s in paczka
                                                                    join t in dc.produkty_Zdjecia.Where(x => x.pz_Dystrybutor == dystrybutor && x.produkty.p_Sklep == sklep) on s.p_Id equals t.pz_Produkt
                                                                    select new
                                                                    {
                                                                        prod = s,
                                                                        img = t,
                                                                    } into a
                                                                    select a.img).ToList();

                            // własne
                            IEnumerable<produkty_wlasne> xOwnDelete = (from s in paczka
                                                                       join t in dc.produkty_wlasne on s.p_Id equals t.pw_Produkt
                                                                       select new
                                                                       {
                                                                           prod = s,
                                                                           pw = t,
                                                                       } into x
                                                                       select x.pw);


                            // Same delete order as the first pass, ending with the product rows.
                            dc.BulkDelete(xSizesAboutToDelete);
                            dc.BulkDelete(xProductsParameters);
                            dc.BulkDelete(xParametersValues);
                            dc.BulkDelete(xParameters);
                            dc.BulkDelete(xImagesDelete);
                            dc.BulkDelete(xOwnDelete);
                            dc.BulkDelete(xShopsDelete);
                            dc.BulkDelete(paczka);
                            ctx.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback and message handling match the first pass; a failure here
                            // does not stop later batches.
                            ctx.Rollback();
                            ErrMsg = "Błąd podczas usuwania produktów i ich zawartości od dystrybutora. Komunikat: " + ex.Message;
                        }

                        xTime = DateTime.Now - xStart;
                        index++;
                    }

                }
            }
            catch (Exception ex)
            {
                // Reached when creating the context, the initial query or a rollback itself
                // throws; this message overwrites any per-batch message.
                ErrMsg = "Błąd podczas produktów i ich zawartości od dystrybutora. Komunikat: " + ex.Message;
            }
        }

        /// <summary>
        /// Returns the shop's products that lose on EAN or on part number: for each key shared by
        /// more than one product, every product except the one with the latest p_Modyfikacja.
        /// </summary>
        public static List<produkty> PobierzDuplikatyProduktow(int sklep, string ConnStr, ref string ErrMsg)
        {
            // EAN losers are added first, then part-number losers; a product that loses on both
            // keys is added twice.
            List<produkty> xLacznyRezultat = new List<produkty>();
            try
            {
                using (ELRALINModel dc = new ELRALINModel(ConnStr))
                {
                    // Products with a null or empty EAN are left out of the grouping, so they
                    // never count as EAN duplicates.
                    var query = dc.produkties
                        .Where(x => x.p_Sklep == sklep && x.p_Ean != null && x.p_Ean != string.Empty)
                        .GroupBy(x => x.p_Ean);

                    // pobieram EANy
                    List<produkty> xRemoveEAN = query.Select(x => new { EAN = x.Key, Count = x.Count() })
                        .Where(x => x.Count > 1)
                        .ToList()
                        .GroupJoin(dc.produkties.Where(x => x.p_Sklep == sklep), s => s.EAN, t => t.p_Ean, (s, t) =>
                        new
                        {
                            EANs = t.OrderByDescending(a => a.p_Modyfikacja).Skip(1)
                        }).SelectMany(a => a.EANs).ToList();

                    // Counts are computed on the server and materialized, then GroupJoin runs in
                    // memory against all of the shop's products. Example: three products sharing
                    // an EAN with modification stamps 5, 9 and 7 sort as 9, 7, 5; Skip(1) drops
                    // the 9 and returns the 7 and 5 products. With equal stamps the stable sort
                    // keeps whichever came first.
                    xLacznyRezultat.AddRange(xRemoveEAN);

                    // pobieram kody PN
                    var queryPN = dc.produkties
                        .Where(x => x.p_Sklep == sklep && x.p_PN != string.Empty)
                        .GroupBy(x => x.p_PN);

                    // Same selection by part number; here only empty part numbers are filtered
                    // out, and null is not tested.
                    List<produkty> xRemove = queryPN.Select(x => new { PN = x.Key, Count = x.Count() })
                        .Where(x => x.Count > 1)
                        .ToList()
                        .GroupJoin(dc.produkties.Where(x => x.p_Sklep == sklep), s => s.PN, t => t.p_PN, (s, t) =>
                        new
                        {
                            PNs = t.OrderByDescending(a => a.p_Modyfikacja).Skip(1)
                        }).SelectMany(a => a.PNs).ToList();

                    xLacznyRezultat.AddRange(xRemove);

                    return xLacznyRezultat;

                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd podczas pobierania zduplikowanych EANów i kodów PN. Opis: " + ex.Message;
                // Any error discards the partial result and returns an empty list, so passing it
                // to UsunDuplikatyEANPartNumber leaves only that method's second pass with work.
                return new List<produkty>();
            }
        }
    }
}
