/*
 * Pushes a list of shop products into the Wapro ERP database and the emow2s database, with mode
 * flags held on the form deciding what is written. Each filtered product is looked up by symbol.
 * When a found product is in a partial-update mode, its changes are queued in bulk lists kept on
 * the class, and its images are written straight into ARTYKUL_BLOB. When both aktProdukty and
 * aktCeny are set, work runs through an open SqlConnection and erp_api helpers inside
 * transactions. A product that is not found is created through DodajProdukt unless a partial mode
 * is active, in which case only a warning is logged. After the loop the queued lists are sent in a
 * fixed order with Z.EntityFramework.Extensions bulk calls, and a report of image outcomes is
 * written as a JSON file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using bralaVik.Helpers.New;
using bralaVik.web.ProduktyPomoc;
using ixraLio.ERP;
using ixraLio.objekty;
using ixraLio.raport.subiekt;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using wapro2sklep.model.Wapro;
using Z.EntityFramework.Extensions;
using Raport = ixraLio.raport.subiekt.Raport;
using sklepy = wapro2sklep.model.sklepy;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty : RadForm
    {

        /// <summary>
        /// sender is used only to read CancellationPending inside the image loops and the full-mode
        /// product loop. The lBulk* lists, lTowarGlowny, lTowaryZdjecia and sciezkaObrazkow are
        /// members rather than locals, so whatever an earlier call left in them is used or flushed
        /// together with this run's rows.
        /// </summary>
        public void Export(BackgroundWorker sender)
        {
            // The constant 1 is written into PRZELICZNIK_WAL of every new CENA_ARTYKULU row and
            // into DOM_ILOSC of every new KOD_KRESKOWY row queued below.
            int feq = 1;

            // The report gets one Produkt entry per processed image and is also handed to
            // DodajProdukt and ZmienCenyProduktu. At the end of the method it is serialized to the
            // log folder.
            Raport raport = new Raport();
            // Both contexts are assigned to members on every call, so other methods of the form
            // that use dcWapro or dcEmo work against these fresh instances from this point on.
            dcWapro = new model.Wapro.Wapro(ConnStr);

            // The emow2s context is built from the connection string that Form1.GetConnStr returns
            // for emo_db with the argument 10. The store, description, category and
            // virtual-product tables are read and written through it.
            dcEmo = new emow2s(Form1.GetConnStr(emo_db, 10));
            // Automatic change detection and lazy loading are switched off on both contexts.
            // Writes here go through bulk extension calls that get explicit lists, and navigation
            // properties stay unloaded unless queried directly.
            dcWapro.Configuration.AutoDetectChangesEnabled = false;
            dcWapro.Configuration.LazyLoadingEnabled = false;
            dcEmo.Configuration.AutoDetectChangesEnabled = false;
            dcEmo.Configuration.LazyLoadingEnabled = false;

            // The shop list is read once without tracking. Every description step below creates or
            // updates one opis row per shop in this list, so an empty list means no opis rows are
            // written at all.
            List<sklepy> lSklepy = dcEmo.sklepy.AsNoTracking().ToList();

            // lTowarGlowny is loaded only when it is empty, so a list cached by an earlier call is
            // reused even if idMagazynu has changed since. If it is still empty after loading, the
            // whole per-product loop below is skipped and only the flush and report run.
            if (lTowarGlowny.Count() == 0)
            {
                lTowarGlowny = dcWapro.ARTYKUL.AsNoTracking().Where(C => C.ID_MAGAZYNU == idMagazynu).ToList();
            }

            // Keeps products whose symbol is non-empty and shorter than 21 characters, and whose
            // net price, parsed from its text form with invariant format, minus uProdukty.Marza is
            // above zero. For example, CenaNetto 10 with Marza 2 is kept, while Marza 10 drops it.
            // A value that cannot be parsed throws out of Export before anything is written.
            List<Produkty> products2 = ds.Products.Where(C => C.Symbol != string.Empty && C.Symbol.Length < 21 && ((C.Opis != null) || C.Opis != string.Empty || C.Opis != null) && (C.Nazwa != null || C.Nazwa != null || C.Nazwa != string.Empty) && (Decimal.Parse(C.CenaNetto.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo) - Convert.ToDecimal(uProdukty.Marza) > 0.0m) && (Convert.ToDecimal(C.StawkaVAT).ToString() != string.Empty)).ToList();
            List<Produkty> productsLength = products2.Where(x => x.Symbol.Length > 20).ToList();

            // Any product with a symbol longer than 20 characters is counted in a warning and then
            // removed from products2.
            if (productsLength.Count > 0)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry(string.Format("Pominięto produktów z symbolami powyżej 20 znaków {0}", productsLength.Count), bralaVik.Helpers.New.EventType.Warning);
                }
                products2 = products2.Where(x => x.Symbol.Length <= 20).ToList();
            }

            // Images count as requested when either the images-only mode or full product mode is
            // on, unless bezObrazkow turns image handling off.
            Boolean aktMaZdjecie = false;

            if (aktTylkoZdjecia || aktProdukty)
            {
                if (!bezObrazkow)
                {
                    aktMaZdjecie = true;
                }
            }

            // Preloads the blob cache only when it is empty, in pages of 100 distinct symbols. For
            // example, 250 symbols give pages 0–99, 100–199 and 200–249, which is three queries.
            // Each page gets its own parameter array named @bp_0 upward. In this preload each
            // symbol value is wrapped as #symbol#, unlike the two later preloads, which pass the
            // bare symbol. Whichever preload runs first fills the cache for the rest of the run.
            if (aktMaZdjecie && lTowaryZdjecia.Count == 0)
            {
                var productsSymbol = products2.Select(x => x.Symbol).Distinct().ToList();
                int paging = 100;

                for (int z = 0; z < productsSymbol.Count; z += paging)
                {
                    var batch = productsSymbol.Skip(z).Take(paging).ToList();
                    var semiCommand = string.Join(",", batch.Select((symbol, i) => $"@bp_{i}"));
                    var parameters = batch.Select((symbol, i) => new SqlParameter($"@bp_{i}", $"#{symbol}#")).ToArray();
                    List<ARTYKUL_BLOB> lBlobs = dcWapro.Database.SqlQuery<ARTYKUL_BLOB>(@"SELECT * FROM ARTYKUL_BLOB WHERE INDEKS_KATALOGOWY IN (" + semiCommand + ")", parameters).ToList();
                    lTowaryZdjecia.AddRange(lBlobs);
                }
            }

            // The whole-day part of the current OLE Automation date plus the fixed offset 36161
            // becomes ID_CHARAKTERYSTYKI for every OPIS_RAPORTU row inserted in this run. All such
            // rows from one call therefore share this value.
            DateTime dts = DateTime.Now;
            Int32 oaDate = Convert.ToInt32(Math.Floor(dts.ToOADate())) + 36161;

            // The inner join keeps only image rows whose symbol matches a product in products2. If
            // two products share a symbol, each of their images appears twice in tdtImages.
            List<Images> tdtImages = dtImg.Images.Join(products2, DtEo => DtEo.Symbol, DsProd => DsProd.Symbol, (DtEo, DsProd) => new { DtEo = DtEo, DsProd = DsProd }).Select(x => x.DtEo).ToList();
            if (lTowarGlowny.Count > 0)
            {
                foreach (var c in products2)
                {
                    try
                    {
                        // A positive result is the ERP article id and enables the update paths.
                        // Zero leads to the creation branch further down, and a negative value
                        // reaches neither branch's work.
                        var produktID = znajdzTowar(symbolProduktu, c.Symbol);
                        if (produktID > 0)
                        {
                            // This branch runs whenever aktProdukty and aktCeny are not both set,
                            // and it mostly queues rows for the final flush. The else-if below is
                            // therefore reached only when both flags are set.
                            if (!aktProdukty || !aktCeny)
                            {
                                // Kategoria "0" means no category, and non-numeric text parses to
                                // 0. The shop-side id is mapped through kategorie (matched by
                                // IdUstawienia and kat_SklepId) and then through kategorie_cechy
                                // to kc_Wapro. For example, "15" maps to kat_Id 7, then to
                                // kc_Wapro 42, which becomes ID_KATEGORII_TREE 42.
                                if (aktTylkoKategorie && c.Kategoria != "0")
                                {
                                    int kategoria = 0;
                                    Int32.TryParse(c.Kategoria, out kategoria);
                                    var xCat = dcEmo.kategorie.FirstOrDefault(C => C.kat_Sklep == IdUstawienia && C.kat_SklepId == kategoria);
                                    if (xCat != null && xCat.kat_Id > 0)
                                    {
                                        var xCatC = dcEmo.kategorie_cechy.FirstOrDefault(C => C.kc_Kategoria == xCat.kat_Id);
                                        if (xCatC != null && xCatC.kc_Wapro > 0)
                                        {
                                            // The queued ARTYKUL holds only keys and the target
                                            // column. The bulk update after the loop writes just
                                            // ID_KATEGORII_TREE, matched on ID_ARTYKULU and
                                            // ID_MAGAZYNU.
                                            lBulkKategorie.Add(new ARTYKUL()
                                            {
                                                ID_ARTYKULU = produktID,
                                                ID_MAGAZYNU = idMagazynu,
                                                ID_KATEGORII_TREE = xCatC.kc_Wapro.Value
                                            });
                                        }
                                        else
                                        {
                                            // A category known to the shop but with no Wapro
                                            // mapping is only logged, and the product keeps its
                                            // current ERP category.
                                            if (evLog != null)
                                            {
                                                evLog.WriteEntry(string.Format("Nie można ustawić kategori produktu {0} ponieważ nie istnieje w drzewku Wapro2Sklep", c.Symbol), EventType.Warning);
                                            }
                                        }
                                    }
                                }
                                // Only a positive weight is queued, so a weight of zero or less
                                // leaves the ERP value as it is.
                                if (aktTylkoWaga && c.Waga > 0)
                                {
                                    lBulkWaga.Add(new ARTYKUL() { ID_ARTYKULU = produktID, ID_MAGAZYNU = idMagazynu, WAGA = c.Waga });
                                }
                                // Description mode updates three places for each product:
                                // ARTYKUL.OPIS through a bulk list, one opis row per shop in
                                // emow2s, and optionally OPIS_RAPORTU through raw SQL statements.
                                if (aktTylkoOpis)
                                {
                                    try
                                    {
                                        var _wirtualny = 0;
                                        // A dotted symbol is split at its last dot. For example,
                                        // "ABC.3" gives the base "ABC" and iWirtualny 3, and
                                        // "A.B.C" gives the base "A.B" and the last part "C",
                                        // which parses to 0.
                                        if (c.Symbol.Contains("."))
                                        {
                                            var iWirtualny = 0;
                                            string[] parts = c.Symbol.Split('.');
                                            string lastPart = parts[parts.Length - 1];
                                            var symbol = c.Symbol.Substring(0, c.Symbol.Length - lastPart.Length - 1);
                                            Int32.TryParse(lastPart, out iWirtualny);

                                            try
                                            {
                                                // When exactly one allegro_wirtualne row matches,
                                                // produktID is replaced by its aw_Produkt. That
                                                // replacement also applies to the price, EAN and
                                                // image steps for this product, because they use the
                                                // same variable. If more than one row matches,
                                                // Single throws, the empty catch swallows it, and
                                                // the found id is kept.
                                                var aw_wirtualny = dcEmo.allegro_wirtualne.Where(C => C.aw_Id == iWirtualny && C.aw_Symbol == symbol).ToList();
                                                if (aw_wirtualny != null && aw_wirtualny.Count() > 0)
                                                {
                                                    var aw_wirtualny_1 = aw_wirtualny.Single();
                                                    if (aw_wirtualny_1 != null)
                                                    {
                                                        _wirtualny = aw_wirtualny_1.aw_Id;
                                                        produktID = aw_wirtualny_1.aw_Produkt.Value;
                                                    }
                                                }
                                            }
                                            catch
                                            {

                                            }
                                        }
                                        // The description is queued as given. The marker prefix is
                                        // added only when the bulk update runs after the loop.
                                        lBulkOpis.Add(new ARTYKUL() { ID_ARTYKULU = produktID, ID_MAGAZYNU = idMagazynu, OPIS = c.Opis });
                                        foreach (var sklp in lSklepy)
                                        {
                                            // Matches rows for this product and shop whose
                                            // o_Wirtualny is null or equal to the virtual id, so a
                                            // plain product (id 0) also updates rows that have a
                                            // null virtual id.
                                            List<opis> xOpisy = dcEmo.opis.Where(C => C.o_Produkt == produktID && C.o_Sklep == sklp.s_Id && (C.o_Wirtualny == null || C.o_Wirtualny == _wirtualny)).ToList();
                                            if (xOpisy != null && xOpisy.Count > 0)
                                            {
                                                // Every matching row gets the new description. The
                                                // name is replaced only when Nazwa is not empty. The
                                                // rows are sent later by BulkUpdate keyed on o_Id,
                                                // and only when alternative descriptions are off.
                                                xOpisy.ForEach(o =>
                                                {
                                                    o.o_Opis = c.Opis;
                                                    if (c.Nazwa != string.Empty)
                                                    {
                                                        o.o_Nazwa = c.Nazwa;
                                                    }
                                                });
                                                lBulkUpdateOpisyW2S.AddRange(xOpisy);
                                            }
                                            else
                                            {
                                                // A shop with no matching row gets a new one with
                                                // empty tag, title, description and keyword fields.
                                                // It is queued for BulkInsert after the loop.
                                                var xOpis = new opis();
                                                xOpis.o_Nazwa = c.Nazwa;
                                                xOpis.o_Opis = c.Opis;
                                                xOpis.o_Produkt = produktID;
                                                xOpis.o_Sklep = sklp.s_Id;
                                                xOpis.o_Tag = string.Empty;
                                                xOpis.o_Title = string.Empty;
                                                xOpis.o_Description = string.Empty;
                                                xOpis.o_Keywords = string.Empty;
                                                xOpis.o_Wirtualny = _wirtualny;
                                                lBulkInsertOpisyW2S.Add(xOpis);
                                            }
                                        }
                                        // Alternative descriptions go into lBulkQuery. The final
                                        // flush runs lBulkQuery only when this option is on, and
                                        // runs the emow2s opis lists only when it is off, so in
                                        // this mode those lists stay queued.
                                        if (uProdukty.DodajAktualizujOpisyAlternatywne)
                                        {
                                            // The query result is used only to decide between
                                            // INSERT and UPDATE, by whether any row exists for the
                                            // article.
                                            var OpisyAlternatywne2 = dcWapro.Database.SqlQuery<object>("SELECT * FROM OPIS_RAPORTU WHERE ID_ARTYKULU=@p0", new SqlParameter("@p0", produktID)).ToList();
                                            if (OpisyAlternatywne2 == null || OpisyAlternatywne2.Count == 0)
                                            {
                                                // Single quotes become the HTML entity &#039; so the
                                                // text does not end the quoted SQL literal it is
                                                // placed in. The new row has TYP 'F', the run-wide
                                                // oaDate and a fixed description name.
                                                var opisFormated = c.Opis.Replace("'", "&#039;");
                                                var zapytanie = string.Format(@"INSERT INTO OPIS_RAPORTU (TYP,ID_ARTYKULU,ID_CHARAKTERYSTYKI,NAZWA_OPISU,OPIS) VALUES ('F',{0},{1},'Charakterystyka produktu','{2}')", produktID, oaDate, opisFormated);
                                                lBulkQuery.Add(zapytanie);
                                            }
                                            else if (OpisyAlternatywne2 != null && OpisyAlternatywne2.Count > 0)
                                            {
                                                var opisFormated = c.Opis.Replace("'", "&#039;");
                                                // The UPDATE matches on ID_ARTYKULU only, so every
                                                // OPIS_RAPORTU row of the article gets the same
                                                // text, whatever its type.
                                                var zapytanie = string.Format(@"UPDATE OPIS_RAPORTU SET OPIS='{0}' WHERE ID_ARTYKULU={1}",
                                                    opisFormated, produktID);
                                                lBulkQuery.Add(zapytanie);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure in description mode is logged, and processing
                                        // carries on with the price, EAN and image steps for the
                                        // same product.
                                        if (evLog != null)
                                        {
                                            evLog.WriteEntry(string.Format("Nie można zmienić opisu, symbol produktu {0}, wyjątek {1}", c.Symbol, ex.Message), EventType.Warning);
                                        }
                                    }
                                }
                                if (aktTylkoCena)
                                {
                                    // The gross purchase price is built from net and VAT. For
                                    // example, CenaZakup 100 with StawkaVAT 23 gives 100 × 1.23 =
                                    // 123. Both values are queued, and a zero purchase price or
                                    // aktBezCenyZakupu skips this step.
                                    if (!aktBezCenyZakupu && c.CenaZakup > 0)
                                    {
                                        var zakupBrutto = c.CenaZakup * (1.00m + c.StawkaVAT / 100m);
                                        lBulkCenyZakupu.Add(new ARTYKUL()
                                        {
                                            ID_ARTYKULU = produktID,
                                            ID_MAGAZYNU = idMagazynu,
                                            CENA_ZAKUPU_BRUTTO = zakupBrutto,
                                            CENA_ZAKUPU_NETTO = c.CenaZakup
                                        });
                                    }
                                    // Negative input prices are treated as 0. When net is missing
                                    // but gross is present, net is derived: gross 123 at 23% VAT
                                    // gives 123 / 1.23 = 100. Gross is never derived from net, so
                                    // net 100 with gross 0 fails the check and is logged.
                                    var zNetto = 0.0m;
                                    var zBrutto = 0.0m;
                                    if (c.CenaNetto > 0)
                                    {
                                        zNetto = c.CenaNetto;
                                    }
                                    if (c.CenaBrutto > 0)
                                    {
                                        zBrutto = c.CenaBrutto;
                                    }
                                    if (zNetto == 0 && zBrutto > 0)
                                    {
                                        zNetto = zBrutto / (1.00m + c.StawkaVAT / 100m);
                                    }
                                    Boolean cenaPoprawna = false;
                                    if (zNetto > 0 && zBrutto > 0)
                                    {
                                        cenaPoprawna = true;
                                    }
                                    if (cenaPoprawna)
                                    {
                                        // An existing price row at level poziomCeny is updated in
                                        // place. Its ID_CENA_ARTYKULU and ID_ARTYKULU form the key
                                        // used by the bulk update.
                                        var xCenaArtykulu = dcWapro.CENA_ARTYKULU.Where(C => C.ID_ARTYKULU == produktID && C.ID_CENY == poziomCeny).ToList().FirstOrDefault();
                                        if (xCenaArtykulu != null)
                                        {
                                            lBulkUpdateCenyDodatkowe.Add(new CENA_ARTYKULU()
                                            {
                                                ID_CENA_ARTYKULU = xCenaArtykulu.ID_CENA_ARTYKULU,
                                                ID_ARTYKULU = produktID,
                                                ID_CENY = xCenaArtykulu.ID_CENY,
                                                CENA_NETTO = zNetto,
                                                CENA_BRUTTO = zBrutto
                                            });
                                        }
                                        else
                                        {
                                            // The new id is one above the table maximum, or above
                                            // the largest id already queued in this run if that is
                                            // higher. For example, with a table maximum of 500 and
                                            // one queued row with id 501, the next id is 502. This
                                            // keeps queued inserts from colliding with each other
                                            // before they reach the database.
                                            var newCena = dcWapro.CENA_ARTYKULU.Max(C => C.ID_CENA_ARTYKULU) + 1;
                                            if (lBulkInsertCenyDodatkowe.Count > 0)
                                            {
                                                var nastepnaCena = lBulkInsertCenyDodatkowe.Max(C => C.ID_CENA_ARTYKULU) + 1;
                                                if (nastepnaCena > newCena)
                                                {
                                                    newCena = nastepnaCena;
                                                }
                                            }
                                            lBulkInsertCenyDodatkowe.Add(new CENA_ARTYKULU()
                                            {
                                                ID_CENA_ARTYKULU = newCena,
                                                ID_ARTYKULU = produktID,
                                                SYM_WAL = "",
                                                PRZELICZNIK_WAL = feq,
                                                OBL_WG_CEN_ZAK = 0,
                                                CENA_NETTO = zNetto,
                                                CENA_BRUTTO = zBrutto,
                                                AKT_CEN_PRZY_DOSTAWIE = 1,
                                                ID_CENY = poziomCeny
                                            });
                                        }
                                    }
                                    if (!cenaPoprawna)
                                    {
                                        if (evLog != null)
                                        {
                                            evLog.WriteEntry(string.Format("Ceny netto i brutto nie sa poprawne, symbol produktu {0}", c.Symbol), EventType.Warning);
                                        }
                                    }
                                }
                                if (aktTylkoEAN)
                                {
                                    // A barcode row is queued for insert only when this article,
                                    // warehouse and EAN are not already in KOD_KRESKOWY. The
                                    // ARTYKUL barcode column is queued for update every time.
                                    if (!string.IsNullOrWhiteSpace(c.EAN))
                                    {
                                        var xKod = dcWapro.KOD_KRESKOWY.Where(C => C.ID_ARTYKULU == produktID && C.ID_MAGAZYNU == idMagazynu && C.KOD_KRESKOWY1 == c.EAN).FirstOrDefault();
                                        if (xKod == null)
                                        {
                                            lBulkInsertKodyKreskowe.Add(new KOD_KRESKOWY() { ID_ARTYKULU = produktID, ID_MAGAZYNU = idMagazynu, KOD_KRESKOWY1 = c.EAN, DOM_ILOSC = feq, ID_JEDNOSTKI = 0, PRZENOS_OPIS = 0 });
                                        }
                                        lBulkUpdateKodyKreskowe.Add(new ARTYKUL() { ID_ARTYKULU = produktID, ID_MAGAZYNU = idMagazynu, KOD_KRESKOWY = c.EAN });
                                    }
                                }
                                if (aktTylkoZdjecia)
                                {
                                    Boolean sciezkaZaawansowana = false;
                                    // With images turned off, break ends the loop over all
                                    // products, so no later product is processed in this call. The
                                    // bulk flush and the report still run.
                                    if (bezObrazkow)
                                    {
                                        sciezkaZaawansowana = false;
                                        if (evLog != null)
                                        {
                                            evLog.WriteEntry("Zaawansowana metoda pobierania obrazów za pomocą ścieżek bezwzględnych jest wyłączona!", EventType.Warning);
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // Advanced mode is used whenever an image path is
                                        // configured or, with no path, when the service type is
                                        // one of the listed names. A missing path with any other
                                        // type logs a warning, and continue moves on to the next
                                        // product.
                                        if (string.IsNullOrWhiteSpace(sciezkaObrazkow))
                                        {
                                            if (typWebserwisu == "magento2" || typWebserwisu == "prestashop" || typWebserwisu == "shoper" || typWebserwisu == "shoper4" || typWebserwisu == "shoper5" || typWebserwisu == "shoper6" || typWebserwisu == "shoper7" || typWebserwisu == "shoper_v2" || typWebserwisu == "inne" || typWebserwisu == "gambiogx" || typWebserwisu == "IdoSell" || typWebserwisu == "virtuemart" || typWebserwisu == "opencart" || typWebserwisu == "drupal7" || typWebserwisu == "woocommerce1" || typWebserwisu == "woocommerce2")
                                            {
                                                sciezkaZaawansowana = true;
                                            }
                                        }
                                        if (!sciezkaZaawansowana && string.IsNullOrWhiteSpace(sciezkaObrazkow))
                                        {
                                            sciezkaZaawansowana = false;
                                            if (evLog != null)
                                            {
                                                evLog.WriteEntry("Metoda pobierania obrazów via ścieżki bezwzględne została wyłączona z powodu braku ścieżki w konfigoracji konektora!", EventType.Warning);
                                            }
                                            continue;
                                        }
                                        else
                                        {
                                            sciezkaZaawansowana = true;
                                        }
                                    }
                                    if (sciezkaZaawansowana)
                                    {
                                        if (tdtImages != null && tdtImages.Count > 0)
                                        {
                                            // The cache is refilled only when empty, this time
                                            // with bare symbols from the images that matched
                                            // products. The paging is the same 100-symbol scheme
                                            // as the preload above.
                                            if (lTowaryZdjecia.Count == 0)
                                            {
                                                var obrazki = tdtImages.Where(C => C.Symbol != string.Empty).Select(x => x.Symbol).Distinct().ToList();
                                                int paging = 100;
                                                for (int z = 0; z < obrazki.Count; z += paging)
                                                {
                                                    var batch = obrazki.Skip(z).Take(paging).ToList();
                                                    var semiCommand = string.Join(",", batch.Select((symbol, i) => $"@bp_{i}"));
                                                    var parameters = batch.Select((symbol, i) => new SqlParameter($"@bp_{i}", symbol)).ToArray();
                                                    var blobArtykul = dcWapro.Database.SqlQuery<ARTYKUL_BLOB>(@"SELECT * FROM ARTYKUL_BLOB WHERE INDEKS_KATALOGOWY IN (" + semiCommand + ")", parameters).ToList();
                                                    lTowaryZdjecia.AddRange(blobArtykul);
                                                }
                                            }
                                            // This counter numbers renamed images within this
                                            // product only. It restarts at 0 for each product.
                                            int cat = 0;
                                            // Existing blobs for this symbol are deleted from the
                                            // database and dropped from the cache before
                                            // reinsertion, so a product's images are replaced
                                            // rather than added to.
                                            var lArtBlob = lTowaryZdjecia.Where(C => C.INDEKS_KATALOGOWY == c.Symbol).ToList();
                                            if (lArtBlob != null && lArtBlob.Count > 0)
                                            {
                                                dcWapro.ARTYKUL_BLOB.BulkDelete(lArtBlob);
                                                lTowaryZdjecia.RemoveAll(C => C.INDEKS_KATALOGOWY == c.Symbol);
                                            }
                                            var zjecia = tdtImages.Where(img => img.Symbol == c.Symbol);
                                            foreach (var dr in zjecia)
                                            {
                                                // Cancellation ends only this product's image loop.
                                                // This branch has no cancellation check on the outer
                                                // product loop.
                                                if (sender.CancellationPending)
                                                {
                                                    break;
                                                }
                                                // For these service types the member sciezkaObrazkow
                                                // is cleared, so it stays empty for later products
                                                // and later calls, and image names then use the raw
                                                // Sciezka value.
                                                if (typWebserwisu == "gambiogx" || typWebserwisu == "woocommerce2" || typWebserwisu == "shoper7" || typWebserwisu == "shoper2" || typWebserwisu == "shoper_v2")
                                                {
                                                    sciezkaObrazkow = string.Empty;
                                                }
                                                var _p = new Produkt();
                                                _p.Symbol = dr.Symbol;
                                                var img = new Img();
                                                img.Nazwa = sciezkaObrazkow + dr.Sciezka;
                                                // GetTempFileName creates an empty file with a
                                                // unique name. The download, checksum and size below
                                                // all work on this file.
                                                var zdjecieTmp = Path.GetTempFileName().ToString();
                                                var Symbol = dr.Symbol;
                                                var Zd_Nazwa = dr.Sciezka;
                                                Byte[] miniaturka = null;
                                                // The Sciezka value "Baza danych" marks an image
                                                // whose bytes are already held in Base64. Any other
                                                // value is passed as a path to makeMiniatura2.
                                                if (dr.Sciezka == "Baza danych")
                                                {
                                                    miniaturka = dr.Base64;
                                                }
                                                else
                                                {
                                                    miniaturka = makeMiniatura2(dr.Sciezka, 5000, zdjecieTmp);
                                                }
                                                // An .avif source is fetched again into the temp
                                                // file and converted with makeMiniaturaWEBP. The
                                                // result replaces the thumbnail only when the
                                                // conversion returns bytes.
                                                if (dr.Sciezka.ToLower().EndsWith(".avif"))
                                                {
                                                    elralin_zdjecia.GetFileHTTP(zdjecieTmp, dr.Sciezka, ConnStr, null);
                                                    string zdjecieTmpAvif = string.Empty;
                                                    var miniaturkaAvif = this.makeMiniaturaWEBP(zdjecieTmp, 5000, ref zdjecieTmpAvif, true);
                                                    if (miniaturkaAvif != null)
                                                    {
                                                        miniaturka = miniaturkaAvif;
                                                    }
                                                }
                                                // When the part after the last '/' is longer than 50
                                                // characters, the blob name becomes Symbol_counter.
                                                // For example, the first two long names for ABC
                                                // become ABC_0 and ABC_1.
                                                if ((Zd_Nazwa.Split('/').LastOrDefault() ?? string.Empty).Length > 50)
                                                {
                                                    Zd_Nazwa = $"{dr.Symbol}_{cat}";
                                                    cat++;
                                                }
                                                // The checksum and size come from the temp file, not
                                                // from the thumbnail bytes. A file size above
                                                // Int32.MaxValue fails TryParse and is stored as 0.
                                                ushort CRC32Plik = 0;
                                                CRC32Plik = (ushort)Crc32.GetFileCRC32(zdjecieTmp);
                                                System.IO.FileInfo FI = new System.IO.FileInfo(zdjecieTmp);
                                                int rozmiarPliku = 0;
                                                long double_value = FI.Length;
                                                Int32.TryParse(double_value.ToString(), out rozmiarPliku);
                                                // Empty or missing thumbnail bytes are reported as
                                                // skipped with an error, and no blob is written.
                                                if (miniaturka != null && miniaturka.Length > 0)
                                                {
                                                    img.Size = rozmiarPliku;
                                                    img.Crc = CRC32Plik.ToString();
                                                    Boolean domyslne = dr.Domyslne == "True" ? true : false;
                                                    // The duplicate check matches by NAZWA across the
                                                    // whole cache, including other symbols. An image
                                                    // whose name is already stored with bytes is
                                                    // reported as skipped but OK.
                                                    if (lTowaryZdjecia.Where(C => C.NAZWA == Zd_Nazwa && C.ZDJECIE != null && C.ZDJECIE.Length > 0).FirstOrDefault() != null)
                                                    {
                                                        img.Pominiety = true;
                                                        img.OK = true;
                                                    }
                                                    else
                                                    {
                                                        // The new id is the current maximum plus one.
                                                        // TABLOCKX and HOLDLOCK take an exclusive table lock
                                                        // while the maximum is read.
                                                        long newBlobId = (long)dcWapro.Database.SqlQuery<decimal>(@"SELECT (MAX(ID_BLOBA)+1) AS ID_BLOBA FROM ARTYKUL_BLOB WITH (TABLOCKX,HOLDLOCK)").First();
                                                        ARTYKUL_BLOB artykul_blob = new ARTYKUL_BLOB()
                                                        {
                                                            ID_BLOBA = (Int32)newBlobId,
                                                            INDEKS_KATALOGOWY = Symbol,
                                                            ZDJECIE = miniaturka,
                                                            DOMYSLNE = (domyslne == true ? (byte)1 : (byte)0),
                                                            NAZWA = Zd_Nazwa
                                                        };
                                                        // Each blob is inserted at once, not batched. Adding
                                                        // it to the cache makes later images with the same
                                                        // name in this run count as duplicates.
                                                        dcWapro.ARTYKUL_BLOB.SingleInsert(artykul_blob);
                                                        lTowaryZdjecia.Add(artykul_blob);
                                                        img.OK = true;
                                                    }
                                                }
                                                else
                                                {
                                                    img.Pominiety = true;
                                                    img.OK = false;
                                                    img.Error = "Nie można załadować tego obrazka!";
                                                }
                                                if (File.Exists(zdjecieTmp))
                                                {
                                                    File.Delete(zdjecieTmp);
                                                }
                                                // Every image gets its own Produkt entry in the
                                                // report, so a product with three images appears
                                                // three times.
                                                _p.Obrazki.Add(img);
                                                raport.Produkty.Add(_p);
                                                _p = null;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (aktProdukty || aktCeny)
                            {
                                // Full mode: reached only with aktProdukty and aktCeny both set.
                                // Work goes through a raw connection and erp_api helpers that take
                                // this connection and a transaction.
                                using (SqlConnection smConn = new SqlConnection(ConnStr))
                                {
                                    smConn.Open();
                                    if (smConn.State == System.Data.ConnectionState.Open)
                                    {
                                        if (aktTylkoOpis)
                                        {
                                            // The connection's starting database is remembered so
                                            // the connection can switch back after the
                                            // virtual-product lookup has moved it to EMOW2S.
                                            string emo_dbActive = string.Empty;
                                            emo_dbActive = smConn.Database;
                                            var dcEmow2s = new emow2s(Form1.GetConnStr(emo_db, 10));
                                            List<sklepy> lSklePy = dcEmow2s.sklepy.ToList();
                                            // The single-item list makes this loop run once, for
                                            // the current product only.
                                            foreach (var pr in new List<Produkty> { c })
                                            {
                                                using (SqlTransaction smTran = smConn.BeginTransaction())
                                                {
                                                    var produkty = new erp_api.wapro.produkt.produkty(smConn, smTran);
                                                    try
                                                    {
                                                        var _produkt = 0;
                                                        var _wirtualny = 0;
                                                        smConn.ChangeDatabase(emo_dbActive);
                                                        // The article is looked up again through erp_api
                                                        // inside the transaction. This result, not the outer
                                                        // produktID, decides whether the description is
                                                        // changed.
                                                        _produkt = erp_api.wapro.sys.znajdzTowar(symbolProduktu, pr.Symbol, idMagazynu, smConn, smTran, false);
                                                        // The dotted-symbol rule matches the partial mode:
                                                        // "ABC.3" is resolved through allegro_wirtualne to
                                                        // aw_Produkt with virtual id 3. Lookup errors are
                                                        // swallowed, and the connection is switched back
                                                        // afterwards.
                                                        if (pr.Symbol.Contains("."))
                                                        {
                                                            var iWirtualny = 0;
                                                            string[] parts = pr.Symbol.Split('.');
                                                            string lastPart = parts[parts.Length - 1];
                                                            var siSymbol = pr.Symbol.Substring(0, pr.Symbol.Length - lastPart.Length - 1);
                                                            Int32.TryParse(lastPart, out iWirtualny);
                                                            smConn.ChangeDatabase("EMOW2S");
                                                            try
                                                            {
                                                                smConn.ChangeDatabase("EMOW2S");
                                                                if (dcEmow2s.allegro_wirtualne.Where(C => C.aw_Id == iWirtualny && C.aw_Symbol == siSymbol).Count() > 0)
                                                                {
                                                                    var aw_wirtualny = dcEmow2s.allegro_wirtualne.Where(C => C.aw_Id == iWirtualny && C.aw_Symbol == siSymbol).Single();
                                                                    if (aw_wirtualny != null)
                                                                    {
                                                                        _wirtualny = aw_wirtualny.aw_Id;
                                                                        _produkt = aw_wirtualny.aw_Produkt.Value;
                                                                    }
                                                                }
                                                            }
                                                            catch
                                                            {

                                                            }
                                                            smConn.ChangeDatabase(emo_dbActive);
                                                        }
                                                        if (_produkt > 0)
                                                        {
                                                            produkty.Tw_id = _produkt;
                                                            produkty.Tw_charakter = pr.Opis;
                                                            // The emow2s opis rows are merged and the
                                                            // transaction committed only when ZmienOpis reports
                                                            // success. Otherwise the transaction is rolled back
                                                            // and ErrMsg is logged.
                                                            if (produkty.ZmienOpis() == true)
                                                            {
                                                                List<opis> lOpisy = new List<opis>();
                                                                foreach (var sklp in lSklePy)
                                                                {
                                                                    opis OpisW2s = null;
                                                                    // Only the first matching row per shop is taken, and
                                                                    // an existing row gets just a new description when
                                                                    // Opis is not empty. Unlike partial mode, its name
                                                                    // is left as it is.
                                                                    if (dcEmow2s.opis.Where(C => C.o_Produkt == _produkt && C.o_Sklep == sklp.s_Id && (C.o_Wirtualny == null || C.o_Wirtualny == _wirtualny)).Count() > 0)
                                                                    {
                                                                        OpisW2s = dcEmow2s.opis.Where(C => C.o_Produkt == _produkt && C.o_Sklep == sklp.s_Id && (C.o_Wirtualny == null || C.o_Wirtualny == _wirtualny)).FirstOrDefault();
                                                                    }
                                                                    if (OpisW2s == null)
                                                                    {
                                                                        OpisW2s = new opis();
                                                                        OpisW2s.o_Nazwa = pr.Nazwa;
                                                                        OpisW2s.o_Opis = pr.Opis;
                                                                        OpisW2s.o_Produkt = _produkt;
                                                                        OpisW2s.o_Sklep = sklp.s_Id;
                                                                        OpisW2s.o_Tag = string.Empty;
                                                                        OpisW2s.o_Title = string.Empty;
                                                                        OpisW2s.o_Description = string.Empty;
                                                                        OpisW2s.o_Keywords = string.Empty;
                                                                        OpisW2s.o_Wirtualny = _wirtualny;
                                                                        lOpisy.Add(OpisW2s);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (pr.Opis != string.Empty)
                                                                        {
                                                                            OpisW2s.o_Opis = pr.Opis;
                                                                        }
                                                                        OpisW2s.o_Wirtualny = _wirtualny;
                                                                        lOpisy.Add(OpisW2s);
                                                                    }
                                                                }
                                                                if (lOpisy.Count > 0)
                                                                {
                                                                    // BulkMerge inserts the new rows and updates the
                                                                    // existing ones in a single call through the
                                                                    // dcEmow2s context.
                                                                    dcEmow2s.BulkMerge(lOpisy);
                                                                }
                                                                smTran.Commit();
                                                            }
                                                            else
                                                            {
                                                                smTran.Rollback();
                                                                if (evLog != null)
                                                                {
                                                                    evLog.WriteEntry(string.Format("Nie można ustawić opisu produktu {0}, błąd {1}", pr.Symbol, produkty.ErrMsg), EventType.Warning);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            smTran.Rollback();
                                                            if (evLog != null)
                                                            {
                                                                evLog.WriteEntry(string.Format("Nie ZNAJDUJE towaru {0}, pomijam produkt", pr.Symbol), EventType.Warning);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        smTran.Rollback();
                                                        if (evLog != null)
                                                        {
                                                            evLog.WriteEntry(string.Format("Wyjątek dla opisu produktu {0}, błąd {1}", pr.Symbol, ex.Message), EventType.Warning);
                                                        }
                                                    }
                                                }
                                            }
                                            smConn.ChangeDatabase(emo_dbActive);
                                        }
                                        else
                                        {
                                            // Category mode in full form runs a single transaction
                                            // that iterates every filtered product in ds.Products,
                                            // not just c. This whole pass repeats for each found
                                            // outer product.
                                            if (aktTylkoKategorie)
                                            {
                                                string emo_dbActive = string.Empty;
                                                emo_dbActive = smConn.Database;
                                                {
                                                    using (SqlTransaction smTran = smConn.BeginTransaction())
                                                    {
                                                        var produkty = new erp_api.wapro.produkt.produkty(smConn, smTran);
                                                        smConn.ChangeDatabase(emo_dbActive);
                                                        // The transaction is committed only if at least one
                                                        // SetKategoriaTREE call succeeded. If none did, even
                                                        // after looping, everything is rolled back.
                                                        var changePo = false;
                                                        foreach (var pr in ds.Products.Where(C => C.Symbol != string.Empty && C.Symbol.Length < 21 && C.Symbol != "" && (C.Opis != null || C.Opis != string.Empty || C.Opis != null) && (C.Nazwa != null || C.Nazwa != null || C.Nazwa != string.Empty) && (Decimal.Parse(C.CenaNetto.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo) - Convert.ToDecimal(uProdukty.Marza) > 0.0m)))
                                                        {
                                                            if (pr.Kategoria != "0")
                                                            {
                                                                int kategoria = 0;
                                                                Int32.TryParse(pr.Kategoria, out kategoria);
                                                                // A fresh produkty helper is bound to the same
                                                                // connection and transaction for each product before
                                                                // the category is set.
                                                                produkty = new erp_api.wapro.produkt.produkty(smConn, smTran);
                                                                produkty.Conn = smConn;
                                                                produkty.Transaction = smTran;
                                                                var produkt = erp_api.wapro.sys.znajdzTowar(symbolProduktu, pr.Symbol, idMagazynu, smConn, smTran, false);
                                                                if (produkt > 0)
                                                                {
                                                                    var xCat = dcEmo.kategorie.FirstOrDefault(C => C.kat_Sklep == IdUstawienia && C.kat_SklepId == kategoria);
                                                                    if (xCat != null && xCat.kat_Id > 0)
                                                                    {
                                                                        var xCatC = dcEmo.kategorie_cechy.FirstOrDefault(C => C.kc_Kategoria == xCat.kat_Id);
                                                                        if (xCatC != null && xCatC.kc_Wapro > 0)
                                                                        {
                                                                            if (produkty.SetKategoriaTREE(Convert.ToDecimal(xCatC.kc_Wapro), idMagazynu, produkt))
                                                                            {
                                                                                changePo = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (evLog != null)
                                                                                {
                                                                                    evLog.WriteEntry(string.Format("Nie można ustawić kategori produktu {0}, błąd {1}", pr.Symbol, produkty.ErrMsg), EventType.Warning);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (changePo)
                                                        {
                                                            smTran.Commit();
                                                        }
                                                        else
                                                        {
                                                            smTran.Rollback();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Full add/update: iterates every filtered product
                                                // in ds.Products with its own transaction each. This
                                                // pass repeats for each found outer product.
                                                if (!aktTylkoZdjecia && !aktTylkoOpis)
                                                {
                                                    var dtEo = new emow2s(Form1.GetConnStr(emo_db, 10));
                                                    List<sklepy> lSklePy = dtEo.sklepy.ToList();
                                                    foreach (var pr in ds.Products.Where(C => C.Symbol != string.Empty && C.Symbol.Length < 21 && C.Symbol != "" && (C.Opis != null || C.Opis != string.Empty || C.Opis != null) && (C.Nazwa != null || C.Nazwa != null || C.Nazwa != string.Empty) && (Decimal.Parse(C.CenaNetto.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo) - Convert.ToDecimal(uProdukty.Marza) > 0.0m)))
                                                    {
                                                        using (SqlTransaction smTran = smConn.BeginTransaction())
                                                        {
                                                            var produkty = new erp_api.wapro.produkt.produkty(smConn, smTran);
                                                            var ceny = new erp_api.wapro.produkt.PriceRecords(smConn, smTran);
                                                            var kontrahenci = new erp_api.wapro.kontrahenci.kontrahent(smConn, smTran);
                                                            // On cancellation the open transaction is rolled
                                                            // back and the pass stops. The image block below
                                                            // still runs.
                                                            if (sender.CancellationPending)
                                                            {
                                                                smTran.Rollback();
                                                                break;
                                                            }
                                                            // Empty and over-long symbols are rolled back and
                                                            // logged rather than sent to erp_api.
                                                            if (pr.Symbol == string.Empty || pr.Symbol == "")
                                                            {
                                                                smTran.Rollback();
                                                                if (evLog != null)
                                                                {
                                                                    evLog.WriteEntry(string.Format("Nie dodaje produktu z pustym symbolem {0}!", pr.Nazwa), EventType.Warning);
                                                                }
                                                            }
                                                            else if (pr.Symbol.Length > 20)
                                                            {
                                                                smTran.Rollback();
                                                                if (evLog != null)
                                                                {
                                                                    evLog.WriteEntry(string.Format("Nie dodaje produktu o zbyt długim symbolu, ograniczenie 20 znaków {0}, ilośc znaków {1}!", pr.Symbol, pr.Symbol.Length), EventType.Warning);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                try
                                                                {
                                                                    // Builds a map from price level to value: CenyProd
                                                                    // gets CenaNetto and the parsed SklepCenaHurt gets
                                                                    // CenaHurt. If both name the same level, for example
                                                                    // 2 and "2", Add throws, and the catch rolls the
                                                                    // product back without logging.
                                                                    if (aktTylkoCena)
                                                                    {
                                                                        var zNetto = pr.CenaNetto;
                                                                        var cHurt = pr.CenaHurt;
                                                                        var wyNetto = new Dictionary<int, decimal>();
                                                                        if (!string.IsNullOrWhiteSpace(uProdukty.CenyProd.ToString()) && uProdukty.CenyProd != 0)
                                                                        {
                                                                            var sk = 0;
                                                                            sk = uProdukty.CenyProd;
                                                                            if (sk > 0)
                                                                            {
                                                                                wyNetto.Add(sk, zNetto);
                                                                            }
                                                                        }
                                                                        if (!string.IsNullOrWhiteSpace(uProdukty.SklepCenaHurt) && uProdukty.SklepCenaHurt != "0")
                                                                        {
                                                                            var sk = 0;
                                                                            if (Int32.TryParse(uProdukty.SklepCenaHurt, out sk) && sk > 0)
                                                                            {
                                                                                wyNetto.Add(sk, cHurt);
                                                                            }
                                                                        }
                                                                        if (wyNetto != null && wyNetto.Count() > 0)
                                                                        {
                                                                            ZmienCenyProduktu(smTran, raport, smConn, wyNetto, pr);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // The base product is added first. With
                                                                        // exportAtrybutu set, DodajProdukt is then called
                                                                        // again for each warranty row whose Produkt equals
                                                                        // the product's Id.
                                                                        DodajProdukt(smTran, raport, smConn, produkty, ceny, kontrahenci, pr);
                                                                        if (exportAtrybutu)
                                                                        {
                                                                            foreach (var w in ds.Warranty.Where(C => C.Produkt == pr.Id))
                                                                            {
                                                                                DodajProdukt(smTran, raport, smConn, produkty, ceny, kontrahenci, pr, w);
                                                                            }
                                                                        }
                                                                        // The article id is taken from produkty.Tw_id as
                                                                        // left by the last DodajProdukt call. Virtual id 0
                                                                        // makes the opis lookup match rows with a null or
                                                                        // zero virtual id.
                                                                        var _produkt = produkty.Tw_id;
                                                                        var _wirtualny = 0;
                                                                        List<opis> lOpisy = new List<opis>();
                                                                        foreach (var sklp in lSklePy)
                                                                        {
                                                                            opis xOpis = null;
                                                                            if (dtEo.opis.Where(C => C.o_Produkt == _produkt && C.o_Sklep == sklp.s_Id && (C.o_Wirtualny == null || C.o_Wirtualny == _wirtualny)).Count() > 0)
                                                                            {
                                                                                xOpis = dtEo.opis.Where(C => C.o_Produkt == _produkt && C.o_Sklep == sklp.s_Id && (C.o_Wirtualny == null || C.o_Wirtualny == _wirtualny)).FirstOrDefault();
                                                                            }
                                                                            if (xOpis == null)
                                                                            {
                                                                                xOpis = new opis();
                                                                                xOpis.o_Nazwa = pr.Nazwa;
                                                                                xOpis.o_Opis = pr.Opis;
                                                                                xOpis.o_Produkt = _produkt;
                                                                                xOpis.o_Sklep = sklp.s_Id;
                                                                                xOpis.o_Tag = string.Empty;
                                                                                xOpis.o_Title = string.Empty;
                                                                                xOpis.o_Description = string.Empty;
                                                                                xOpis.o_Keywords = string.Empty;
                                                                                xOpis.o_Wirtualny = _wirtualny;
                                                                                lOpisy.Add(xOpis);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (pr.Opis != string.Empty)
                                                                                {
                                                                                    xOpis.o_Opis = pr.Opis;
                                                                                }
                                                                                xOpis.o_Wirtualny = _wirtualny;
                                                                                lOpisy.Add(xOpis);
                                                                            }
                                                                        }
                                                                        if (lOpisy.Count > 0)
                                                                        {
                                                                            dtEo.BulkMerge(lOpisy);
                                                                        }
                                                                        // The erp_api lookup only decides whether the
                                                                        // category is set. The id passed to SetKategoriaTREE
                                                                        // is _produkt from Tw_id, and its result is ignored.
                                                                        if (pr.Kategoria != "0")
                                                                        {
                                                                            int kategoriaId = 0;
                                                                            Int32.TryParse(pr.Kategoria, out kategoriaId);
                                                                            produkty = new erp_api.wapro.produkt.produkty(smConn, smTran);
                                                                            produkty.Conn = smConn;
                                                                            produkty.Transaction = smTran;
                                                                            var produkt = erp_api.wapro.sys.znajdzTowar(symbolProduktu, pr.Symbol, idMagazynu, smConn, smTran, false);
                                                                            if (produkt > 0)
                                                                            {
                                                                                // dtEo is replaced with a fresh context here, so
                                                                                // opis lookups for the following products go through
                                                                                // the new instance.
                                                                                dtEo = new emow2s(Form1.GetConnStr(emo_db, 10));
                                                                                var xCat = dtEo.kategorie.FirstOrDefault(C => C.kat_Sklep == IdUstawienia && C.kat_SklepId == kategoriaId);
                                                                                if (xCat != null && xCat.kat_Id > 0)
                                                                                {
                                                                                    var xCatC = dtEo.kategorie_cechy.FirstOrDefault(C => C.kc_Kategoria == xCat.kat_Id);
                                                                                    if (xCatC != null && xCatC.kc_Wapro > 0)
                                                                                    {
                                                                                        produkty.SetKategoriaTREE(Convert.ToDecimal(xCatC.kc_Wapro), idMagazynu, _produkt);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // Any exception in this product's work rolls back
                                                                    // its transaction silently, and the loop goes on to
                                                                    // the next product.
                                                                    smTran.Commit();
                                                                }
                                                                catch (Exception)
                                                                {
                                                                    smTran.Rollback();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (bezObrazkow == false)
                                        {
                                            // Images follow full mode only when they are not
                                            // turned off, and either an image path is set or the
                                            // service type is one of the listed names.
                                            // Description-only runs skip this block.
                                            if (sciezkaObrazkow != string.Empty || typWebserwisu == "magento2" || typWebserwisu == "InsERT_GT" || typWebserwisu == "woocommerce2" || typWebserwisu == "shoper7" || typWebserwisu == "shopert" || typWebserwisu == "ekf" || typWebserwisu == "shopgold" || typWebserwisu == "gambit" || typWebserwisu == "lemacorp" || typWebserwisu == "przeprogramowani" || typWebserwisu == "DMSOpony" || typWebserwisu == "incenti" || typWebserwisu == "adixbiker" || typWebserwisu == "zoeva" || typWebserwisu == "rowery24" || typWebserwisu == "zooplus")
                                            {
                                                if (!aktTylkoOpis)
                                                {
                                                    var lObrazki = dtImg.Images.Join(ds.Products.Where(C => C.Symbol != string.Empty && C.Symbol.Length < 21 && C.Symbol != "" && (C.Opis != null || C.Opis != string.Empty || C.Opis != null) && (C.Nazwa != null || C.Nazwa != null || C.Nazwa != string.Empty) && (Decimal.Parse(C.CenaNetto.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo) - Convert.ToDecimal(uProdukty.Marza) > 0.0m)), DtEo => DtEo.Symbol, DsProd => DsProd.Symbol, (DtEo, DsProd) => new { DtEo = DtEo, DsProd = DsProd }).Select(x => x.DtEo).ToList();
                                                    if (lTowaryZdjecia.Count == 0)
                                                    {
                                                        var productsSymbol = lObrazki.Select(x => x.Symbol).Distinct().ToList();
                                                        int paging = 100;
                                                        for (int z = 0; z < productsSymbol.Count; z += paging)
                                                        {
                                                            var batch = productsSymbol.Skip(z).Take(paging).ToList();
                                                            var semiCommand = string.Join(",", batch.Select((symbol, i) => $"@bp_{i}"));
                                                            var parameters = batch.Select((symbol, i) => new SqlParameter($"@bp_{i}", symbol)).ToArray();
                                                            List<ARTYKUL_BLOB> lBlobs = dcWapro.Database.SqlQuery<ARTYKUL_BLOB>(@"SELECT * FROM ARTYKUL_BLOB WHERE INDEKS_KATALOGOWY IN (" + semiCommand + ")", parameters).ToList();
                                                            lTowaryZdjecia.AddRange(lBlobs);
                                                        }
                                                    }
                                                    // Existing blobs are deleted for every symbol that
                                                    // has images before any insert starts, so each such
                                                    // product's stored images are fully replaced.
                                                    var kategorie = lObrazki.Select(x => x.Symbol).Distinct().ToList();
                                                    foreach (var k in kategorie)
                                                    {
                                                        var lArtBlob = lTowaryZdjecia.Where(C => C.INDEKS_KATALOGOWY == k).ToList();
                                                        if (lArtBlob != null && lArtBlob.Count > 0)
                                                        {
                                                            dcWapro.ARTYKUL_BLOB.BulkDelete(lArtBlob);
                                                            lTowaryZdjecia.RemoveAll(C => C.INDEKS_KATALOGOWY == k);
                                                        }
                                                    }
                                                    // This counter is shared across all images in this
                                                    // block, so renamed blobs are numbered run-wide, for
                                                    // example ABC_0 followed by XYZ_1.
                                                    var cat = 0;
                                                    foreach (var dr in lObrazki)
                                                    {
                                                        if (sender.CancellationPending)
                                                        {
                                                            break;
                                                        }
                                                        // Each image is processed only when a filtered
                                                        // product with the same non-empty symbol exists. The
                                                        // filter is the same one used for products2.
                                                        if (ds.Products.Where(x => x.Symbol != string.Empty && x.Symbol.Length < 21 && (x.Opis != null || x.Opis != string.Empty || x.Opis != null) && (x.Nazwa != null || x.Nazwa != null || x.Nazwa != string.Empty) && (Decimal.Parse(x.CenaNetto.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo) - Convert.ToDecimal(uProdukty.Marza) > 0.0m) && (Convert.ToDecimal(x.StawkaVAT).ToString() != string.Empty)).Where(x => x.Symbol == dr.Symbol).Count() > 0 && dr.Symbol != string.Empty)
                                                        {
                                                            var _p = new Produkt();
                                                            _p.Symbol = dr.Symbol;
                                                            var img = new Img();
                                                            img.Nazwa = sciezkaObrazkow + dr.Sciezka;
                                                            var zdjecieTmp = Path.GetTempFileName().ToString();
                                                            var Symbol = dr.Symbol;
                                                            var Zd_Nazwa = dr.Sciezka;
                                                            Byte[] miniaturka = null;
                                                            if (dr.Sciezka == "Baza danych")
                                                            {
                                                                miniaturka = dr.Base64;
                                                            }
                                                            else
                                                            {
                                                                miniaturka = makeMiniatura2(dr.Sciezka, 5000, zdjecieTmp);
                                                            }
                                                            if (dr.Sciezka.ToLower().EndsWith(".avif"))
                                                            {
                                                                elralin_zdjecia.GetFileHTTP(zdjecieTmp, dr.Sciezka, ConnStr, null);
                                                                string zdjecieTmpAvif = string.Empty;
                                                                var miniaturkaAvif = this.makeMiniaturaWEBP(zdjecieTmp, 5000, ref zdjecieTmpAvif, true);
                                                                if (miniaturkaAvif != null)
                                                                {
                                                                    miniaturka = miniaturkaAvif;
                                                                }
                                                            }
                                                            if ((Zd_Nazwa.Split('/').LastOrDefault() ?? string.Empty).Length > 50)
                                                            {
                                                                Zd_Nazwa = $"{dr.Symbol}_{cat}";
                                                                cat++;
                                                            }
                                                            ushort CRC32Plik = 0;
                                                            CRC32Plik = (ushort)Crc32.GetFileCRC32(zdjecieTmp);
                                                            System.IO.FileInfo FI = new System.IO.FileInfo(zdjecieTmp);
                                                            int rozmiarPliku = 0;
                                                            long double_value = FI.Length;
                                                            Int32.TryParse(double_value.ToString(), out rozmiarPliku);
                                                            // The finally block removes the temp file even when
                                                            // inserting the blob throws.
                                                            try
                                                            {
                                                                if (miniaturka != null && miniaturka.Length > 0)
                                                                {
                                                                    img.Size = rozmiarPliku;
                                                                    img.Crc = CRC32Plik.ToString();
                                                                    Boolean domyslne = dr.Domyslne == "True" ? true : false;
                                                                    if (lTowaryZdjecia.Where(C => C.NAZWA == Zd_Nazwa && C.ZDJECIE != null && C.ZDJECIE.Length > 0).FirstOrDefault() != null)
                                                                    {
                                                                        img.Pominiety = true;
                                                                        img.OK = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        long newBlobId = (long)dcWapro.Database.SqlQuery<decimal>(@"SELECT (MAX(ID_BLOBA)+1) AS ID_BLOBA FROM ARTYKUL_BLOB WITH (TABLOCKX,HOLDLOCK)").First();
                                                                        ARTYKUL_BLOB artykul_blob = new ARTYKUL_BLOB()
                                                                        {
                                                                            ID_BLOBA = (Int32)newBlobId,
                                                                            INDEKS_KATALOGOWY = Symbol,
                                                                            ZDJECIE = miniaturka,
                                                                            DOMYSLNE = (domyslne == true ? (byte)1 : (byte)0),
                                                                            NAZWA = Zd_Nazwa
                                                                        };
                                                                        dcWapro.ARTYKUL_BLOB.SingleInsert(artykul_blob);
                                                                        lTowaryZdjecia.Add(artykul_blob);
                                                                        img.OK = true;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    img.Pominiety = true;
                                                                    img.OK = false;
                                                                    img.Error = "Nie można załadować tego obrazka!";
                                                                }
                                                            }
                                                            finally
                                                            {
                                                                if (File.Exists(zdjecieTmp))
                                                                {
                                                                    File.Delete(zdjecieTmp);
                                                                }
                                                            }
                                                            _p.Obrazki.Add(img);
                                                            raport.Produkty.Add(_p);
                                                            _p = null;
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                        smConn.Close();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when the lookup returned 0 or less, and only an id of
                            // exactly 0 with neither full flag set does anything.
                            if ((((produktID == 0 && !aktProdukty) && !aktCeny)))
                            {
                                // The first partial mode that is set names the warning, in this
                                // order: price, EAN, category, name, description, weight, images.
                                // In any partial mode a missing product is only logged, never
                                // created.
                                var opcja = string.Empty;
                                if (aktTylkoCena)
                                {
                                    opcja = "Cena";
                                }
                                else if (aktTylkoEAN)
                                {
                                    opcja = "Ean";
                                }
                                else if (aktTylkoKategorie)
                                {
                                    opcja = "Kategoria";
                                }
                                else if (aktTylkoNazwa)
                                {
                                    opcja = "Nazwa";
                                }
                                else if (aktTylkoOpis)
                                {
                                    opcja = "Opis";
                                }
                                else if (aktTylkoWaga)
                                {
                                    opcja = "Waga";
                                }
                                else if (aktTylkoZdjecia)
                                {
                                    opcja = "Zdjecia";
                                }
                                if (!string.IsNullOrWhiteSpace(opcja))
                                {
                                    if (evLog != null)
                                    {
                                        evLog.WriteEntry($"Nie znaleziono produktu {c.Symbol} w trybie {opcja}", EventType.Warning);
                                    }
                                }
                                else
                                {
                                    if (!aktProdukty && !aktCeny)
                                    {
                                        // With no partial mode set, the missing product is created
                                        // in its own transaction on a new connection.
                                        using (SqlConnection smConn = new SqlConnection(ConnStr))
                                        {
                                            smConn.Open();
                                            if (smConn.State == System.Data.ConnectionState.Open)
                                            {
                                                using (SqlTransaction smTran = smConn.BeginTransaction())
                                                {
                                                    try
                                                    {
                                                        {
                                                            var produkty = new erp_api.wapro.produkt.produkty(smConn, smTran);
                                                            var ceny = new erp_api.wapro.produkt.PriceRecords(smConn, smTran);
                                                            var kontrahenci = new erp_api.wapro.kontrahenci.kontrahent(smConn, smTran);
                                                            DodajProdukt(smTran, raport, smConn, produkty, ceny, kontrahenci, c);
                                                            if (exportAtrybutu && ds.Warranty != null && ds.Warranty.Count() > 0)
                                                            {
                                                                // Warranty rows are matched here by both Produkt id
                                                                // and Symbol, which is stricter than the full-mode
                                                                // pass above, where only Produkt is matched.
                                                                foreach (var w in ds.Warranty.Where(C => C.Produkt == c.Id && C.Symbol == c.Symbol))
                                                                {
                                                                    DodajProdukt(smTran, raport, smConn, produkty, ceny, kontrahenci, c, w);
                                                                }
                                                            }
                                                            var _produkt = produkty.Tw_id;
                                                            var _wirtualny = 0;
                                                            {
                                                                List<opis> lOpisy = new List<opis>();
                                                                foreach (var sklp in lSklepy)
                                                                {
                                                                    opis xOpis = null;
                                                                    // Description rows are read through dcEmo, and the
                                                                    // same create-or-update rule as full mode applies
                                                                    // before BulkMerge.
                                                                    xOpis = dcEmo.opis.Where(C => C.o_Produkt == _produkt && C.o_Sklep == sklp.s_Id && (C.o_Wirtualny == null || C.o_Wirtualny == _wirtualny)).FirstOrDefault();
                                                                    if (xOpis == null)
                                                                    {
                                                                        xOpis = new opis();
                                                                        xOpis.o_Nazwa = c.Nazwa;
                                                                        xOpis.o_Opis = c.Opis;
                                                                        xOpis.o_Produkt = _produkt;
                                                                        xOpis.o_Sklep = sklp.s_Id;
                                                                        xOpis.o_Tag = string.Empty;
                                                                        xOpis.o_Title = string.Empty;
                                                                        xOpis.o_Description = string.Empty;
                                                                        xOpis.o_Keywords = string.Empty;
                                                                        xOpis.o_Wirtualny = _wirtualny;
                                                                        lOpisy.Add(xOpis);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (c.Opis != string.Empty)
                                                                        {
                                                                            xOpis.o_Opis = c.Opis;
                                                                        }
                                                                        xOpis.o_Wirtualny = _wirtualny;
                                                                        lOpisy.Add(xOpis);
                                                                    }
                                                                }
                                                                if (lOpisy.Count > 0)
                                                                {
                                                                    dcEmo.BulkMerge(lOpisy);
                                                                }
                                                                // The category is set for the newly created article,
                                                                // using the same shop-to-Wapro category mapping as
                                                                // the other branches.
                                                                if (c.Kategoria != "0")
                                                                {
                                                                    int kategoriaId = 0;
                                                                    Int32.TryParse(c.Kategoria, out kategoriaId);
                                                                    produkty = new erp_api.wapro.produkt.produkty(smConn, smTran);
                                                                    produkty.Conn = smConn;
                                                                    produkty.Transaction = smTran;
                                                                    var produkt = erp_api.wapro.sys.znajdzTowar(symbolProduktu, c.Symbol, idMagazynu, smConn, smTran, false);
                                                                    if (produkt > 0)
                                                                    {
                                                                        var xCat = dcEmo.kategorie.FirstOrDefault(C => C.kat_Sklep == IdUstawienia && C.kat_SklepId == kategoriaId);
                                                                        if (xCat != null && xCat.kat_Id > 0)
                                                                        {
                                                                            var xCatC = dcEmo.kategorie_cechy.FirstOrDefault(C => C.kc_Kategoria == xCat.kat_Id);
                                                                            if (xCatC != null && xCatC.kc_Wapro > 0)
                                                                            {
                                                                                produkty.SetKategoriaTREE(Convert.ToDecimal(xCatC.kc_Wapro), idMagazynu, _produkt);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            smTran.Commit();
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // A failure rolls back both the product and its
                                                        // attributes, and logs an Error-level entry with the
                                                        // symbol.
                                                        smTran.Rollback();
                                                        if (evLog != null)
                                                        {
                                                            evLog.WriteEntry(string.Format("Dodawanie produktu {0}, wyjątek {1}", c.Symbol, ex.Message), EventType.Error);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any uncaught failure for a product is logged, and the loop continues
                        // with the next one.
                        if (evLog != null)
                        {
                            evLog.WriteEntry(string.Format("Praoces dla produktu {0}, wyjątek {1}", c.Symbol, ex.Message), EventType.Error);
                        }
                    }
                }
            }
            // Holds the name of the flush stage in progress, so the log entry in the catch says
            // which bulk operation failed.
            var query = string.Empty;
            try
            {
                // The queued opis updates and inserts are sent only when alternative descriptions
                // are off. Each list is reset after a successful send.
                if (((!uProdukty.DodajAktualizujOpisyAlternatywne && lBulkUpdateOpisyW2S.Count > 0)))
                {
                    query = "Opisy-1";
                    dcEmo.BulkUpdate(lBulkUpdateOpisyW2S, e => e.ColumnPrimaryKeyExpression = opis => new { opis.o_Id });
                    lBulkUpdateOpisyW2S = new List<opis>();
                }
                if ((!uProdukty.DodajAktualizujOpisyAlternatywne && lBulkInsertOpisyW2S.Count > 0))
                {
                    query = "Opisy-2";
                    dcEmo.BulkInsert(lBulkInsertOpisyW2S, e => e.ColumnPrimaryKeyExpression = opis => new { opis.o_Id });
                    lBulkInsertOpisyW2S = new List<opis>();
                }
                if (lBulkWaga.Count > 0)
                {
                    query = "Waga";
                    // Only WAGA is written, matched on article and warehouse id.
                    dcWapro.BulkUpdate(lBulkWaga, e =>
                    {
                        e.ColumnInputExpression = dcWapro => new { dcWapro.WAGA };
                        e.ColumnPrimaryKeyExpression = dcWapro => new { dcWapro.ID_ARTYKULU, dcWapro.ID_MAGAZYNU };
                    });
                    lBulkWaga = new List<ARTYKUL>();
                }
                if (lBulkKategorie.Count > 0)
                {
                    query = "Kategoria";
                    dcWapro.BulkUpdate(lBulkKategorie, e =>
                    {
                        e.ColumnInputExpression = dcWapro => new { dcWapro.ID_KATEGORII_TREE };
                        e.ColumnPrimaryKeyExpression = dcWapro => new { dcWapro.ID_ARTYKULU, dcWapro.ID_MAGAZYNU };
                    });
                    lBulkKategorie = new List<ARTYKUL>();
                }
                if (lBulkOpis.Count > 0)
                {
                    query = "Opis";
                    // Select changes the queued objects themselves, prefixing each description
                    // with a marker. For example, "Text" becomes "<!--1--> Text" before only the
                    // OPIS column is updated.
                    var tLOpis = lBulkOpis.Select(O =>
                    {
                        O.OPIS = "<!--1--> " + O.OPIS;
                        return O;
                    }).ToList();

                    dcWapro.BulkUpdate(tLOpis, e =>
                    {
                        e.ColumnInputExpression = dcWapro => new
                        {
                            dcWapro.OPIS
                        };
                        e.ColumnPrimaryKeyExpression = dcWapro => new { dcWapro.ID_ARTYKULU, dcWapro.ID_MAGAZYNU };
                    });
                    lBulkOpis = new List<ARTYKUL>();
                }
                if (lBulkCenyZakupu.Count > 0)
                {
                    query = "CenyZakupu";
                    // Both purchase price columns are written, matched on article and warehouse
                    // id.
                    dcWapro.BulkUpdate(lBulkCenyZakupu, e =>
                    {
                        e.ColumnInputExpression = dcWapro => new
                        {
                            dcWapro.CENA_ZAKUPU_BRUTTO,
                            dcWapro.CENA_ZAKUPU_NETTO
                        };
                        e.ColumnPrimaryKeyExpression = dcWapro => new { dcWapro.ID_ARTYKULU, dcWapro.ID_MAGAZYNU };
                    });
                    lBulkCenyZakupu = new List<ARTYKUL>();
                }
                if (lBulkUpdateCenyDodatkowe.Count > 0)
                {
                    query = "UpdateCenyDodatk";
                    // Only the net and gross columns of existing price rows are written, matched
                    // on ID_CENA_ARTYKULU and ID_ARTYKULU.
                    dcWapro.BulkUpdate(lBulkUpdateCenyDodatkowe, e =>
                    {
                        e.ColumnInputExpression = dcWapro => new
                        {
                            dcWapro.CENA_NETTO,
                            dcWapro.CENA_BRUTTO
                        };
                        e.ColumnPrimaryKeyExpression = dcWapro => new { dcWapro.ID_CENA_ARTYKULU, dcWapro.ID_ARTYKULU };
                    });
                    lBulkUpdateCenyDodatkowe = new List<CENA_ARTYKULU>();
                }
                if (lBulkInsertCenyDodatkowe.Count > 0)
                {
                    query = "InsertCenyDodatk";
                    // New price rows are inserted with the ids assigned during the loop.
                    dcWapro.BulkInsert(lBulkInsertCenyDodatkowe, e =>
                    {
                        e.ColumnPrimaryKeyExpression = dcWapro => new { dcWapro.ID_CENA_ARTYKULU, dcWapro.ID_ARTYKULU };
                    });
                    lBulkInsertCenyDodatkowe = new List<CENA_ARTYKULU>();
                }
                if ((uProdukty.DodajAktualizujOpisyAlternatywne && lBulkQuery.Count > 0))
                {
                    // Statements are grouped in pairs by index divided by two and joined with a
                    // space. For example, five statements with indexes 0 to 4 fall into groups 0,
                    // 0, 1, 1, 2 and run as three commands.
                    var bulkCommand = lBulkQuery.Select((U, i) => new { i = (i / 2), q = U }).GroupBy(G => G.i).Select(U => $"{string.Join(" ", U.Select(x => x.q))}").ToList();
                    if (bulkCommand != null && bulkCommand.Count > 0)
                    {
                        foreach (var c in bulkCommand)
                        {
                            dcWapro.Database.ExecuteSqlCommand(c);
                        }
                    }
                    lBulkQuery = new List<string>();
                }
            }
            catch (Exception ex)
            {
                // The first failing stage stops all later stages. Lists not yet reset keep their
                // rows; for example, if Waga fails, the category, description and price lists stay
                // queued for the next call.
                if (evLog != null)
                {
                    evLog.WriteEntry(string.Format("Błąd bulk update on {0} exp {1}", query, ex.Message), EventType.Warning);
                }
            }

            // The text before the first comma of the entry assembly's full name is its simple
            // name. For example, "App, Version=…" gives "App", and that becomes the folder under
            // the common application data directory.
            string[] Angielski = System.Reflection.Assembly.GetEntryAssembly().FullName.Split(System.Convert.ToChar(","));
            string ScieżkaKatalogu = string.Format("{0}\\{1}\\", System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), Angielski[0].Trim());

            var folder = $@"{ScieżkaKatalogu}\log\";
            // The log folder is created when missing, so the report write below does not fail on a
            // new machine.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // Colons in the current date and time are replaced with dashes to make a valid file
            // name. File.CreateText overwrites a file that already has the same name.
            using (StreamWriter writer = File.CreateText($@"{folder}\Produkty_{DateTime.Now.ToString().Replace(":", "-")}.json"))
            {
                writer.Write(SerializeObject(raport));
            }
        }

    }
}
