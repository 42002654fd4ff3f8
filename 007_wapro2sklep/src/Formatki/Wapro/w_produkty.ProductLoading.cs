/*
 * Prepares the product list for export to the shop and records how long each step took. Zaladuj
 * first clears shop data as requested and loads attributes, stock and products into the form's
 * fields. It then filters and extends lProdukty with price groups, attribute copies and
 * differential updates, all driven by settings flags. Next it fills each product's available and
 * unavailable delivery-time names, IDs and values from the rules in lCzasDostepnosc. Finally it
 * appends the timings to a log file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using bralaVik.Rejestry.Helpers;
using lormeVan.Get.Produkty;
using Microsoft.Win32;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : RadForm
    {
        /// <summary>
        /// bw is optional and is only passed on to PowielDane and PoliczIloscProudktowGlownych;
        /// with the default null those calls get null too.
        /// </summary>
        public void Zaladuj(BackgroundWorker bw = null)
        {
            // Clearing errMsg stops a message from an earlier run from surviving. It is set again
            // only when zaladujDane leaves lProdukty null.
            errMsg = string.Empty;
            var sw = System.Diagnostics.Stopwatch.StartNew();
            System.Text.StringBuilder logB = new System.Text.StringBuilder();
            logB.AppendLine("====== SPRAWDZONY === " + DateTime.Now);
            logB.AppendLine($"IdUstawienia: {IdUstawienia}  ,  FirmaId: {FirmaId} ,  MagDoSklepu: {uProdukty.MagDoSklepu}  ,  jakieMagazyny: {jakieMagazyny} ");
            logB.AppendLine($"exportAtrybutu: {exportAtrybutu} ,  ProduktRoznica: {ProduktRoznica} ,  stanyZmagazynow: {stanyZmagazynow} ,  metodaAktualizacji: {metodaAktualizacji} , GroupPrices: {uProdukty.GroupPrices}");
            // stopper is restarted before each step, so each log line holds the milliseconds of
            // that step alone, while sw times the whole run.
            System.Diagnostics.Stopwatch stopper = System.Diagnostics.Stopwatch.StartNew();
            KasujSklep(kasujInfoOsklepie);
            // The delete request is reset right after it is used, so the same deletion does not
            // run again on the next call unless it is set again.
            kasujInfoOsklepie = WhatDelete.None;
            logB.AppendLine($"KasujSklep: {stopper.ElapsedMilliseconds}");
            stopper.Restart();
            if (!uProdukty.SklepUpdateSameSKU)
            {
                KasujDuplikatySklep();
            }
            logB.AppendLine($"KasujDuplikatySklep: {stopper.ElapsedMilliseconds}");
            stopper.Restart();
            if (exportAtrybutu)
            {
                ZaladujAtrybuty();
            }
            logB.AppendLine($"ZaladujAtrybuty: {stopper.ElapsedMilliseconds} ,exportAtrybutu: {exportAtrybutu}");
            stopper.Restart();
            ZaladujStany();
            // The counts logged here are of the stock and delivery-time collections that the
            // time-assignment block below reads.
            logB.AppendLine($"ZaladujStany: {stopper.ElapsedMilliseconds} | lStany:{lStany.Count}, lStanyCzas:{lStanyCzas.Count}, lCzasDostepnosc: {lCzasDostepnosc.Count}, lCzasRealizacji: {lCzasRealizacji.Count}, lFields:{lFields.Count}");
            stopper.Restart();
            zaladujDane();
            logB.AppendLine($"zaladujDane: {stopper.ElapsedMilliseconds} | lProdukty:{(lProdukty?.Count() ?? 0)}");
            if (lProdukty != null)
            {
                if (AddOnlyNewProduct)
                {
                    // Keeps only products whose ApiId is zero or negative. Later steps, including
                    // the time assignment, work on this smaller list.
                    lProdukty = lProdukty.Where(y => y.ApiId <= 0).ToList();
                }
                stopper.Restart();
                if (uProdukty.GroupPrices)
                {
                    // The three price-group loads run only together and only when GroupPrices is
                    // on.
                    LoadPriceGroup();
                    LoadGroup();
                    LoadPriceItem();
                }
                logB.AppendLine($"LoadPriceGroup/GrupyCen/GrupyCenDlaElem: {stopper.ElapsedMilliseconds}  | GroupPrices: {uProdukty.GroupPrices}");
                stopper.Restart();
                if (exportAtrybutu)
                {
                    PowielDane(bw);
                    logB.AppendLine($"PowielDane: {stopper.ElapsedMilliseconds}");
                    stopper.Restart();
                    PoliczIloscProudktowGlownych(bw);
                    logB.AppendLine($"PoliczIloscProudktowGlownych: {stopper.ElapsedMilliseconds}");
                }
                stopper.Restart();
                if (ProduktRoznica)
                {
                    AktualizacjaRoznicowa();
                }
                logB.AppendLine($"AktualizacjaRoznicowa: {stopper.ElapsedMilliseconds} | ProduktRoznica:{ProduktRoznica} | lProdukty: {(lProdukty?.Count() ?? 0)}");
                stopper.Restart();
                // Delivery times are rewritten only when at least one rule exists; otherwise the
                // products keep the values set by zaladujDane.
                if (lCzasDostepnosc.Count > 0)
                {
                    // These are the distinct czasr_Oparty_Na values. In the code below, 1 matches
                    // a rule against the product's supplier and 2 matches it against warehouse
                    // stock. More than one distinct value takes the per-product loop; a single
                    // value takes the join branch.
                    var types = lCzasDostepnosc.GroupBy(f => f.czasr_Oparty_Na).Select(s => s.Key).ToList();
                    DateTime t1 = DateTime.Now, t2 = DateTime.Now;
                    if (types.Count() > 1)
                    {
                        var lStopperie = System.Diagnostics.Stopwatch.StartNew();
                        var klucze = lCzasDostepnosc.Where(c => c.czasr_Oparty_Na == 1 && c.czasr_Dostepnosc.Trim() != "").OrderBy(o => o.czasr_Lp).ToList();
                        // Sorting by czasr_Lp sets priority: the loops below stop at the first
                        // matching rule, so the lowest Lp wins.
                        var mags = lCzasDostepnosc.Where(c => c.czasr_Oparty_Na == 2 && c.czasr_Dostepnosc != "").OrderBy(o => o.czasr_Lp).ToList();
                        // All rules are grouped by trimmed, lower-cased czasr_Dostepnosc, whatever
                        // their type, so supplier names are compared without regard to case or
                        // spaces.
                        var lDostawcy = lCzasDostepnosc.GroupBy(c => c.czasr_Dostepnosc.Trim().ToLower()).ToDictionary(x => x.Key, x => x.ToList());
                        // ToDictionary throws if two lCzasRealizacji entries share an scr_SklepId.
                        var lCzasRealizacjiId = lCzasRealizacji.ToDictionary(w => w.scr_SklepId);

                        // Stock is keyed by the product Symbol, which the lookup below uses.
                        var lStanyDict = lStany.GroupBy(s => s.Symbol).ToDictionary(x => x.Key, x => x.ToList());
                        // Keys are the raw Symbol values, neither trimmed nor lower-cased, so a
                        // match needs the exact same text.
                        var lStanyCzasDict = lStanyCzas.GroupBy(g => g.Symbol).ToDictionary(d => d.Key, d => d.ToList());

                        foreach (var p in lProdukty)
                        {
                            string symbol = p.Symbol;
                            // A null supplier stays null here and fails the IsNullOrWhiteSpace
                            // check below.
                            string dostawca = p.Dostawca?.Trim().ToLower();

                            // Dostawca
                            if (types.Contains(1) && p.IdCzasJest == 0 && p.IdCzasNieMa == 0 && !string.IsNullOrWhiteSpace(dostawca) && lDostawcy.TryGetValue(dostawca, out var rules))
                            {
                                // Picks the lowest-Lp rule whose two IDs both exist in
                                // lCzasRealizacjiId. Because of that, the TryGetValue calls below
                                // succeed whenever czas is not null.
                                var czas = rules.OrderBy(o => o.czasr_Lp).FirstOrDefault(w1 => lCzasRealizacjiId.ContainsKey(w1.czasr_Jest) && lCzasRealizacjiId.ContainsKey(w1.czasr_Niema));
                                if (czas != null && lCzasRealizacjiId.TryGetValue(czas.czasr_Jest, out var jestId) && lCzasRealizacjiId.TryGetValue(czas.czasr_Niema, out var niemaId))
                                {
                                    p.CzasDostepny = jestId.scr_Nazwa;
                                    p.IdCzasJest = jestId.scr_SklepId;
                                    p.CzasNiedostepny = niemaId.scr_Nazwa;
                                    p.IdCzasNieMa = niemaId.scr_SklepId;
                                    p.CzasWartoscDostepny = czas.czasr_WartoscJest;
                                    p.CzasWartoscNiedostepny = czas.czasr_WartoscNieMa;
                                }
                            }

                            // Stany magazynowe
                            if (types.Contains(2) && p.IdCzasJest == 0 && p.IdCzasNieMa == 0)
                            {
                                // Products with no stock rows skip the rest of the loop body,
                                // including the whole-stock step.
                                if (!lStanyDict.TryGetValue(symbol, out var stany)) continue;

                                foreach (var m in mags)
                                {
                                    // A rule matches when its text equals a stock row's warehouse
                                    // name, compared trimmed and case-insensitively.
                                    if (stany.FirstOrDefault(f => m.czasr_Dostepnosc.Trim().ToLower() == f.MagazynNazwa.Trim().ToLower()) != null)
                                    {
                                        // If the matched rule points at an unknown time ID, the
                                        // search stops instead of trying the next rule.
                                        if (!lCzasRealizacjiId.TryGetValue(m.czasr_Jest, out var mJestId) || !lCzasRealizacjiId.TryGetValue(m.czasr_Niema, out var mNiemaId))
                                            break;

                                        p.CzasDostepny = mJestId.scr_Nazwa;
                                        p.IdCzasJest = mJestId.scr_SklepId;
                                        p.CzasNiedostepny = mNiemaId.scr_Nazwa;
                                        p.IdCzasNieMa = mNiemaId.scr_SklepId;
                                        p.CzasWartoscDostepny = m.czasr_WartoscJest;
                                        p.CzasWartoscNiedostepny = m.czasr_WartoscNieMa;
                                        break;
                                    }
                                }

                                // Fallback when no warehouse name matched: the same rules are
                                // compared against the stock rows' CenaWaluta field.
                                if (p.IdCzasJest == 0 && p.IdCzasNieMa == 0)
                                {
                                    foreach (var k in mags)
                                    {
                                        if (stany.FirstOrDefault(f => k.czasr_Dostepnosc.Trim().ToLower() == f.CenaWaluta.Trim().ToLower()) != null)
                                        {
                                            if (!lCzasRealizacjiId.TryGetValue(k.czasr_Jest, out var kJestId) || !lCzasRealizacjiId.TryGetValue(k.czasr_Niema, out var kNiemaId))
                                                break;

                                            p.CzasDostepny = kJestId.scr_Nazwa;
                                            p.IdCzasJest = kJestId.scr_SklepId;
                                            p.CzasNiedostepny = kNiemaId.scr_Nazwa;
                                            p.IdCzasNieMa = kNiemaId.scr_SklepId;
                                            p.CzasWartoscDostepny = k.czasr_WartoscJest;
                                            p.CzasWartoscNiedostepny = k.czasr_WartoscNieMa;
                                            break;
                                        }
                                    }
                                }
                                // After the stock step, the whole-stock step below is skipped for
                                // this product. The whole-stock step is therefore reached only
                                // when the product already had IDs, and it then overwrites them.
                                continue;
                            }

                            // Cały stan
                            if (types.Contains(2) && lStanyCzasDict.TryGetValue(symbol, out var caly))
                            {
                                // Rows with something to send are preferred; if none has
                                // doWyslania above zero, all rows are used. A GroupBy group is
                                // never empty, so the loop always takes the first row.
                                var nonZero = caly.Where(w => w.doWyslania > 0).ToList();
                                if (nonZero.Count == 0) nonZero = caly;

                                foreach (var c in nonZero)
                                {
                                    p.CzasDostepny = c.CzasDostepny;
                                    p.IdCzasJest = c.IdCzasJest;
                                    p.CzasNiedostepny = c.CzasNiedostepny;
                                    p.IdCzasNieMa = c.IdCzasNieMa;
                                    p.CzasWartoscDostepny = c.WartoscJest;
                                    p.CzasWartoscNiedostepny = c.WartoscNiema;
                                    break;
                                }
                            }
                        }

                        lStopperie.Stop();
                    }
                    else
                    {
                        List<ProductViewModel> lGetTimeRealiz = new List<ProductViewModel>();
                        if (types.Contains(1))
                        {
                            // Selecting p.p keeps only the outer product. lGetTimeRealiz therefore
                            // holds every product once, in its original order, and the same
                            // objects.
                            lGetTimeRealiz = lProdukty.GroupJoin(lViewCzas, o => o.Symbol, e => e.czasr_Symbol.Trim().ToLower(), (p, prod) => new { p, prod })
                                .Select(p => p.p).ToList();
                            lProdukty = lGetTimeRealiz;
                        }
                        else if (types.Contains(2))
                        {
                            t1 = DateTime.Now;
                            // Every product is taken once by the odCzasora == 0 join; products with
                            // no delivery-time IDs are added again for the == 1 join. Only the
                            // first entries, one per product, are kept in lProdukty.
                            lGetTimeRealiz = lProdukty
                                .GroupJoin(lStanyCzas.Where(x => x.odCzasora == 0), s => s.Symbol, l => l.Symbol.Trim().ToLower(), (pr, lstan) => new { pr, lstan }).Select(s => s.pr).ToList();
                            // GroupJoin with this selector returns the same product objects, so
                            // the added entries are repeats of objects already in the list.
                            lGetTimeRealiz.AddRange(lProdukty.Where(x => x.IdCzasJest == 0 && x.IdCzasNieMa == 0)
                                .GroupJoin(lStanyCzas.Where(x => x.odCzasora == 1), s => s.Symbol, l => l.Symbol.Trim().ToLower(), (pr, lstan) => new { pr, lstan }).Select(s => s.pr).ToList());
                            var brakDanych = lGetTimeRealiz.Where(x => x.IdCzasJest == 0 && x.IdCzasNieMa == 0).ToList();
                            foreach (var item in brakDanych)
                            {
                                // Copies times from the first entry with the same Symbol that has
                                // an ID. This lets a product without times take them from another
                                // product that shares its Symbol.
                                var czasRealizacjaWyslij = lGetTimeRealiz.FirstOrDefault(x => x.Symbol == item.Symbol && (x.IdCzasJest != 0 || x.IdCzasNieMa != 0));
                                if (czasRealizacjaWyslij == null) continue;
                                item.IdCzasJest = czasRealizacjaWyslij.IdCzasJest;
                                item.IdCzasNieMa = czasRealizacjaWyslij.IdCzasNieMa;
                                item.CzasDostepny = czasRealizacjaWyslij.CzasDostepny;
                                item.CzasNiedostepny = czasRealizacjaWyslij.CzasNiedostepny;
                                item.CzasWartoscDostepny = czasRealizacjaWyslij.CzasWartoscDostepny;
                                item.CzasWartoscNiedostepny = czasRealizacjaWyslij.CzasWartoscNiedostepny;
                            }
                            // Example: 3 products, 1 of them without IDs, gives 4 entries; Take(3)
                            // keeps the three from the first join.
                            lProdukty = lGetTimeRealiz.Take(lProdukty.Count()).ToList();
                            var ty2 = (DateTime.Now - t1);
                        }
                    }
                }
                logB.AppendLine($"PodmienCzasy: {stopper.ElapsedMilliseconds} | lCzasDostepnosc:{lCzasDostepnosc.Count}");
                // Descriptions are removed only when products were loaded.
                if (uProdukty.UsunOpisZBazyW2S)
                {
                    UsunOpisZBazyW2S();
                }
            }
            else if (lProdukty == null)
            {
                // This is the only path that sets errMsg. The timing log is still written
                // afterwards.
                errMsg = "Wystepuja problemy z wczytaniem produktow";
            }
            sw.Stop();
            logB.AppendLine($"Export: {sw.ElapsedMilliseconds}");
            logB.AppendLine();
            try
            {
                // The log goes to CommonApplicationData\wapro2sklep\logs, which is shared by all
                // users of the machine.
                var logDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "wapro2sklep", "logs");
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }
                // Each run appends a block that starts with a header holding the current time and
                // ends with a blank line.
                File.AppendAllText(Path.Combine(logDir, "export_perf.log"), logB.ToString(), System.Text.Encoding.UTF8);
            }
            catch { }
        }
    }
}
