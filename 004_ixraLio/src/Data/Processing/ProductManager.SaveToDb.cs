/*
 * Writes supplier catalogue data read from files into the shop database: products and their
 * producers, prices, categories, parameters, sizes and pictures. It uses Entity Framework
 * contexts, with Z.EntityFramework.Extensions BulkMerge for bulk upserts and SaveChanges per row
 * where a stored row must exist before the next step. The save methods open a short-lived context
 * with a 300-second command timeout, and most return early on empty input and keep only file rows
 * of the given shop and distributor. Duplicates are collapsed with GroupBy before merging. The
 * size, picture and product-update paths find product ids through the distributor's price rows
 * (produkty_Ceny), so a SKU without a price row gets product id 0 for sizes, is dropped for
 * pictures, or is inserted as a new product.
 */
using System;
using System.Collections.Generic;
using ixraLio.Data.ELRALIN;
using ixraLio.Data.Processing.Objects;
using ixraLio.objekty.AB;
using System.Data;
using System.Linq;
using Z.EntityFramework.Extensions;

namespace ixraLio.Data.Processing
{
    public partial class ProductManager
    {        
        /// <summary>
        /// Collapses size rows that share pr_Id, pr_Produkt, pr_Rozmiar, pr_Kolor and
        /// pr_Dystrybutor into one row per key, taking the smallest value of every other column
        /// under the default comparer, then bulk-merges the result. For two rows with the same key
        /// and pr_Cena 10 and 12, the merged row gets 10. pr_OldIlosc is filled from the same
        /// minimum as pr_Ilosc, and pr_Modyfikacja is stamped with the current time.
        /// </summary>
        public void SaveRozm(List<int> userShops, List<produkty_Rozmiary> _rozmDatatable)
        {
            if (_rozmDatatable.Count == 0)
            {
                return;
            }

            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;

                // Grouping runs in memory on the passed list; because pr_Id is part of the key,
                // rows that differ only in pr_Id stay separate.
                var grouped = (_rozmDatatable.GroupBy(x => new { x.pr_Id, x.pr_Produkt, x.pr_Rozmiar, x.pr_Kolor, x.pr_Dystrybutor })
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
                        pr_OldIlosc = a.Min(x => x.pr_Ilosc),
                        pr_Produkt = a.Key.pr_Produkt,
                        pr_Rozmiar = a.Key.pr_Rozmiar,

                    })).ToList();

