/*
 * Holds small classes for the product form. Each keeps the values that a predicate or action
 * needs, so that one of its instance methods can be passed as a delegate to LINQ queries. Most
 * keep a single key, such as a symbol, an id, a grid row or a price group, and compare it with
 * product rows, price records, warehouses or image codecs. ExportScope carries the export settings
 * and an output collection. Its AddProduct turns each ProductViewModel into a ProductModelView
 * with adjusted stock, default text, formatted dates and resolved availability. Its IsExportable
 * and IsMissingPrice then sort the built views by export flag and gross price.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using lormeVan.Get.Produkty;
using ixraLio.Data.S2S;
using ixraLio.objekty;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Wapro;

public partial class w_produkty : RadForm
{
    private sealed partial class ParentProductScope
    {
        /// <summary>
        /// The parent row whose children are wanted; IsChild reads its Symbol, so it must be
        /// assigned before the predicate runs.
        /// </summary>
        public ProductViewModel dr;

        internal bool IsChild(ProductViewModel a)
        {
            // Plain == is an exact, case-sensitive ordinal comparison: a row with Parent "ABC"
            // matches dr.Symbol "ABC" but not "abc".
            return a.Parent == dr.Symbol;
        }
    }

    private sealed class ProductIdScope
    {
        public int _Id;

        public ParentProductScope parentScope;
    }

    private sealed class JestSymbolScope
    {
        /// <summary>
        /// MatchesFirstSymbol reads only element 0, so the array must have at least one entry
        /// before the predicate is used.
        /// </summary>
        public string[] _tmpJest;

        public Func<ProductViewModel, bool> symbolFilter;

        internal bool MatchesFirstSymbol(ProductViewModel a)
        {
            return a.Symbol == _tmpJest[0];
        }
    }

    private sealed class MakeSetRowScope
    {
        public MakeSet row;

        internal bool MatchesRowSymbol(ProductViewModel a)
        {
            // Exact, case-sensitive match between a product symbol and the tw_Symbol of the set
            // row held in row.
            return a.Symbol == row.tw_Symbol;
        }
    }

    private sealed class ImageCodecScope
    {
        public Bitmap obrazek;

        /// <summary>
        /// Picks the codec for the bitmap's own stored format by comparing the codec FormatID with
        /// the RawFormat GUID; a bitmap loaded from a JPEG file matches the JPEG codec.
        /// </summary>
        internal bool MatchesImageFormat(ImageCodecInfo image_codec)
        {
            return image_codec.FormatID == obrazek.RawFormat.Guid;
        }
    }

    /// <summary>
    /// Carries the export settings, shared by all products of one run, and the collection that
    /// collects the converted views.
    /// </summary>
    private sealed class ExportScope
    {
        /// <summary>
        /// Stock cap; a value of zero or less turns the cap off.
        /// </summary>
        public int maxQty;

        /// <summary>
        /// When positive, this quantity is written in place of maxQty whenever stock goes over the
        /// cap.
        /// </summary>
        public int replaceMaxQty;

        /// <summary>
        /// Quantity held back from the stock sent out; it is subtracted after the cap is applied.
        /// </summary>
        public int productReserve;

        public bool addQty1000;

        public bool alwaysItem;

        public bool withoutVerificationEAN;

        public bool nl2br;

        public bool availabilityField;

        public List<statusy_produktu> lCzasRealizacji;

        /// <summary>
        /// BlockingCollection accepts Add calls from several threads, so several AddProduct calls
        /// can fill it at the same time.
        /// </summary>
        public BlockingCollection<ProductModelView> xProdukty;

        public bool withoutPrice;

        public w_produkty form;

        public Func<ProductModelView, bool> exportFilter;

        /// <summary>
        /// Builds one export view from a product row: it adjusts stock, copies fields with null
        /// text replaced by empty strings, formats dates, checks the barcode and resolves
        /// availability, then adds the view to xProdukty. Any exception is logged and the product
        /// is left out.
        /// </summary>
        internal void AddProduct(ProductViewModel dr)
        {
            // A fresh AvailabilityScope per product lets the status predicates used below compare
            // against this row's availability text.
            var scope = new AvailabilityScope();
            scope.dr = dr;
            try
            {
                var productModelView = new ProductModelView();
                var eksport = scope.dr.Eksport;
                long atrybutId = scope.dr.AtrybutId.GetValueOrDefault();
                var idP = scope.dr.IdP;
                var wirtualny = scope.dr.Wirtualny;
                long sklepId = scope.dr.SklepId.GetValueOrDefault();
                var waga = scope.dr.Waga.GetValueOrDefault();
                var wysokosc = scope.dr.Wysokosc.GetValueOrDefault();
                var szerokosc = scope.dr.Szerokosc.GetValueOrDefault();
                var glebokosc = scope.dr.Glebokosc.GetValueOrDefault();
                var minimalnaIlosc = scope.dr.MinimalnaIlosc.GetValueOrDefault();
                var stan = scope.dr.Stan.GetValueOrDefault();
                var rezerwacja = scope.dr.Rezerwacja.GetValueOrDefault();
                var ukryty = scope.dr.Ukryty;
                // Cap example: stan 250 with maxQty 100 becomes 100, or 50 if replaceMaxQty is 50;
                // stan 80 is left as it is.
                if (maxQty > 0 && stan > maxQty)
                {
                    if (replaceMaxQty > 0)
                    {
                        stan = replaceMaxQty;
                    }
                    else
                    {
                        stan = maxQty;
                    }
                }

                // Reserve example: stan 100 with productReserve 5 gives 95; stan 3 or stan 5 with
                // reserve 5 gives 0, because the result must stay above zero.
                if (productReserve > 0)
                {
                    if (stan > decimal.Zero && stan - productReserve > decimal.Zero)
                    {
                        stan -= productReserve;
                    }
                    else
                    {
                        stan = default(decimal);
                    }
                }

                // The non-short-circuit & evaluates both sides; stock is raised by 1000 only when
                // the row has an availability description and addQty1000 is set, e.g. 0 becomes
                // 1000.
                if (!string.IsNullOrEmpty(scope.dr.OpisDostepnosci) & addQty1000)
                {
                    stan += 1000;
                }

                // Final floor, so that negative source stock that skipped the reserve step is
                // never exported below zero.
                if (stan < decimal.Zero)
                {
                    stan = default(decimal);
                }

                var id = scope.dr.Id;
                productModelView.FullName = scope.dr.FullName;
                // The hash is computed by the row itself; the form's isNewAlgorithm flag is passed
                // through to choose how.
                productModelView.SK = scope.dr.CalculateFastHash(form.isNewAlgorithm);
                productModelView.Eksport = eksport;
                productModelView.Typ = scope.dr.Typ;
                // With alwaysItem set, a row typed "set" is exported as "item"; other types pass
                // through unchanged.
                if (productModelView.Typ == "set" & alwaysItem)
                {
                    productModelView.Typ = "item";
                }

                productModelView.Atrybut = !string.IsNullOrEmpty(scope.dr.Atrybut) ? scope.dr.Atrybut : string.Empty;
                productModelView.Atrybut2 = !string.IsNullOrEmpty(scope.dr.Atrybut2) ? scope.dr.Atrybut2 : string.Empty;
                productModelView.Atrybut3 = !string.IsNullOrEmpty(scope.dr.Atrybut3) ? scope.dr.Atrybut3 : string.Empty;
                productModelView.Atrybut4 = !string.IsNullOrEmpty(scope.dr.Atrybut4) ? scope.dr.Atrybut4 : string.Empty;
                productModelView.Atrybut5 = !string.IsNullOrEmpty(scope.dr.Atrybut5) ? scope.dr.Atrybut5 : string.Empty;
                productModelView.Wartosc = !string.IsNullOrEmpty(scope.dr.Wartosc) ? scope.dr.Wartosc : string.Empty;
                productModelView.Wartosc2 = !string.IsNullOrEmpty(scope.dr.Wartosc2) ? scope.dr.Wartosc2 : string.Empty;
                productModelView.Wartosc3 = !string.IsNullOrEmpty(scope.dr.Wartosc3) ? scope.dr.Wartosc3 : string.Empty;
                productModelView.Wartosc4 = !string.IsNullOrEmpty(scope.dr.Wartosc4) ? scope.dr.Wartosc4 : string.Empty;
                productModelView.Wartosc5 = !string.IsNullOrEmpty(scope.dr.Wartosc5) ? scope.dr.Wartosc5 : string.Empty;
                productModelView.Stan = stan;
                productModelView.Rezerwacja = rezerwacja;
                productModelView.Wsklepie = scope.dr.WSklepie;
                productModelView.Id = id;
                productModelView.Waga = waga;
                productModelView.AtrybutId = atrybutId;
                productModelView.IdP = idP;
                productModelView.TowarId = scope.dr.TowarId;
                productModelView.SklepId = sklepId;
                productModelView.Wirtualny = wirtualny;
                productModelView.Wysokosc = wysokosc;
                productModelView.Szerokosc = szerokosc;
                productModelView.Glebokosc = glebokosc;
                productModelView.Flaga = !string.IsNullOrEmpty(scope.dr.Flaga) ? scope.dr.Flaga : string.Empty;
                productModelView.FlagaWartosc =
                    !string.IsNullOrEmpty(scope.dr.FlagaWartosc) ? scope.dr.FlagaWartosc : string.Empty;
                productModelView.Gabaryt = !string.IsNullOrEmpty(scope.dr.Gabaryt) ? scope.dr.Gabaryt : string.Empty;
                productModelView.GabarytWeight =
                    !string.IsNullOrEmpty(scope.dr.WagaGabarytowa) ? scope.dr.WagaGabarytowa : string.Empty;
                // Missing end dates become "9999-01-01 00:00:00" and missing wholesale dates
                // "1900-01-01 00:00:00". A missing start date takes the current local time, so it
                // differs on each export. All use a 24-hour format.
                productModelView.DataPromocji = scope.dr.DataPromocji.HasValue
                    ? scope.dr.DataPromocji.Value.ToString("yyyy-MM-dd HH:mm:ss")
                    : "9999-01-01 00:00:00";
                productModelView.DataPromocjiStart = scope.dr.DataPromocjiStart.HasValue
                    ? scope.dr.DataPromocjiStart.Value.ToString("yyyy-MM-dd HH:mm:ss")
                    : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                productModelView.DataPromocjiHurt = scope.dr.DataPromocjiHurt.HasValue
                    ? scope.dr.DataPromocjiHurt.Value.ToString("yyyy-MM-dd HH:mm:ss")
                    : "1900-01-01 00:00:00";
                // With verification off, any barcode text is kept. Otherwise only a code accepted
                // by ean.IsValidEan is kept, and a rejected or missing one becomes empty.
                if (withoutVerificationEAN)
                {
                    productModelView.KodKreskowy = string.IsNullOrEmpty(scope.dr.KodKreskowy)
                        ? string.Empty
                        : scope.dr.KodKreskowy;
                }
                else
                {
                    productModelView.KodKreskowy = ean.IsValidEan(scope.dr.KodKreskowy) ? scope.dr.KodKreskowy : string.Empty;
                }

                productModelView.NumerDostawcy = scope.dr.NumerDostawcy;
                productModelView.PKWIU = !string.IsNullOrEmpty(scope.dr.PKWIU) ? scope.dr.PKWIU : string.Empty;
                productModelView.SymbolRodzica = scope.dr.Parent;
                productModelView.Symbol = scope.dr.Symbol;
                productModelView.OtherSKU = scope.dr.OtherSKU;
                // A null producer id is exported as the text "0".
                productModelView.ProducentId = scope.dr.ProducentId.GetValueOrDefault().ToString();
                productModelView.Url = !string.IsNullOrEmpty(scope.dr.Url) ? scope.dr.Url : string.Empty;
                productModelView.BestSeller = scope.dr.BestSeller;
                productModelView.DostawaGratis = scope.dr.DostawaGratis;
                productModelView.Negocjacja = scope.dr.Negocjacja;
                productModelView.Nowosc = scope.dr.Nowosc;
                productModelView.Promocja = scope.dr.Promocja;
                productModelView.PromocjaHurt = scope.dr.PromocjaHurt;
                productModelView.Start = scope.dr.Start;
                productModelView.WyborSpedytora =
                    !string.IsNullOrEmpty(scope.dr.WyborSpedytora) ? scope.dr.WyborSpedytora : string.Empty;
                productModelView.Wyprzedaz = scope.dr.Wyprzedaz;
                productModelView.Zapowiedz = scope.dr.Zapowiedz;
                productModelView.Lokalizacja = scope.dr.Lokalizacja;
                productModelView.Opis = !string.IsNullOrEmpty(scope.dr.Opis) ? scope.dr.Opis : string.Empty;
                // Only Windows-style line breaks are converted to break markup; text that already
                // uses "\n" is left unchanged.
                if (nl2br && productModelView.Opis.Contains(Environment.NewLine))
                {
                    productModelView.Opis =
                        productModelView.Opis.Replace(Environment.NewLine, "<br />");
                }

                // A null group is exported as "0", the same as a real group 0.
                productModelView.Grupa = scope.dr.Grupa.GetValueOrDefault().ToString();
                productModelView.Skrot = !string.IsNullOrEmpty(scope.dr.Skrot) ? scope.dr.Skrot : string.Empty;
                productModelView.Nazwa = !string.IsNullOrEmpty(scope.dr.Nazwa) ? scope.dr.Nazwa : string.Empty;
                productModelView.Producent = !string.IsNullOrEmpty(scope.dr.Producent) ? scope.dr.Producent : string.Empty;
                productModelView.Dostawca = !string.IsNullOrEmpty(scope.dr.Dostawca) ? scope.dr.Dostawca : string.Empty;
                productModelView.NazwaGrupy =
                    !string.IsNullOrEmpty(scope.dr.NazwaGrupy) ? scope.dr.NazwaGrupy : string.Empty;
                productModelView.JM = !string.IsNullOrEmpty(scope.dr.JM) ? scope.dr.JM : string.Empty;
                productModelView.Uwagi = !string.IsNullOrEmpty(scope.dr.Uwagi) ? scope.dr.Uwagi : string.Empty;
                productModelView.Brutto = scope.dr.Brutto.GetValueOrDefault();
                productModelView.Brutto2 = scope.dr.Brutto2.GetValueOrDefault();
                productModelView.CenaPromoHurtB = scope.dr.CenaPromoHurtB.GetValueOrDefault();
                productModelView.CenaPromoB = scope.dr.CenaPromoB.GetValueOrDefault();
                productModelView.CenaSRPB = scope.dr.CenaSRPB.GetValueOrDefault();
                productModelView.Brutto3 = scope.dr.Brutto3.GetValueOrDefault();
                productModelView.Brutto4 = scope.dr.Brutto4.GetValueOrDefault();
                productModelView.Brutto5 = scope.dr.Brutto5.GetValueOrDefault();
                productModelView.Brutto6 = scope.dr.Brutto6.GetValueOrDefault();
                productModelView.Brutto7 = scope.dr.Brutto7.GetValueOrDefault();
                productModelView.Brutto8 = scope.dr.Brutto8.GetValueOrDefault();
                productModelView.Brutto9 = scope.dr.Brutto9.GetValueOrDefault();
                productModelView.CenaZakupu = scope.dr.CenaZakupu.GetValueOrDefault();
                productModelView.Netto = scope.dr.Netto.GetValueOrDefault();
                productModelView.Netto2 = scope.dr.Netto2.GetValueOrDefault();
                productModelView.CenaPromoHurt = scope.dr.CenaPromoHurt.GetValueOrDefault();
                productModelView.CenaPromo = scope.dr.CenaPromo.GetValueOrDefault();
                productModelView.CenaSRP = scope.dr.CenaSRP.GetValueOrDefault();
                productModelView.Netto3 = scope.dr.Netto3.GetValueOrDefault();
                productModelView.Netto4 = scope.dr.Netto4.GetValueOrDefault();
                productModelView.Netto5 = scope.dr.Netto5.GetValueOrDefault();
                productModelView.Netto6 = scope.dr.Netto6.GetValueOrDefault();
                productModelView.Netto7 = scope.dr.Netto7.GetValueOrDefault();
                productModelView.Netto8 = scope.dr.Netto8.GetValueOrDefault();
                productModelView.Netto9 = scope.dr.Netto9.GetValueOrDefault();
                productModelView.StawkaVAT = scope.dr.StawkaVAT.GetValueOrDefault();
                productModelView.StawkaVATZakupu = scope.dr.StawkaVATZakupu.GetValueOrDefault();
                productModelView.SymbolVAT = scope.dr.SymbolVAT;
                productModelView.SymbolVATZakupu = scope.dr.SymbolVATZakupu;
                // Each empty or null currency defaults to "PLN" independently of the others.
                productModelView.Waluta = string.IsNullOrEmpty(scope.dr.Waluta) ? "PLN" : scope.dr.Waluta;
                productModelView.Waluta2 = string.IsNullOrEmpty(scope.dr.Waluta2) ? "PLN" : scope.dr.Waluta2;
                productModelView.Waluta3 = string.IsNullOrEmpty(scope.dr.Waluta3) ? "PLN" : scope.dr.Waluta3;
                productModelView.Waluta4 = string.IsNullOrEmpty(scope.dr.Waluta4) ? "PLN" : scope.dr.Waluta4;
                productModelView.Waluta5 = string.IsNullOrEmpty(scope.dr.Waluta5) ? "PLN" : scope.dr.Waluta5;
                productModelView.Waluta6 = string.IsNullOrEmpty(scope.dr.Waluta6) ? "PLN" : scope.dr.Waluta6;
                productModelView.Waluta7 = string.IsNullOrEmpty(scope.dr.Waluta7) ? "PLN" : scope.dr.Waluta7;
                productModelView.Waluta8 = string.IsNullOrEmpty(scope.dr.Waluta8) ? "PLN" : scope.dr.Waluta8;
                productModelView.Waluta9 = string.IsNullOrEmpty(scope.dr.Waluta9) ? "PLN" : scope.dr.Waluta9;
                // A status id replaces the text only when the option is on, statuses are loaded,
                // the source stock is exactly zero (not null, and not the adjusted stan), and the
                // availability text matches a status name. Otherwise the raw text, or an empty
                // string, is exported.
                if (availabilityField && lCzasRealizacji.Count > 0 &&
                    scope.dr.Stan == default(decimal) && scope.dr.Stan.HasValue &&
                    !string.IsNullOrEmpty(scope.dr.OpisDostepnosci) &&
                    lCzasRealizacji.Where(scope.MatchesAvailability).Count() > 0)
                {
                    // The condition above has already found a match with the same comparison, so
                    // FirstOrDefault returns a status here, not null.
                    var czasRealizacji = lCzasRealizacji
                        .Where(scope.MatchesAvailabilityName)
                        .FirstOrDefault();
                    productModelView.OpisDostepnosci = czasRealizacji.stp_SklepId.ToString();
                }
                else
                {
                    productModelView.OpisDostepnosci = !string.IsNullOrEmpty(scope.dr.OpisDostepnosci)
                        ? scope.dr.OpisDostepnosci
                        : string.Empty;
                }

                productModelView.IdCzasNiema = form.ResolveCzasSku(scope.dr.IdCzasNieMa);
                productModelView.IdCzasJest = form.ResolveCzasSku(scope.dr.IdCzasJest);
                // Whitespace-only values count as empty here, unlike the IsNullOrEmpty checks used
                // for most text above.
                productModelView.CzasRealizacjiWartoscDostepny = !string.IsNullOrWhiteSpace(scope.dr.CzasWartoscDostepny)
                    ? scope.dr.CzasWartoscDostepny.ToString()
                    : string.Empty;
                productModelView.CzasRealizacjiWartoscNiedostepny = !string.IsNullOrWhiteSpace(scope.dr.CzasWartoscNiedostepny)
                    ? scope.dr.CzasWartoscNiedostepny.ToString()
                    : string.Empty;
                // Only the date part of the delivery date is exported; the time of day is dropped.
                productModelView.Dostawa = scope.dr.Dostawa.ToString("yyyy-MM-dd");
                productModelView.MetaDescription = scope.dr.MetaDescription;
                productModelView.MetaKeywords = scope.dr.MetaKeywords;
                productModelView.MetaTitle = scope.dr.MetaTitle;
                productModelView.Tag = scope.dr.Tag;
                productModelView.MinimalnaIlosc = minimalnaIlosc;
                productModelView.Pochodzenie = scope.dr.Pochodzenie;
                productModelView.KodCN = scope.dr.KodCN;
                productModelView.PoleDodatkowe1 = !string.IsNullOrWhiteSpace(scope.dr.PoleDodatkowe1)
                    ? scope.dr.PoleDodatkowe1
                    : string.Empty;
                productModelView.PoleDodatkowe2 = !string.IsNullOrWhiteSpace(scope.dr.PoleDodatkowe2)
                    ? scope.dr.PoleDodatkowe2
                    : string.Empty;
                productModelView.PoleDodatkowe3 = !string.IsNullOrWhiteSpace(scope.dr.PoleDodatkowe3)
                    ? scope.dr.PoleDodatkowe3
                    : string.Empty;
                productModelView.PoleDodatkowe4 = !string.IsNullOrWhiteSpace(scope.dr.PoleDodatkowe4)
                    ? scope.dr.PoleDodatkowe4
                    : string.Empty;
                // Reached only after every step above succeeded; a product that throws earlier is
                // never added.
                xProdukty.Add(productModelView);
            }
            catch (Exception)
            {
                // The error is logged with the product symbol and the method returns normally, so
                // the caller goes on to the next product.
                form.evLog.WriteEntry("Problem z artykułem " + scope.dr.Symbol, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Because | binds tighter than &amp;&amp;, this reads Eksport &amp;&amp; (Brutto &gt; 0 |
        /// withoutPrice): exported rows pass when they have a gross price or when prices are not
        /// required.
        /// </summary>
        internal bool IsExportable(ProductModelView a)
        {
            return a.Eksport && a.Brutto > decimal.Zero | withoutPrice;
        }

        internal bool IsMissingPrice(ProductModelView a)
        {
            // Sets never count as missing a price; an exported item with zero gross price counts
            // only while withoutPrice is off.
            return a.Eksport && a.Typ != "set" && (a.Brutto == decimal.Zero && !withoutPrice);
        }
    }

    /// <summary>
    /// Created for each product in AddProduct; dr must be set before either predicate runs.
    /// </summary>
    private sealed class AvailabilityScope
    {
        public ProductViewModel dr;

        internal bool MatchesAvailability(statusy_produktu a)
        {
            // Case and surrounding spaces are ignored: a status named " W magazynie " matches the
            // text "w magazynie".
            return a.stp_Nazwa.Trim().ToLower() == dr.OpisDostepnosci.Trim().ToLower();
        }

        /// <summary>
        /// Same comparison as MatchesAvailability; AddProduct uses one to test for a match and this
        /// one to fetch it.
        /// </summary>
        internal bool MatchesAvailabilityName(statusy_produktu a)
        {
            return a.stp_Nazwa.Trim().ToLower() == dr.OpisDostepnosci.Trim().ToLower();
        }
    }

    private sealed class SetScope
    {
        public ProductModelView dr;

        public Func<ProductModelView, bool> setFilter;

        /// <summary>
        /// Example: for dr.Symbol "ABC", an exported row with SymbolRodzica "ABC", type "set" and
        /// symbol "ABC-2" matches; a symbol "X-1" does not, even with the right parent.
        /// </summary>
        internal bool IsSetVariant(ProductModelView a)
        {
            return a.Eksport && a.SymbolRodzica == dr.Symbol && a.Typ == "set" && a.Symbol.Contains(dr.Symbol);
        }

        internal bool MatchesSymbol(w_cechy.Product a)
        {
            // Exact, case-sensitive match between a feature product and the set held in dr.
            return a.Symbol == dr.Symbol;
        }
    }

    private sealed class SymbolLookupScope
    {
        public string sym;

        internal bool MatchesSymbol(ProductViewModel p)
        {
            // Ordinal ignore-case comparison: "ab-1" matches "AB-1", with no culture rules
            // applied.
            return string.Equals(p.Symbol, sym, StringComparison.OrdinalIgnoreCase);
        }
    }

    private sealed class SymbolSearchScope
    {
        public string sym;

        internal bool MatchesSymbol(ProductViewModel p)
        {
            // Same case-insensitive ordinal comparison as SymbolLookupScope.
            return string.Equals(p.Symbol, sym, StringComparison.OrdinalIgnoreCase);
        }
    }

    private sealed class PackageScope
    {
        public w_produkty form;

        public string paczkaSK;
    }

    private sealed class ImportProductScope
    {
        public ImportProduct dr;

        public Func<ProductViewModel, bool> symbolFilter;

        internal bool MatchesSymbol(ProductViewModel x)
        {
            // Case-sensitive match between a product row and the imported row's symbol.
            return x.Symbol == dr.Symbol;
        }
    }

    private sealed class VirtualLinkScope
    {
        public int _produkt;

        public int _wirtualny;
    }

    private sealed class ProductIdLookupScope
    {
        public int _id;

        public Func<ProductViewModel, bool> idFilter;

        internal bool MatchesId(ProductViewModel a)
        {
            // Matches by numeric id only; several rows with the same id, such as variants, all
            // match.
            return a.Id == _id;
        }
    }

    private sealed class ProductIdSearchScope
    {
        public int _id;

        public Func<ProductViewModel, bool> idFilter;

        internal bool MatchesId(ProductViewModel a)
        {
            return a.Id == _id;
        }
    }

    private sealed class GridRowScope
    {
        public GridViewRowInfo drv;

        public int id;

        /// <summary>
        /// A product row must match both the id and the text of the grid row's "symbol" cell, so
        /// rows that share an id are told apart by symbol.
        /// </summary>
        internal bool MatchesRow(ProductViewModel a)
        {
            return a.Id == id && a.Symbol == drv.Cells["symbol"].Value.ToString();
        }
    }

    private sealed class ProductPriceScope
    {
        public int id;

        public ProductViewModel xProduct;

        internal bool MatchesId(ProductViewModel a)
        {
            return a.Id == id;
        }
    }

    private sealed class GroupPriceScope
    {
        public grupy_kontrahentow g;

        public ProductPriceScope productScope;

        internal bool MatchesIndividualPrice(cennik_indywidualny a)
        {
            // An individual price applies when it belongs to this customer group and to the
            // product's IdP article.
            return a.ID_GRUPY == g.ID_GRUPY && a.ID_ARTYKULU == productScope.xProduct.IdP;
        }

        /// <summary>
        /// Matches a group price by customer group and then by product category.
        /// </summary>
        internal bool MatchesGroupPrice(cena_grupy a)
        {
            if (a.ID_GRUPY == g.ID_GRUPY)
            {
                var idKategorii = a.ID_KATEGORII;
                var grupa = productScope.xProduct.Grupa;
                // A product without a group never matches, even a price for category 0, because
                // HasValue must also be true; the & evaluates both sides.
                return idKategorii == grupa.GetValueOrDefault() & grupa.HasValue;
            }

            return false;
        }
    }

    private sealed class ProductIdFilterScope
    {
        public int _id;

        public Func<ProductViewModel, bool> idFilter;

        internal bool MatchesId(ProductViewModel a)
        {
            // Matches by numeric id only, like the other id scopes.
            return a.Id == _id;
        }
    }

    private sealed class SkuScope
    {
        public string sku;

        internal bool MatchesWarehouse(ExportWarehouse a)
        {
            // Exact match between a warehouse entry's symbol and the held SKU.
            return a.Symbol == sku;
        }

        internal bool IsChild(ProductViewModel a)
        {
            // Finds the variants whose Parent equals the SKU, compared case-sensitively.
            return a.Parent == sku;
        }
    }

    private sealed class VirtualUnlinkScope
    {
        public int _produkt;

        public int _wirtualny;
    }

    private sealed partial class ClickedRowScope
    {
        public GridViewCellEventArgs e;

        public RadGridView dg;

        public long pskId;

        public int programId;

        internal bool MatchesCurrentRow(ProductViewModel a)
        {
            // Matches the product row for the clicked grid row: same program id and the same text
            // as that row's "tw_Symbol" cell, read through e.RowIndex from dg.
            return a.Id == programId && a.Symbol == dg.Rows[e.RowIndex].Cells["tw_Symbol"].Value.ToString();
        }
    }
}
