/*
 * Holds a database model and helpers that turn an imported category tree into stored category rows
 * and product-to-category links, plus filters that clean product and producer lists before use.
 * AddCategory walks the tree one level at a time: it inserts symbols not yet stored under the
 * parent, renames the ones that are, then recurses into children using the stored row's id as the
 * new parent. AddProductCategory walks a tree against already-loaded category and link lists and
 * returns only links that are not present yet. GroupCategories merges sibling entries sharing a
 * SKU so such walks see each symbol once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ixraLio.Data.ELRALIN;
using ixraLio.Data.Processing.Objects;
using static ixraLio.Data.Processing.Objects.File;

namespace ixraLio.Data.Processing
{
    public partial class ProductManager
    {
        /// <summary>
        /// Shared by every helper here; the constructor replaces this default instance with one
        /// built from the given connection string.
        /// </summary>
        ELRALINModel db = new ELRALINModel();

        public ProductManager(string ConnStr)
        {
            db = new ELRALINModel(ConnStr);
        }

        /// <summary>
        /// Returns false for any input; nothing is read or written.
        /// </summary>
        public Boolean Remove(Product product)
        {
            return false;
        }

        /// <summary>
        /// Returns false for any input; nothing is read or written.
        /// </summary>
        public Boolean RemoveMany(List<Product> products)
        {
            return false;
        }

        /// <summary>
        /// Dodanie lub aktualizacja produktu
        /// </summary>
        /// <param name="product">Obiekt produktu</param>
        /// <returns>Obiekt z ID produktu</returns>
        public Boolean Set(Product product)
        {

            // Returns false for any input; nothing is read or written.
            return false;
        }

        /// <summary>
        /// Recursive: each node is matched to a stored category by shop, distributor and exact,
        /// case-sensitive symbol, and a link is produced only when the given link list has none for
        /// this product and category. The check does not see links gathered earlier in the same
        /// call.
        /// </summary>
        private BlockingCollection<produkty_Kategoria> AddProductCategory(List<ProductCategories> categories,List<kategorie> Categories, List<produkty_Kategoria> ProductCategories, int settings, int distributor, long produkt)
        {
            // Unbounded and never marked complete, so Add does not block and the result can be
            // enumerated by the caller.
            BlockingCollection<produkty_Kategoria> GeneratedProductCategories = new BlockingCollection<produkty_Kategoria>();
            foreach (ProductCategories c in categories)
            {
                // When several stored rows share the symbol, the first one wins; a node with no
                // match adds nothing, but its children are still visited below.
                kategorie xKat = Categories.Where(a => a.kat_Sklep == settings && a.kat_Dystrybutor == distributor && a.kat_Symbol == c.SKU).FirstOrDefault();
                if (xKat != null)
                {
                    // Example: product 7 with links to categories 3 and 5; a node matching
                    // category 5 is skipped, one matching category 9 yields a new non-default link
                    // 7→9.
                    if (ProductCategories.Where(a => a.pk_Produkt == produkt && a.pk_Kategoria == xKat.kat_Id).Count() == 0)
                    {
                        GeneratedProductCategories.Add(new produkty_Kategoria()
                        {
                            pk_Default = false,
                            pk_Kategoria = xKat.kat_Id,
                            pk_Produkt = produkt
                        });
                    }
                }
                // Children are added to this level's collection, so the result is one flat
                // collection for the whole tree.
                if (c.Childrens != null && c.Childrens.Count > 0)
                {
                    foreach (produkty_Kategoria pNew in AddProductCategory(c.Childrens, Categories, ProductCategories, settings, distributor, produkt))
                    {
                        GeneratedProductCategories.Add(pNew);
                    }
                }
            }

            return GeneratedProductCategories;
        }

        /// <summary>
        /// Handles one level per call: level is stored as kat_Poziom on new rows and parent both
        /// filters stored rows and becomes kat_Rodzic on new ones.
        /// </summary>
        private void AddCategory(List<ProductCategories> categories, int settings, int distributor, int level, int parent)
        {
            // Any exception ends the remaining steps for this level and all levels below it; the
            // handler writes only the stack trace, not the message, to the event log for the shop.
            try
            {
                #region "Dodanie kategorii"

                // Group join by lowercased symbol; entries with no stored row under this parent
                // become new rows with a margin of 20 and weight 0. Two input siblings with the
                // same symbol and no stored row each produce a row, which GroupCategories prevents
                // by merging them first.
                List<kategorie> catNew = (from s in categories join t in db.kategories.Where(a => a.kat_Sklep == settings && a.kat_Dystrybutor == distributor && a.kat_Rodzic == parent )
                                          on s.SKU.ToLower() equals t.kat_Symbol.ToLower() into results
                                          select new { file = s, db = results.FirstOrDefault() }).Where(a => a.db == null).Select(c => new kategorie()
                                          {
                                              kat_Dodanie = DateTime.Now,
                                              kat_Dystrybutor = distributor,
                                              kat_Eksport = false,
                                              kat_Mapa = 0,
                                              kat_Marza = 20,
                                              kat_MarzaKwotowa = false,
                                              kat_Modyfikacja = DateTime.Now,
                                              kat_Nazwa = c.file.Name,
                                              kat_PodProducent = false,
                                              kat_Poziom = level,
                                              kat_Rodzic = parent,
                                              kat_Sklep = settings,
                                              kat_Symbol = c.file.SKU,
                                              kat_Waga = 0
                                          }).ToList();
                if (catNew.Count > 0)
                {
                    db.BulkInsert(catNew);
                }

                #endregion

                #region "Aktualizujemy dane kategorii jeśli istnieją już w sklepie"
                // Stored rows matched by symbol keep every value except name, taken from the
                // input, and modification time.
                List<kategorie> catUpdate = (from s in categories join t in db.kategories.Where(a => a.kat_Sklep == settings && a.kat_Dystrybutor == distributor && a.kat_Rodzic == parent)
                                             on s.SKU.ToLower() equals t.kat_Symbol.ToLower() into results
                                             select new { file = s, db = results.FirstOrDefault() }).Where(a => a.db != null).Select(c => new kategorie()
                                             {
                                                 kat_Id = c.db.kat_Id,
                                                 kat_Dodanie = c.db.kat_Dodanie,
                                                 kat_Dystrybutor = c.db.kat_Dystrybutor,
                                                 kat_Eksport = c.db.kat_Eksport,
                                                 kat_Mapa = c.db.kat_Mapa,
                                                 kat_Marza = c.db.kat_Marza,
                                                 kat_MarzaKwotowa = c.db.kat_MarzaKwotowa,
                                                 kat_Modyfikacja = DateTime.Now,
                                                 kat_Nazwa = c.file.Name,
                                                 kat_PodProducent = c.db.kat_PodProducent,
                                                 kat_Poziom = c.db.kat_Poziom,
                                                 kat_Rodzic = c.db.kat_Rodzic,
                                                 kat_Sklep = c.db.kat_Sklep,
                                                 kat_Symbol = c.db.kat_Symbol,
                                                 kat_Waga = c.db.kat_Waga
                                             }).ToList();
                if (catUpdate.Count > 0)
                {
                    db.BulkUpdate(catUpdate);
                }

                #endregion

                #region "Dodajemy podkategorie"
                // Queries again after the insert, so rows added just above are found here and
                // their kat_Id can serve as the parent of the next level.
                var childKategories = (from s in categories
                                       join t in db.kategories.Where(a => a.kat_Sklep == settings && a.kat_Dystrybutor == distributor && a.kat_Rodzic == parent)
                                       on s.SKU.ToLower() equals t.kat_Symbol.ToLower() into results
                                       select new { file = s, db = results.FirstOrDefault() }).Where(a => a.db != null && a.file.Childrens !=null && a.file.Childrens.Count > 0);

                foreach (var c in childKategories)
                {
                    // Only entries with stored rows and at least one child recurse, one level
                    // deeper.
                    AddCategory(c.file.Childrens, settings, distributor, level + 1, c.db.kat_Id);
                }

                #endregion
            }
            catch (Exception se)
            {
                /* Zapisz błąm w logu baza */
                db.SingleInsert<ixraLio.Data.ELRALIN.EventLog>(new ixraLio.Data.ELRALIN.EventLog()
                {
                    ev_Data = DateTime.Now,
                    ev_Sklep = settings,
                    ev_Msg = "Błąd w metodzie dodającej kategorie. Opis" + se.StackTrace
                });
            }

        }

        /// <summary>
        /// Deep copy of the tree with Id, Name, SKU and Childrens; null or empty input gives an
        /// empty list, never null.
        /// </summary>
        private List<ProductCategories> ReWrite(List<ProductCategories> children)
        {
            List<ProductCategories> childrens = new List<ProductCategories>();

            if (children != null && children.Count > 0)
            {
                foreach (ProductCategories c in children)
                {
                    ProductCategories addChild = new ProductCategories();

                    addChild.Childrens = ReWrite(c.Childrens);
                    addChild.Id = c.Id;
                    addChild.Name = c.Name;
                    addChild.SKU = c.SKU;
                    childrens.Add(addChild);
                }
            }

            return childrens;
        }

        /// <summary>
        /// Merges entries with equal SKU (exact, case-sensitive): the first entry keeps its Id and
        /// Name, and the children of all its duplicates are pooled and merged recursively. The
        /// first entries of each group are the input objects themselves, so their Childrens are
        /// replaced in place.
        /// </summary>
        private List<ProductCategories> GroupCategories(List<ProductCategories> categories)
        {
            // GroupBy keeps the order in which each SKU first appears.
            List<ProductCategories> CatGroup = categories.GroupBy(a => a.SKU).Select(a => a.FirstOrDefault()).ToList();
            List<ProductCategories> ProductCategories = new List<ProductCategories>();
            foreach (ProductCategories cat in CatGroup)
            {
                List<ProductCategories> childResult = new List<ProductCategories>();

                // Example: A{X} and A{Y, X} give the pool X, Y, X, which the recursive call
                // reduces to X, Y, so A ends with children X and Y.
                List<ProductCategories> ChildList = categories.Where(a => a.SKU == cat.SKU).Where(a => a.Childrens != null && a.Childrens.Count > 0).SelectMany(a => a.Childrens).ToList();
                if (ChildList != null && ChildList.Count > 0)
                {
                    List<ProductCategories> newChildResult = GroupCategories(ChildList);
                    foreach (ProductCategories child in newChildResult)
                    {
                        ProductCategories newChildObject = new ProductCategories();
                        newChildObject.Childrens = child.Childrens;
                        newChildObject.Id = child.Id;
                        newChildObject.Name = child.Name;
                        newChildObject.SKU = child.SKU;
                        childResult.Add(newChildObject);
                    }
                    cat.Childrens = childResult;
                }
                else
                {
                    // Leaves get an empty list rather than null.
                    cat.Childrens = childResult;
                }

                ProductCategories.Add(cat);
            }

            return ProductCategories;
        }

        /// <summary>
        /// Any type not listed falls to the slow method.
        /// </summary>
        private ProcessingMethod WhatIsProcessingMethod(Objects.File.FileTypes type)
        {
            switch (type)
            {
                case FileTypes.Descriptions:
                    return ProcessingMethod.Slow;
                case FileTypes.Images:
                    return ProcessingMethod.Slow;
                case FileTypes.Prices:
                    return ProcessingMethod.OnlyPrice;
                case FileTypes.Availability:
                    return ProcessingMethod.OnlyAvailability;

                case FileTypes.Small:
                    return ProcessingMethod.Fast;
                case FileTypes.IAI_Light:
                    return ProcessingMethod.Fast;

                default:
                    return ProcessingMethod.Slow;
            }

        }

        /// <summary>
        /// Entries with blank numbers are dropped; of numbers that match after trimming and
        /// lowercasing, such as " AB" and "ab", only the first is kept. A null element would throw
        /// here, so RemoveNullProductObject has to run first when nulls can occur.
        /// </summary>
        private List<Product> RemoveDuplicateProductNumber(List<Product> products)
        {
            products = products.Where(p => !string.IsNullOrWhiteSpace(p.ProductNumber)).GroupBy(p => p.ProductNumber.Trim().ToLower()).Select(g => g.First()).ToList();

            return products;
        }

        /// <summary>
        /// Changes the passed list in place and returns the same instance.
        /// </summary>
        private List<Product> RemoveNullProductObject(List<Product> products)
        {
            products.RemoveAll(item => item == null);

            return products;
        }

        /// <summary>
        /// Same rule as for product numbers, applied to SKU: blank SKUs are dropped, first of each
        /// trimmed lowercased SKU kept.
        /// </summary>
        private List<Product> RemoveDuplicateSKU(List<Product> products)
        {
            products = products.Where(p => !string.IsNullOrWhiteSpace(p.SKU)).GroupBy(p => p.SKU.Trim().ToLower()).Select(g => g.First()).ToList();

            return products;
        }

        private List<Product> RemoveEmptySKU(List<Product> products)
        {
            // Uses IsNullOrEmpty, so a whitespace-only SKU survives here although
            // RemoveDuplicateSKU would drop it.
            products = products.Where(a => !String.IsNullOrEmpty(a.SKU)).ToList();
            return products;
        }

        private List<producent> RemoveDuplicateProducer(List<producent> producers)
        {
            // Producers with blank names are dropped; of names that match after trimming and
            // lowercasing, the first is kept.
            producers = producers.Where(p => !string.IsNullOrWhiteSpace(p.pro_Nazwa)).GroupBy(p => p.pro_Nazwa.Trim().ToLower()).Select(g => g.First()).ToList();

            return producers;
        }

        private List<Product> RemoveDuplicateEAN(List<Product> products)
        {
            var products_no_duplicate = products.Where(p => !string.IsNullOrWhiteSpace(p.EAN)).GroupBy(p => p.EAN.Trim().ToLower()).Select(g => g.First());
            var products_null_ean = products.Where(p => string.IsNullOrWhiteSpace(p.EAN));
            // Products with blank EAN are all kept and moved after the deduplicated ones. Example:
            // P1(EAN "1"), P2(blank), P3(EAN " 1") gives P1, P2.
            products = products_no_duplicate.Concat(products_null_ean).ToList();

            return products;
        }


        /// <summary>
        /// Returns the given list unchanged.
        /// </summary>
        private List<Product> RemovePreload(List<Product> products)
        {
            return products;
        }
    }

}