                // AllowDuplicateKeys lets the merge accept input rows that share a merge key; rows
                // are sent in batches of 10,000.
                _context.BulkMerge(grouped, options =>
                {
                    options.AllowDuplicateKeys = true;
                    options.BatchSize = 10000;
                });
            }
        }
        /// <summary>
        /// Merges picture rows exactly as passed, with no grouping or filtering, in batches of
        /// 10,000; an empty list returns before a context is opened.
        /// </summary>
        public void SavePict(string userShop, List<produkty_Zdjecia> _pictDatatable)
        {
            if (_pictDatatable.Count == 0)
            {
                return;
            }

            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;

                _context.BulkMerge(_pictDatatable, options =>
                {
                    options.BatchSize = 10000;
                });
            }
        }

        /// <summary>
        /// Adds only picture rows not yet stored for the distributor's products. An image is tied
        /// to a product through the price table: its SKU must equal a price row's pc_KodDostawcy
        /// for this distributor, and that row's pc_Produkt becomes the picture's product. A stored
        /// picture counts as the same when it has that product id and a pz_SK equal to the hash of
        /// the trimmed image path.
        /// </summary>
        public void SaveProductImages(long userShopId, int distributorId, string distributorName, List<Product> _productsList)
	    {
		    // Counts images across all products, so a list whose products carry no images returns
		    // without touching the database.
		    if (_productsList.SelectMany(x => x.Images).Count() == 0)
            {
                return;
            }

		    using (ELRALINDataContext _context = new ELRALINDataContext())
		    {
			    _context.Database.CommandTimeout = 300;

        		// Pobieramy wszystkie SKU Produktów
			    var skus = _productsList.Select(s => s.SKU).ToList();

			    // Pobieramy wszystkie ceny z jednego zapytania dla wszystkich produktów
			    var prCenas = _context.produkty_Ceny.Where(x => x.pc_Dystrybutor == distributorId && skus.Contains(x.pc_KodDostawcy)).ToList();

			    // An in-memory inner join with ordinal string equality: images whose SKU has no
			    // price row are dropped, and a SKU with two price rows yields one pair per row.
			    var imgs = _productsList.SelectMany(x => x.Images).Join(prCenas, s => s.SKU, t => t.pc_KodDostawcy, (s, t) => new { file = s, db = t });

			    // The join is lazy, so Count() runs it here and it runs again when newImgs is
			    // built.
			    if (imgs.Count() > 0)
			    {
				    // Stored pictures are limited to this distributor's rows whose linked price
				    // row also belongs to the distributor and has one of the file SKUs.
				    var prImgs = _context.produkty_Zdjecia.Where(x => x.pz_Dystrybutor == distributorId && x.produkty_Ceny.pc_Dystrybutor == distributorId && skus.Contains(x.produkty_Ceny.pc_KodDostawcy)).ToList();
				    // A left join that keeps only images with no stored picture of the same
				    // product and path hash; FirstOrDefault is null exactly when the group of
				    // matches is empty.
				    var newImgs = imgs.GroupJoin(prImgs, s => new { pz_Produkt = s.db.pc_Produkt, pz_SK = plik.HashString(s.file.Path.Trim()) }, t => new { t.pz_Produkt, t.pz_SK }, (s, t) => new { next = s, img = t.FirstOrDefault() }).Where(a => a.img == null).Select(a => new produkty_Zdjecia
				    {
					    pz_Data = DateTime.Now,
					    pz_Domyslne = a.next.file.Default.GetValueOrDefault(),
					    pz_Dystrybutor = a.next.db.pc_Dystrybutor,
					    pz_Plik = a.next.file.Path,
					    pz_Produkt = a.next.db.pc_Produkt,
					    pz_SK = plik.HashString(a.next.file.Path.Trim())
				    });

				    // Several images with the same hash for the same product become one row; Max
				    // gives true for pz_Domyslne if any of them is marked default, and the
				    // greatest pz_Plik string.
				    var groupedNewImgs = newImgs.GroupBy(t => new { t.pz_Dystrybutor, t.pz_SK, t.pz_Produkt }).Select(a => new produkty_Zdjecia { pz_Data = DateTime.Now, pz_Domyslne = a.Max(x => x.pz_Domyslne), pz_Dystrybutor = a.Key.pz_Dystrybutor, pz_Plik = a.Max(x => x.pz_Plik), pz_Produkt = a.Key.pz_Produkt, pz_SK = a.Key.pz_SK }).ToList();

				    _context.BulkMerge(groupedNewImgs, options =>
				    {
					    options.BatchSize = 10000;
				    });

			    }
		    }
        }

        /// <summary>
        /// Creates placeholder parameter definitions for parameter entries without a name and gives
        /// those entries the generated names. A second context then updates synonyms, stores
        /// parameter values, and links products to parameter/value pairs that are not linked yet.
        /// The producer list is returned with each Index raised by one. An input with no parameters
        /// returns a new empty list and leaves the producers untouched.
        /// </summary>
        public List<Producer> SaveParams(long userShop, int distId, List<Producer> _producers, List<Product> _products, Action<string> processName, Action<int> currentProgress)
        {
             if (_products.SelectMany(x => x.Parameters).Count() == 0)
            {
                return new List<Producer>();
            }

            int _rowIndex = 0;
            // Constant label passed to processName on every progress step.
            string _process = "Zapisywanie parametrów ...";

            // Counter for generated names; it advances inside the Select below, which runs only
            // when that sequence is enumerated.
            int _indexOfPar = 1;
            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;
                var draftPar = _products.SelectMany(x => x.Parameters).Where(p => string.IsNullOrEmpty(p.Name));
                // Each entry with a null or empty Name becomes a parameter named "Xxx_" plus a
                // running number (Xxx_1, Xxx_2, ...), with its value in par_Nazwa2 and a checksum
                // of the value in par_Crc32. The projection is lazy, so the numbering happens
                // once, during the ToList of the grouping below.
                var newParamToSave = draftPar.Select((next) => new parametry
                {
                    par_Nazwa = "Xxx_" + _indexOfPar++,
                    par_Grupa = null,
                    par_Index = 99,
                    par_Crc32 = plik.crc64(next.Value),
                    par_Eksport = true,
                    par_Nazwa2 = next.Value,
                    par_Rodzaj = false,
                    par_Sklep = null,
                    par_Id = 0,
                    par_Synonim = "",
                    par_SM = null,
                    par_Sortowanie = 0
                });

                // Because par_Nazwa differs for every draft and is part of the key, each group
                // holds one draft and the Max calls return its own values; two drafts with the
                // same value still give two parameters, e.g. Xxx_1 and Xxx_2.
                var newParamToSaveGroupped = newParamToSave.GroupBy(x => new { x.par_Nazwa, x.par_Grupa, x.par_Index, x.par_Crc32, x.par_Eksport, x.par_Nazwa2, x.par_Rodzaj, x.par_Sklep, x.par_Id, x.par_Synonim, x.par_SM, x.par_Sortowanie }).Select(x => new parametry {
                    par_Nazwa = x.Max(y => y.par_Nazwa), par_Grupa = x.Max(y => y.par_Grupa), par_Index = x.Max(y => y.par_Index), par_Crc32 = x.Max(y => y.par_Crc32), par_Eksport = x.Max(y => y.par_Eksport),
                    par_Nazwa2 = x.Max(y => y.par_Nazwa2), par_Rodzaj = x.Max(y => y.par_Rodzaj), par_Sklep = x.Max(y => y.par_Sklep), par_Id = x.Max(y => y.par_Id), par_Synonim = x.Max(y => y.par_Synonim), par_SM = x.Max(y => y.par_SM), par_Sortowanie = x.Max(y => y.par_Sortowanie)
                }).ToList();

                // ColumnInputExpression limits the input columns of this merge to par_Sortowanie;
                // batches hold 5,000 rows.
                _context.BulkMerge(newParamToSaveGroupped, options =>
                {
                    options.BatchSize = 5000;
                    options.ColumnInputExpression = c => new { c.par_Sortowanie };
                });
                

                // Drafts sharing the same par_Nazwa2 map to the name of the first of them.
                var parNames = newParamToSaveGroupped.Select(y => new { prod = y.par_Nazwa2, udef = y.par_Nazwa }).GroupBy(x => x.prod).ToDictionary(g => g.Key, g => g.First().udef);

                // Writes the generated names back into the entries, matched by Value. After this
                // no entry has an empty Name, which the name dictionary in the second context
                // needs, since ToDictionary rejects a null key.
                _products.SelectMany(x => x.Parameters).Where(x => string.IsNullOrEmpty(x.Name)).ToList().ForEach(y => y.Name = parNames[y.Value]);

                // Runs once per producer: raises its Index and reports rowIndex * 100 / count,
                // rounded and clamped to 0..100; 3 producers give 33, 67, 100. An empty list skips
                // the loop and the division.
                foreach (Producer producer in _producers)
                {
                    _rowIndex++;

                    producer.Index++;
                    int t = Convert.ToInt32(_rowIndex * (100.0 / _producers.Count));
                    currentProgress(Math.Max(Math.Min(t, 100), 0));
                    processName(_process);
                }
            }

            // Fresh context for the second phase, after the generated parameters have been merged.
            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;

                // Keyed by parameter name. For a name appearing in several products the first SK
                // is used.
                var parSynonims = _products.SelectMany(x => x.Parameters).Select(p => new { par = p.Name, synomim = p.SK }).GroupBy(x => x.par).ToDictionary(g => g.Key, g => g.First().synomim);

                // Only the shop's parameters whose name occurs in the file get a new par_Synonim,
                // and the merge then sends just that column.
                var _re1 = _context.parametry.Where(p => p.par_Sklep == userShop && parSynonims.Keys.Contains(p.par_Nazwa)).ToList();
                _re1.ForEach(y => y.par_Synonim = parSynonims[y.par_Nazwa]);
                _context.BulkMerge(_re1, options =>
                {
                    options.BatchSize = 5000;
                    options.ColumnInputExpression = c => new { c.par_Synonim };
                });

                // All parameter definitions of the shop, kept in memory so that value ids can be
                // resolved by parameter name and type for each entry.
                var _re = _context.parametry.Where(p => p.par_Sklep == userShop).ToList();

                // One value candidate per parameter entry, with its type and unit. Candidates with
                // the same name, type and unit are collapsed before merging, so the Max calls just
                // return the key values; the merge sends parw_Typ and parw_JM as input columns.
                var _re3 = _products.SelectMany(x => x.Parameters).Select(next => new parametry_Wartosci
                {
                    parw_Nazwa = next.Value,
                    parw_Typ = next.Type,
                    parw_JM = next.Unit
                });

                var newPara = _re3.GroupBy(x => new { x.parw_Nazwa, x.parw_Typ, x.parw_JM }).Select(x => new parametry_Wartosci { parw_Nazwa = x.Max(y => y.parw_Nazwa), parw_Typ = x.Max(y => y.parw_Typ), parw_JM = x.Max(y => y.parw_JM) });

                _context.BulkMerge(newPara.ToList(), options =>
                {
                    options.BatchSize = 5000;
                    options.ColumnInputExpression = c => new { c.parw_Typ, c.parw_JM};
                });

                // Stored product-parameter links of the shop, loaded so that links already present
                // are not merged again.
                var _prParams = _context.produkty_Parametr.Where(y => y.produkty.p_Sklep == userShop).ToList();


                // Valid target ids: a link is written only when its parameter id belongs to the
                // shop and its value id exists.
                var parIds = _context.parametry.Where(p => p.par_Sklep == userShop).Select(p => p.par_Id).ToHashSet();
                var parwIds = _context.parametry_Wartosci.Select(p => p.parw_Id).ToHashSet();
                var _reW = _context.parametry_Wartosci.ToList();
                // Builds one link per parameter entry of each product. The sequence is lazy, so
                // its two queries per entry (product by shop and EAN, parameter by trimmed
                // lower-case name) run while the filter in the merge call enumerates it.
                // SingleOrDefault returns the default id when nothing matches and throws when
                // several rows match. The value id is found in memory: shop parameters with the
                // entry's name, then stored values whose trimmed lower-case name equals the
                // entry's value and whose parw_Typ equals that parameter's par_Typ.
                var _re4 = _products.SelectMany(prod => prod.Parameters.Select(param => new produkty_Parametr
                {
                    pp_Produkt = (from j in _context.produkty where j.p_Sklep == userShop && j.p_Ean == prod.Ean select j.p_Id).SingleOrDefault(),
                    pp_Parametr = (from j in _context.parametry where j.par_Nazwa.Trim().ToLower() == param.Name.Trim().ToLower() && j.par_Sklep == userShop select j.par_Id).SingleOrDefault(),
                    pp_Wartosc = _re.Where(x => x.par_Nazwa.Trim().ToLower() == param.Name.Trim().ToLower()).SelectMany(w => _reW.Where(z => z.parw_Nazwa.Trim().ToLower() == param.Value.Trim().ToLower() && z.parw_Typ == w.par_Typ).Select(y => y.parw_Id)).SingleOrDefault(),
                    pp_Dodanie = DateTime.Now,
                    pp_Wyszukiwarka = false
                }));


                // Keeps a link only if no stored link has the same product, parameter and value,
                // and both ids are non-null and present in the sets above; the All check scans
                // every stored link for each candidate.
                _context.BulkMerge(_re4.Where(p => _prParams.All(pp => p.pp_Produkt != pp.pp_Produkt || p.pp_Parametr != pp.pp_Parametr || p.pp_Wartosc != pp.pp_Wartosc) &&
                p.pp_Parametr.HasValue && parIds.Contains(p.pp_Parametr.Value) && p.pp_Wartosc.HasValue && parwIds.Contains(p.pp_Wartosc.Value)).ToList(), options =>
                {
                    options.BatchSize = 5000;
                });

            }

            return _producers;
        }
      
        /// <summary>
        /// Inserts or updates shop products from the file for one distributor and makes sure each
        /// product's producer exists. Returns false without touching the database when the list is
        /// empty or has no product of this shop and distributor with a SKU, and true after saving.
        /// A stored product is found through the distributor's price rows: a row whose supplier
        /// code equals the SKU, ignoring case, gives the product id to update; without one a new
        /// product row is inserted.
        /// </summary>
        public bool SaveProducts2(long userShopId, int distId, List<Producer> _producers, List<Unit> _units, List<Product> _listFromFile)
        {
            if (_listFromFile.Count == 0 || _listFromFile.Count(i => i.Settings == userShopId && i.Distributor == distId && !string.IsNullOrEmpty(i.SKU)) == 0)
            {
                return false;
            }

            // Filters by shop and SKU but not by distributor; rows of other distributors still get
            // their producer date filled in the loop before being skipped.
            List<Product> _lProductsList = _listFromFile.Where(a => a.Settings == userShopId && !string.IsNullOrEmpty(a.SKU)).ToList();

            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;

                // Supplier codes are lowercased while loading, so the join below compares SKU and
                // code without regard to case.
                var xProduktyCeny = _context.produkty_Ceny.Where(x => x.pc_Dystrybutor == distId).AsEnumerable().Select(x => new produkty_Ceny() { pc_Dodanie = x.pc_Dodanie, pc_Id = x.pc_Id, pc_Widok = x.pc_Widok, pc_KodDostawcy = x.pc_KodDostawcy.ToLower(), pc_Produkt = x.pc_Produkt }).ToList();
                // Left join built once in memory: each file product paired with its first matching
                // price row, or null.
                var produkty = _lProductsList.GroupJoin(xProduktyCeny, s => s.SKU.ToLower(), t => t.pc_KodDostawcy.ToLower(), (s, t) => new { file = s, db = t.FirstOrDefault() }).ToList();

                // Walks the list in chunks of 2,000 for chunk indexes 0 to 999, so at most the
                // first 2,000,000 products are visited; chunks past the end are empty but still
                // run the detach pass.
                var r = Enumerable.Range(0, 1000);
                foreach (var products in r)
                {
                    var _productList1 = _lProductsList.Skip(products * 2000).Take(2000).ToList();
                    foreach (var product in _productList1)
                    {
                        // Fills a missing LastUsingDate from the matching entry in _producers: for
                        // type "Producent" the match is by Id alone, for any other type by Id and
                        // Type.
                        if (product.Producer_Ref.LastUsingDate == null)
                        {
                            if (product.Producer_Ref.Type != "Producent")
                            {

                                product.Producer_Ref.LastUsingDate = _producers.FirstOrDefault(f => f.Id == product.Producer && f.Type == product.Producer_Ref.Type).Date;
                            }
                            else
                            {
                                product.Producer_Ref.LastUsingDate = _producers.FirstOrDefault(f => f.Id == product.Producer).Date;
                            }
                        }
                        // Producer row identified by shop and a hash of the producer name;
                        // pro_Dodanie starts at the current time.
                        var _producer = new ELRALIN.producent
                        {
                            pro_Symbol = plik.HashString(product.Producer_Ref.Name),
                            pro_Dodanie = DateTime.Now,
                            pro_Eksport = true,
                            pro_Marza = null,
                            pro_Modyfikacja = DateTime.Now,
                            pro_Nazwa = product.Producer_Ref.Name,
                            pro_NazwaSklep = string.Empty,
                            pro_Sklep = (int)userShopId
                        };

                        // Taken together, the three checks replace pro_Dodanie with LastUsingDate
                        // exactly when LastUsingDate is set and not earlier than pro_Dodanie.
                        // Today and yesterday both fall within the last seven days, so the third
                        // check covers the other two. At 10:00, a LastUsingDate of today 12:00 is
                        // taken and one of today 08:00 is not.
                        if (product.Producer_Ref.LastUsingDate?.Date == DateTime.Now.Date && _producer.pro_Dodanie.Value <= (DateTime)product.Producer_Ref.LastUsingDate)
                        {
                            _producer.pro_Dodanie = product.Producer_Ref.LastUsingDate;
                        }
                        if (product.Producer_Ref.LastUsingDate?.Date == DateTime.Now.AddDays(-1).Date && _producer.pro_Dodanie.Value <= (DateTime)product.Producer_Ref.LastUsingDate)
                        {
                            _producer.pro_Dodanie = product.Producer_Ref.LastUsingDate;
                        }
                        if (product.Producer_Ref.LastUsingDate?.Date >= DateTime.Now.AddDays(-7).Date && _producer.pro_Dodanie.Value <= (DateTime)product.Producer_Ref.LastUsingDate)
                        {
                            _producer.pro_Dodanie = product.Producer_Ref.LastUsingDate;
                        }


                        // Products of another distributor or shop, or without a SKU, stop here,
                        // after their producer date may already have been set.
                        if (product.Distributor != distId || product.Settings != userShopId || string.IsNullOrEmpty(product.SKU))
                        {
                            continue;
                        }

                        // A producer not found by shop and name hash is saved at once, so later
                        // products with the same producer find it through this query instead of
                        // adding it again.
                        var _savedProducer = _context.Set<ELRALIN.producent>().FirstOrDefault(x => x.pro_Sklep == _producer.pro_Sklep && x.pro_Symbol == _producer.pro_Symbol);
                        if (_savedProducer == null)
                        {
                            _context.Set<ELRALIN.producent>().Add(_producer);
                            _context.SaveChanges();
                        }
                        else
                        {
                            _producer.pro_Id = _savedProducer.pro_Id;
                        }

                        // The prepared name is lowercased and trimmed, so the check below compares
                        // it with the original name lowercased and trimmed.
                        var _name = PrepareProductName(product.ProductName, _lProductsList.Where(p => !(p.Settings == userShopId && !string.IsNullOrEmpty(p.SKU))).Select(s => s.ProductName));
                        // Unit matched by exact name; its jed_Id becomes p_Jednostka.
                        var _unit = _units.FirstOrDefault(x => x.jed_Nazwa == product.Unit);

                        var _product = new ELRALIN.produkty
                        {
                            p_Dodanie = DateTime.Now,
                            p_BestSeller = product.IsBestseller == true,
                            p_CenaSRP = product.PriceSRP,
                            p_CenaStala = null,
                            p_DataZapowiedzi = null,
                            p_Ean = product.EAN,
                            p_Eksport = true,
                            p_Gwarancja = product.Warranty,
                            p_Jednostka = _unit.jed_Id,
                            p_Marza = null,
                            p_Modyfikacja = DateTime.Now,
                            p_Nazwa = product.ProductName,
                            p_Nowosc = product.IsNew,
                            p_Oplata = null,
                            p_PKWiU = product.PKWiU,
                            p_PN = product.ProductNumber,
                            p_Producent = _producer.pro_Id,
                            p_Promocja = product.IsInPromotion == true,
                            p_Sklep = (int)userShopId,
                            p_VAT = product.VAT,
                            p_Waga = product.Weight,
                            p_Zapowiedz = false
                        };



                        // Marks the product as damaged and clears its dates when the prepared name
                        // differs from the original. A whitespace-only name prepares to null while
                        // the original trims to "", so it is marked; a name containing the removed
                        // phrase is marked too; a null name gives null on both sides and is not.
                        // The existing-name list passed above is empty, because _lProductsList
                        // holds only products of this shop with a SKU.
                        if (product.ProductName?.ToLower().Trim() != _name)
                        {
                            _product.p_Uszkodzony = true;
                            _product.p_Dodanie = null;
                            _product.p_DataZapowiedzi = null;
                            _product.p_Modyfikacja = null;
                        }

                        // Finds this product's price row in the precomputed join by reference.
                        produkty_Ceny a = produkty.Where(x => x.file == product).Select(x => x.db).FirstOrDefault();

                        int? _priceId;

                        _priceId = a?.pc_Id;

                        long? _categoryId = a?.pc_Produkt;

                        // pc_Produkt of the price row decides the path: null (no price row, or one
                        // without a product id) inserts a new product and saves at once; otherwise
                        // the stored product with that id is updated below.
                        switch (_categoryId)
                        {
                            case null:
                                // A new product's announcement date equals its add date, which is
                                // null for a damaged product.
                                _product.p_DataZapowiedzi = _product.p_Dodanie;
                                _context.produkty.Add(_product);
                                _context.SaveChanges();
                                continue;
                            default:
                                break;
                        }

                        // Updates the tracked stored product field by field. p_Dodanie and p_Sklep
                        // are kept, and p_DataZapowiedzi is filled only when it was empty. These
                        // changes are written by the SaveChanges after the chunk loop.
                        ELRALIN.produkty prod = _context.produkty.FirstOrDefault(x => x.p_Id == _categoryId.Value);
                        prod.p_Modyfikacja = _product.p_Modyfikacja;
                        prod.p_BestSeller = _product.p_BestSeller;
                        prod.p_CenaSRP = _product.p_CenaSRP;
                        prod.p_CenaStala = _product.p_CenaStala;
                        prod.p_DataZapowiedzi = !prod.p_DataZapowiedzi.HasValue ? _product.p_Dodanie : prod.p_DataZapowiedzi;
                        prod.p_Ean = _product.p_Ean;
                        prod.p_Eksport = _product.p_Eksport;
                        prod.p_Gwarancja = _product.p_Gwarancja;
                        prod.p_Jednostka = _product.p_Jednostka;
                        prod.p_Marza = _product.p_Marza;
                        prod.p_Nazwa = _product.p_Nazwa;
                        prod.p_Nowosc = _product.p_Nowosc;
                        prod.p_Oplata = _product.p_Oplata;
                        prod.p_PKWiU = _product.p_PKWiU;
                        prod.p_PN = _product.p_PN;
                        prod.p_Producent = _product.p_Producent;
                        prod.p_Promocja = _product.p_Promocja;
                        prod.p_VAT = _product.p_VAT;
                        prod.p_Waga = _product.p_Waga;
                        prod.p_Uszkodzony = _product.p_Uszkodzony;
                        prod.p_Zapowiedz = _product.p_Zapowiedz;
                    }

                    // After each chunk, entities tracked without changes are detached so the
                    // change tracker does not grow across chunks; modified products stay attached
                    // until the final save.
                    foreach (var entry in _context.ChangeTracker.Entries().Where(a => a.State == System.Data.Entity.EntityState.Unchanged))
                    {
                        entry.State = System.Data.Entity.EntityState.Detached;

                    }
                }
                // Writes the product updates from every chunk in one call.
                _context.SaveChanges();


                // For each EAN in the shop, merges back the row with the latest p_Modyfikacja;
                // rows without an EAN are skipped. In descending order a null p_Modyfikacja sorts
                // last, so a damaged product is chosen only when every row of its group is
                // damaged.
                _context.BulkMerge(_context.produkty.Where(x => x.p_Sklep == userShopId).ToList().Where(p => !string.IsNullOrEmpty(p.p_Ean)).GroupBy(p => (p.p_Sklep, p.p_Ean)).Select(g => g.OrderByDescending(p => p.p_Modyfikacja).First()).ToList(), options =>
                {
                    options.BatchSize = 10000;
                });

                // Same selection per part number and producer pair, skipping rows with an empty
                // p_PN.
                _context.BulkMerge(_context.produkty.Where(x => x.p_Sklep == userShopId).ToList().Where(p => !string.IsNullOrEmpty(p.p_PN)).GroupBy(p => (p.p_PN, p.p_Producent)).Select(g => g.OrderByDescending(p => p.p_Modyfikacja).First()).ToList(), options =>
                {
                    options.BatchSize = 10000;
                });

                return true;
            }
        }
        
        /// <summary>
        /// Links file products to their default categories. A product is found in the database by
        /// shop and by a p_Synonim equal to its SKU, and each link reuses the highest stored pk_Id
        /// for that product and category. A second merge then sends only pk_Default for each
        /// product/category pair. An empty file list returns at once.
        /// </summary>
        public void SaveCategories(long userShopId, int distId,  List<Product> _listFromFile, Dictionary<int, List<ProductCategories>> _categories)
        {
            if (_listFromFile.Count == 0)
            {
                return;
            }

            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;

                    List<produkty_Kategoria> _categoriesToSave = new List<produkty_Kategoria>();
                    var _productList = _listFromFile.Where(a => a.Settings == userShopId && a.Distributor == distId && !string.IsNullOrEmpty(a.SKU)).ToList();

                    // Only categories marked Default are used, taken from every dictionary entry
                    // regardless of its key.
                    var catSkus = _categories.SelectMany(x => x.Value).Where(x => x.Default == true).ToList();
                    var a1 = catSkus.GroupBy(x => new { x.SKU }).Select(a => new { CategoriesArray = a, SKU = a.Key.SKU }).ToList();
                    var a2 = _productList.GroupBy(x => new { x.SKU });
                    // Left join of category SKUs to file products, compared in lower case; _T is
                    // null when no file product has that SKU.
                    var catSKUFull = a1.GroupJoin(a2, s => s.SKU.ToLower(), t => t.Key.SKU.ToLower(), (s, t) => new { s, t }).SelectMany(x => x.t.DefaultIfEmpty(), (p, a) => new { entry = p, temp = a }).Select(x => new { _C = x.entry.s.CategoriesArray, SKU = x.entry.s.SKU, _T = x.temp }).ToList();
                    var _missingCat = catSKUFull.Where(x => x._T == null).Select(a => a.SKU).Distinct().ToList();

                    _productList = _productList.Where(x => _missingCat.All(z => z != x.SKU)).ToList();


                    // Categories whose SKU matched a product. The join just below compares SKUs
                    // exactly, so a category SKU that matched only by ignoring case is attached to
                    // no product.
                    var catSKUFiltered = catSKUFull.Where(x => x._T != null).SelectMany(x => x._C);
                    var extendedProductList = _productList.GroupJoin(catSKUFiltered, s => s.SKU, t => t.SKU, (s, t) => new { _product = s, _categories = t }).ToList();

                    // For each product, two queries run during ToList. One loads the shop's
                    // products with that synonym into a dictionary, which throws if two share the
                    // synonym; the other loads the category links of the first such product as a
                    // lookup from category to link ids. Categories are expanded only when the
                    // product exists in the database. pk_Id is the largest stored id for that
                    // category (ids 15 and 20 give 20), and a missing category gives an empty
                    // group and so the default id. pk_Default is true only for a default category
                    // of a product without CategoryError.
                    List<produkty_Kategoria> productKategorias = 
                    extendedProductList.Select(x => new
                    {
                        product = x,
                        ysk = x._product.SKU,
                        produkty = _context.produkty.Where(c => (c.p_Sklep == userShopId) && (c.p_Synonim == x._product.SKU)).AsEnumerable().Select(c => new { c.p_Id, c.p_Synonim }).ToDictionary(d => d.p_Synonim, d => d),
                        yproduktyKategorie = _context.produkty_Kategoria.Where(y => y.pk_Produkt.HasValue && y.pk_Produkt == _context.produkty.Where(z => (z.p_Sklep == userShopId) && (z.p_Synonim == x._product.SKU)).Select(z => z.p_Id).FirstOrDefault()).ToLookup(d => d.pk_Kategoria, d => d.pk_Id)
                    }).SelectMany(x => x.product._categories.Where(c => x.produkty.ContainsKey(x.ysk)), (x, c) => new
                    {
                        item = x,
                        category = c,
                        ycategory = x.yproduktyKategorie[c.CategoryId]
                    }).Select(t => new produkty_Kategoria
                    {
                        pk_Default = t.category.Default == true && t.item.product.CategoryError == false,
                        pk_Id = t.ycategory.DefaultIfEmpty().Max(),
                        pk_Kategoria = t.category.CategoryId,
                        pk_Produkt = t.item.produkty[t.item.ysk].p_Id
                    }).ToList();
                    _categoriesToSave = productKategorias.ToList();


                    // Rows are merged in slices of 5,000: with 12,000 rows parDatatable is 2 and
                    // the slices hold 5,000, 5,000 and 2,000; with exactly 10,000 the third slice
                    // is empty.
                    int indexRight = 5000;
                    int countProducts = _categoriesToSave.Count();
                    int parDatatable = countProducts / 5000;
                    foreach (var par in Enumerable.Range(0, parDatatable + 1))
                    {
                        var _productList1 = _categoriesToSave.Skip(par * indexRight).Take(indexRight).ToList();
                        _context.BulkMerge(_productList1, options =>
                        {
                            options.BatchSize = 10000;
                        });
                    }


                    // One row per category and product pair, keeping the first row's default flag
                    // and id.
                    produkty_Kategoria[] _categoryList = _categoriesToSave.GroupBy(x => new { Cat = x.pk_Kategoria, Prs = x.pk_Produkt }, (key, g) => new produkty_Kategoria
                    {
                        pk_Kategoria = key.Cat,
                        pk_Produkt = key.Prs,
                        pk_Default = g.FirstOrDefault().pk_Default,
                        pk_Id = g.FirstOrDefault().pk_Id
                    }).ToArray();

                    // Regroups on the same pair, so each group has one row; Max keeps its flag and
                    // pk_Id stays at its default. The sequence is lazy and is re-run for Count and
                    // for each slice.
                    var _re = _categoryList.GroupBy(x => new { x.pk_Kategoria, x.pk_Produkt }).Select(x => new produkty_Kategoria { pk_Default = x.Max(b => b.pk_Default), pk_Kategoria = x.Key.pk_Kategoria, pk_Produkt = x.Key.pk_Produkt });

                    countProducts = _re.Count();
                    parDatatable = countProducts / 5000;
                    foreach (var par in Enumerable.Range(0, parDatatable + 1))
                    {
                    var _productList2 = _re.Skip(par * indexRight).Take(indexRight).ToList();
                        _context.BulkMerge(_productList2, options =>
                        {
                            options.BatchSize = 5000;
                            // Only pk_Default is sent as an input column in this second pass.
                            options.ColumnInputExpression = c => new { c.pk_Default };
                        });
                    }
			}
        }

        /// <summary>
        /// Creates or updates the distributor's price row for each matching file product. The
        /// product is looked up among all loaded products by shop and either EAN or synonym. The
        /// price row must match product, distributor, the exact SKU as supplier code and an empty
        /// pc_Qty. Missing rows are inserted and saved one by one; found rows are changed in memory
        /// and written by the merges that run after every product.
        /// </summary>
        public void SavePrices(long userShopId, int distId, List<Product> _listFromFile)
        {
            if (_listFromFile.Count == 0)
            {
                return;
            }

            List<Product> _lProduct = _listFromFile.Where(a => a.Settings == userShopId && a.Distributor == distId && !string.IsNullOrEmpty(a.SKU)).ToList();

            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;
                // Loads every product of every shop into memory with a lowercased synonym; p_Ean
                // is loaded as stored, so the EAN test below matches only where the stored EAN
                // equals the lowercased file value.
                List<produkty> xProducts = _context.produkty.AsEnumerable().Select(a => new produkty() { p_Ean = a.p_Ean, p_Id = a.p_Id, p_Sklep=a.p_Sklep, p_Synonim = a.p_Synonim.ToLower() }).ToList();
                // Projected copies that the context does not track, so edits to them reach the
                // database only through the merge.
                List<produkty_Ceny> xProduktyCeny = _context.produkty_Ceny.Where(x => x.pc_Dystrybutor == distId).AsEnumerable().Select(a => new produkty_Ceny() { pc_Dystrybutor = a.pc_Dystrybutor, pc_Dostepnosc = a.pc_Dostepnosc, pc_DostepnoscTekst = a.pc_DostepnoscTekst, pc_Cena = a.pc_Cena, pc_CenaBezKompletu = a.pc_CenaBezKompletu, pc_DataWprowadzenia = a.pc_DataWprowadzenia, pc_Id = a.pc_Id, pc_KodDostawcy = a.pc_KodDostawcy, pc_NumerDostawcy = a.pc_NumerDostawcy, pc_Modyfikacja = a.pc_Modyfikacja, pc_Produkt = a.pc_Produkt, pc_Qty = a.pc_Qty, pc_Widok = a.pc_Widok }).ToList();

                foreach (Product product in _listFromFile)
                {
                    if (product.Distributor != distId || product.Settings != userShopId || string.IsNullOrEmpty(product.SKU))
                    {
                        continue;
                    }

                    // A missing price becomes 0.
                    decimal _price = product.Price.GetValueOrDefault();

                    // The lookup key is the lowercased EAN, or the lowercased SKU when the EAN is
                    // empty or Allow.EAN is false.
                    var _ean = (string.IsNullOrEmpty(product.EAN) || !product.Allow.EAN) ? product.SKU.ToLower() : product.EAN.ToLower();
                    var _product = xProducts.FirstOrDefault(x => x.p_Sklep == userShopId && (x.p_Ean == _ean || x.p_Synonim == product.SKU.ToLower()));
                    if (_product == null)
                    {
                        continue;
                    }
                    var _priceData = xProduktyCeny.FirstOrDefault(x => x.pc_Produkt == _product.p_Id && x.pc_Dystrybutor == distId && x.pc_KodDostawcy == product.SKU && x.pc_Qty == null);

                    if (_priceData == null)
                    {
                        produkty_Ceny pc = new produkty_Ceny {
                            pc_Cena = _price,
                            pc_CenaBezKompletu = 0,
                            pc_DataWprowadzenia = DateTime.Now,
                            pc_Dodanie = DateTime.Now,
                            pc_Dostepnosc = product.Quantity.GetValueOrDefault(),
                            pc_DostepnoscTekst = product.StockStatus,
                            pc_Dystrybutor = distId,
                            pc_KodDostawcy = product.SKU,
                            pc_Modyfikacja = DateTime.Now,
                            pc_OldCena = 0,
                            pc_NumerDostawcy = product.DistibutorNumber,
                            pc_OldDostepnosc = 0,
                            pc_OldWidok = false,
                            pc_Produkt = _product.p_Id,
                            pc_Widok = true
                        };
                        _context.produkty_Ceny.Add(pc);
                        _context.SaveChanges();

                        // The new row joins the in-memory list, so a later file product with the
                        // same SKU updates it instead of inserting a second row, and the merges
                        // below include it.
                        xProduktyCeny.Add(pc);

                    }
                    else
                    {
                        _priceData.pc_Cena = _price;
                        _priceData.pc_Dostepnosc = product.Quantity.GetValueOrDefault();
                        _priceData.pc_DostepnoscTekst = product.StockStatus;
                        _priceData.pc_Modyfikacja = DateTime.Now;
                    }

                    // Runs after every processed product and merges the distributor's whole
                    // in-memory price list each time; 3 processed products cause 3 such merges
                    // plus 3 of the next kind.
                    _context.BulkMerge(xProduktyCeny.Where(x => x.pc_Dystrybutor == distId).ToList(), options =>
                    {
                        options.BatchSize = 10000;
                    });


                    // Reloads the distributor's price rows, keeps the lowest-id row for each
                    // supplier code and distributor, and merges back its pc_Qty as the only input
                    // column.
                    _context.BulkMerge(_context.produkty_Ceny.Where(x => x.pc_Dystrybutor == distId).Select(a => new produkty_Ceny
                    {
                        pc_Id = a.pc_Id,
                        pc_Qty = a.pc_Qty,
                        pc_Produkt = a.pc_Produkt,
                        pc_Dystrybutor = a.pc_Dystrybutor,
                        pc_KodDostawcy = a.pc_KodDostawcy,
                    }).ToList().GroupBy(t => new { t.pc_KodDostawcy, t.pc_Dystrybutor }).Select(g => g.OrderBy(p => p.pc_Id).FirstOrDefault()).ToList(), options =>
                    {
                        options.BatchSize = 10000;
                        options.ColumnInputExpression = c => new { c.pc_Qty };
                    });

                }
            }

        }

        /// <summary>
        /// Builds one size row for each size of each file product of the distributor that has a
        /// SKU, then merges all of them in one call; no shop filter is applied. The product id
        /// comes from the first price row of the distributor with that exact supplier code, or 0
        /// when there is none, and it is queried once per size. pr_IdDystrybutora and
        /// pr_IdDystrybutora2 come from CatalogID, given the context, distributor, SKU, EAN and
        /// size name.
        /// </summary>
        public void SaveProductSizes(List<int> userShops, int distId, List<Product> _listFromFile)
        {
            if (_listFromFile.Count == 0)
            {
                return;
            }

            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;
                List<produkty_Rozmiary> _prs = new List<produkty_Rozmiary>();

                foreach (Product product in _listFromFile)
                {
                    if (product.Distributor != distId || string.IsNullOrEmpty(product.SKU))
                    {
                        continue;
                    }

                    if (product.Sizes == null || product.Sizes.Count == 0)
                    {
                        continue;
                    }


                    int index = product.Sizes.Count;
                    for (int i = 0; i <= index - 1; i++)
                    {
                        ProductSizes _size = product.Sizes[i];

                        decimal _priceDecimal = 0;
                        // A null price stays 0, and a value whose text does not parse as a decimal
                        // also ends as 0.
                        if (_size.Price != null && !decimal.TryParse(_size.Price.ToString(), out _priceDecimal))
                        {
                            _priceDecimal = 0;
                        }
                        long _produkt_Id = _context.produkty_Ceny.Where(x => x.pc_Dystrybutor == distId && x.pc_KodDostawcy == product.SKU).Select(x => x.pc_Produkt).FirstOrDefault() ?? 0;
                        produkty_Rozmiary _sizeCtx = new produkty_Rozmiary
                        {
                            pr_Produkt = _produkt_Id,
                            pr_Rozmiar = _size.Name,
                            pr_Nazwa = _size.Name,
                            pr_Nazwa2 = _size.Name,
                            pr_EAN = _size.Ean,
                            pr_Ilosc = _size.Qty,
                            pr_OldIlosc = _size.Qty,
                            pr_Cena = _priceDecimal,
                            pr_Dystrybutor = distId,
                            pr_Dodanie = DateTime.Now,
                            pr_Modyfikacja = DateTime.Now,
                            pr_IdDystrybutora = CatalogID.GetPR_IdDystrybutora(_context, distId, product.SKU, product.EAN, _size.Name),
                            pr_IdDystrybutora2 = CatalogID.GetPR_IdDystrybutora2(_context, distId, _size.Name),
                            pr_Kolor = string.Empty
                        };
                        _prs.Add(_sizeCtx);
                    }
                }
                // Runs even when no product has sizes, with an empty list.
                _context.BulkMerge(_prs, options =>
                {
                    options.BatchSize = 10000;
                });

            }

        }
        
        /// <summary>
        /// Adds pictures for a distributor's products, pairing images with price rows by hashed
        /// supplier code and skipping pictures already stored under the same product and path hash.
        /// This overload loads the distributor's whole price table and compares the hashes in
        /// memory.
        /// </summary>
        public void SaveProductImages(string userShop, int distId, string distibutorName, List<Product> _productsList)
        {
            if (_productsList.SelectMany(x => x.Images).Count() == 0)
            {
                return;
            }

            using (DB2Context _context = new DB2Context())
            {
                _context.Database.CommandTimeout = 300;

                // Loads all price rows of this distributor, replacing each supplier code with the
                // hash of its trimmed value.
                var file1 = _context.produkty_Ceny.Where(x => x.pc_Dystrybutor == distId).AsEnumerable().Select(x => new produkty_Ceny { pc_KodDostawcy = plik.HashString(x.pc_KodDostawcy.Trim()), pc_Produkt = x.pc_Produkt ,pc_Dystrybutor = x.pc_Dystrybutor }).ToList();
                // Pairs each image with the first price row whose hashed code equals the hash of
                // the image's SKU; the code is trimmed before hashing but the image SKU is not.
                // Images without such a row are dropped, and sk is the hash of the trimmed path.
                var file2 = _productsList.SelectMany(x => x.Images.Select(n => new { file = n, plik = n.Path.Trim() })).Select(x => new { file = new { x.file, sk = plik.HashString(x.plik), d = x.file.Default }, db = file1.FirstOrDefault(y => y.pc_KodDostawcy == plik.HashString(x.file.SKU)) }).Where(x => x.db != null).ToList();

                var imgs = file2.Select(x => new
                {
                    x.db,
                    x.file
                }
                ).ToList();

                // For each image, the distributor's stored pictures are queried again inside the
                // Where, and the image is kept only if none has the same product and pz_SK. Images
                // in this same batch are not seen by that check, so repeats among them are
                // collapsed by the grouping below.
                var newImgs = imgs.Where(x => !(_context.produkty_Zdjecia.Where(z => z.pz_Dystrybutor == distId).AsEnumerable().Select(t => new { pz_Produkt = t.pz_Produkt, pz_SK = t.pz_SK }).ToList().Any(y => y.pz_Produkt == x.db.pc_Produkt && y.pz_SK == x.file.sk))).Select((next) => new produkty_Zdjecia
                {
                    pz_Data = DateTime.Now,
                    pz_Domyslne = next.file.d,
                    pz_Dystrybutor = next.db.pc_Dystrybutor,
                    pz_Plik = next.file.file.Path,
                    pz_Produkt = next.db.pc_Produkt,
                    pz_SK = next.file.sk
                }
              ).ToList();

                // One row per distributor, hash and product; Max picks the highest pz_Domyslne and
                // pz_Plik values of the group.
                var groupedNewImgs = newImgs.GroupBy(t => new { t.pz_Dystrybutor, t.pz_SK, t.pz_Produkt}).Select(a => new produkty_Zdjecia { pz_Data = DateTime.Now,
                    pz_Domyslne = a.Max(x => x.pz_Domyslne),
                    pz_Dystrybutor = a.Key.pz_Dystrybutor,
                    pz_Plik = a.Max(x => x.pz_Plik),
                    pz_Produkt = a.Key.pz_Produkt,
                    pz_SK = a.Key.pz_SK
                }).ToList();

                _context.BulkMerge(groupedNewImgs, options =>
                {
                    options.BatchSize = 10000;
                });

            }

        }

        public void SaveProductSpecialzFromFile(List<int> userShops, string distibutorName, List<Product> _productsList)
        {
        }

        /// <summary>
        /// Normalises a name for comparison. Null or empty input gives null; otherwise the name is
        /// lowercased, a fixed phrase is removed and the rest is trimmed. The result is null when
        /// nothing is left or when it is among the existing names, so "  Widget X " gives "widget
        /// x".
        /// </summary>
        private string PrepareProductName(string _productName, IEnumerable<string> _existingProductName)
        {
            if (string.IsNullOrEmpty(_productName))
            {
                return null;
            }
            _productName = _productName.ToLower().Replace("comarch xlan", "").Trim();
            if (string.IsNullOrEmpty(_productName))
            {
                return null;
            }
            // Contains uses ordinal equality, so an existing name matches only if it is already in
            // this lowercased, trimmed form.
            return _existingProductName.Contains(_productName) ? null : _productName;
        }




        /// <summary>
        /// In-memory producer entry: SaveProducts2 reads Id, Type and Date to fill a missing
        /// LastUsingDate, and SaveParams raises Index.
        /// </summary>
        public class Producer
        {
            public bool IsTemp { get; set; }
            /// <summary>
            /// Copied into a product's producer LastUsingDate when that is empty.
            /// </summary>
            public DateTime? Date { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Compared with the product's Producer value when the entry is looked up.
            /// </summary>
            public string Id { get; set; }
            public string Type { get; set; }
            public DateTime? LastUsingDate { get; set; }
            /// <summary>
            /// Raised by one for every producer each time SaveParams gets past its empty-parameter
            /// check.
            /// </summary>
            public int Index { get; set; }
        }
        
    }
}
