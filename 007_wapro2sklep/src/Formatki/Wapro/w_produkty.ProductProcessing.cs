/*
 * Builds one product record for the shop export from a single product view row and returns it to
 * the caller. Most values are copied from the row. Extra data is pulled in along the way:
 * per-warehouse stock, kit components with a split price, extra description fields, category links
 * and images. Settings are read from the form's fields, such as lProdukty, uProdukty,
 * exportAtrybutu, separatorAtrybutu and evLog. The update type chosen part way through (Szybka or
 * Dokladna) decides whether the costly extra-field, category and image queries run at all. Every
 * failure is written to evLog when it is set, and processing goes on or stops early without
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.model;
using bralaVik.Helpers.New;
using Eksport = ixraLio.Eksport;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : RadForm
    {
            #region "Przetwarzanie Artykułu"
        /// <summary>
        /// Returns the filled ProduktInput even when a step fails, because every failure is caught
        /// and logged. The caller therefore gets a partly filled object, never an exception.
        /// typAktualizacji is the out result that reports whether the record needs the Szybka or
        /// the Dokladna update. The sections that query extra fields, categories and images run
        /// only for Dokladna.
        /// </summary>
        Eksport.Interface.Produkt.ProduktInput EksportProduktPrzetworz(ixraLio.Data.S2S.ProductModelView dr, SqlConnection lConn, string wyborZnacznika, string typDost, string typNieDost, string czasDost, string czasNieDost, bool czyKatAsortyment2, string imgSuffix, string imgWyklucz, int imgRozmiarLoga, bool uploadGroupPrice, out Eksport.produkt.TypAktualizacji typAktualizacji)
        {
            Eksport.Interface.Produkt.ProduktInput produktInput = new Eksport.Interface.Produkt.ProduktInput();
            // Set before the try so the out parameter has a value on every path. If an exception
            // is thrown before the update-type section, the caller receives Szybka.
            typAktualizacji = Eksport.produkt.TypAktualizacji.Szybka;
            try
            {
                #region "Init"
                bool wSklepie = false;
                bool p_AtrybutFound = false;

                // Negative stock and reservation values from the row are clamped to zero, so a
                // Stan of -3 becomes 0. stan later drives availability, visibility and the
                // availability status.
                decimal stan = dr.Stan < 0 ? 0 : dr.Stan;
                decimal rezerwacja = dr.Rezerwacja < 0 ? 0 : dr.Rezerwacja;

                // The warehouse stock query is a template kept in the program's configuration. {0}
                // receives the warehouse list held in jakieMagazyny and {1} the product id. Its
                // result table "san" is read in the linked-warehouse section further down,
                // filtered by the stange_tw column.
                string queryMagazynows = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "emo.sklep.tw_magazyny_stan");
                string magazyny = jakieMagazyny;

                DataSet ds = new DataSet();
                string queryKomplet = string.Format(queryMagazynows, magazyny, dr.Id.ToString());
                SqlDataAdapter adapterSAN = new SqlDataAdapter(queryKomplet, lConn);
                // Fill opens lConn if it is closed and closes it again afterwards, so the
                // connection is left in the state it was found in.
                adapterSAN.Fill(ds, "san");


                // _NowyZestaw and xmlKomplet carry kit data to the stock section. The list holds
                // the components with their split prices, and the string holds their XML form.
                List<Eksport.Interface.Produkt.Zestaw> _NowyZestaw = new List<Eksport.Interface.Produkt.Zestaw>();
                wSklepie = dr.Wsklepie ? true : false;
                string xmlKomplet = string.Empty;
                string p_Atrybut = string.Empty;
                string p_Atrybut2 = string.Empty;
                string p_Wartosc = string.Empty;
                string p_Wartosc2 = string.Empty;

                string SymbolRodzica = string.Empty;
                // A product not flagged as in the shop can inherit the flag from its parent. When
                // a separator is set and the symbol contains it, the text before the first
                // separator is looked up in lProdukty. Convert.ToChar throws when
                // separatorAtrybutu is not exactly one character, and that exception lands in the
                // outer catch.
                if (!wSklepie && separatorAtrybutu != string.Empty && dr.Symbol.Contains(separatorAtrybutu))
                {
                    string[] _tmpJest = dr.Symbol.ToString().Split(Convert.ToChar(separatorAtrybutu));
                    // Each product whose symbol matches overwrites wSklepie and SymbolRodzica, so
                    // with duplicates the last match wins. With no match, both keep their earlier
                    // values. SymbolRodzica ends up holding the parent's SklepId as text.
                    foreach (lormeVan.Get.Produkty.ProductViewModel modelrow in lProdukty.Where(p => p.Symbol == _tmpJest[0]))
                    {
                        wSklepie = modelrow.WSklepie;
                        SymbolRodzica = modelrow.SklepId.ToString();
                    }
                }

                if (exportAtrybutu == true)
                {

                    // Only the first lProdukty row that shares this row's TowarId is used, because
                    // of the break. p_AtrybutFound records that such a row was found and later
                    // becomes czyProduktMaAtrybuty.
                    foreach (lormeVan.Get.Produkty.ProductViewModel tmpRow in lProdukty.Where(p => p.TowarId == dr.TowarId))
                    {
                        p_AtrybutFound = true;
                        p_Atrybut = tmpRow.Atrybut;
                        p_Atrybut2 = tmpRow.Atrybut2;
                        p_Wartosc = tmpRow.Wartosc;
                        p_Wartosc2 = tmpRow.Wartosc2;
                        break;
                    }
                }
                else
                {
                    p_AtrybutFound = false;
                }

                #endregion

                #region "Zestaw"
                xmlKomplet = "<zestaw>";
                // Only kit products (Typ "K") get a component list. Their XML is wrapped in a
                // CDATA section that is closed after the loop.
                if (dr.Typ == "K")
                {
                    xmlKomplet = "<zestaw><![CDATA[";
                    try
                    {

                        // The component query template takes the product id as {0} and the shop
                        // symbol setting as {1}. Its rows are mapped to MakeSet, which gives each
                        // component's symbol (tw_Symbol) and quantity (kpl_Liczba).
                        string query = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "emo.sklep.tw_symbol");

                        string fullSQLKomplet = string.Format(query, dr.Id.ToString(), uProdukty.SklepSymbolProduktu);

                        if (fullSQLKomplet != string.Empty)
                        {
                            using (emow2s db = new emow2s(lConn.ConnectionString))
                            {
                                foreach (var row in db.Database.SqlQuery<MakeSet>(fullSQLKomplet))
                                {


                                    // Each component is matched to a shop product by symbol. When
                                    // none matches, ShopId stays 0 and Price stays null, so that
                                    // component takes no part in the price split below.
                                    lormeVan.Get.Produkty.ProductViewModel wRow = lProdukty.Where(p => p.Symbol == row.tw_Symbol).FirstOrDefault();
                                    long sklepId = 0;
                                    decimal sklepKPL = row.kpl_Liczba;
                                    if (wRow != null)
                                    {
                                        // SklepId is nullable here. A null value throws, and the
                                        // catch below then empties xmlKomplet, while the
                                        // components already added to _NowyZestaw remain.
                                        sklepId = wRow.SklepId.Value;
                                    }

                                    // Qty is the floor of the kit quantity, so 2.7 becomes 2. The
                                    // XML written below still carries the unrounded kpl_Liczba.
                                    _NowyZestaw.Add(new Eksport.Interface.Produkt.Zestaw()
                                    {
                                        Qty = (int)Math.Floor(sklepKPL),
                                        ShopId = sklepId,
                                        SKU = row.tw_Symbol,
                                        Price = wRow == null ? (decimal?)null : wRow.Brutto
                                    });
                                    // The symbol's own CDATA end is split, so it does not close the
                                    // kit's outer CDATA section.
                                    xmlKomplet += string.Format(@"<produkt>
                                    <symbol><![CDATA[{0}]]></symbol>
                                    <ilosc>{1}</ilosc>
                                    <id>{2}</id>
                                    </produkt>", HttpUtility.HtmlEncode(row.tw_Symbol), row.kpl_Liczba, sklepId).Replace("]]>", "]]]]><![CDATA[>");
                                }
                            }


                            if (_NowyZestaw.Count > 0)
                            {
                                // Sum over nullable decimals skips components without a price and
                                // yields 0 when none has one, so sum.Value below always has a
                                // value. The price split runs only when the summed unit prices are
                                // positive.
                                var sum = _NowyZestaw.Sum(p => p.Price);
                                if (sum > 0)
                                {
                                    // The kit's gross price dr.Brutto is shared out by qty × unit
                                    // price divided by the sum of unit prices, then divided by Qty
                                    // to give a price per unit. Example with Brutto 100: component
                                    // A has Qty 1 and Price 10, B has Qty 1 and Price 30, so the
                                    // sum is 40. A becomes round(10/40 × 100/1, 2) = 25, and B
                                    // becomes 75.
                                    foreach (Eksport.Interface.Produkt.Zestaw zRow in _NowyZestaw)
                                    {
                                        decimal qty = zRow.Qty;
                                        decimal? _price = zRow.Price;
                                        decimal? productPrice = _price.HasValue ? qty * _price.GetValueOrDefault() : (decimal?)null;
                                        decimal? total = productPrice.GetValueOrDefault();
                                        decimal? productPriceTotal = total;
                                        decimal d2 = 0;
                                        // Components with no price, or with a qty × price that is
                                        // not positive, keep their original Price. Since that
                                        // product must be positive to get here, Qty is never zero
                                        // when the division below runs.
                                        if (productPriceTotal.GetValueOrDefault() > d2 && productPriceTotal.HasValue)
                                        {
                                            decimal wartoscUltima = productPrice.Value / sum.Value;
                                            zRow.Price = Math.Round(wartoscUltima * (dr.Brutto / zRow.Qty), 2);
                                        }
                                    }
                                }
                            }
                        }
                        // Closes the CDATA section and the element opened for kits. This line is
                        // also reached when the formatted component query is empty, which gives an
                        // empty kit.
                        xmlKomplet += "]]></zestaw>";
                    }
                    catch (Exception ex)
                    {
                        // On any failure while building the kit, the XML is cleared to an empty
                        // string, but the rest of the product is still processed.
                        if (evLog != null)
                            evLog.WriteEntry("XML_ZESTAW error:" + ex.Message, EventLogEntryType.Error);
                        xmlKomplet = string.Empty;
                    }

                }
                #endregion

                #region "Typ produktu"
                // Type VP maps to Atrybut, UP maps to Wirtualny, and any other type, K included,
                // maps to Produkt. The Atrybut type later changes p_PN, the attribute data,
                // whether extra fields and categories are loaded, and the symbol used for images.
                if (dr.Typ == "VP")
                {
                    produktInput.Typ = Eksport.Interface.Produkt.ProduktInput.TypProduktu.Atrybut;
                }
                else if (dr.Typ == "UP")
                {
                    produktInput.Typ = Eksport.Interface.Produkt.ProduktInput.TypProduktu.Wirtualny;
                }
                else
                {
                    produktInput.Typ = Eksport.Interface.Produkt.ProduktInput.TypProduktu.Produkt;
                }
                #endregion

                #region "Typ aktualizacji"
                // metodaAktualizacji 2 always gives Szybka. Method 3 gives Szybka only when
                // wSklepie is true, and that flag may have been inherited from the parent above.
                // Every other value gives Dokladna, and so does method 3 when wSklepie is false.
                if (this.metodaAktualizacji == 2 || (this.metodaAktualizacji == 3 && wSklepie))
                {
                    typAktualizacji = Eksport.produkt.TypAktualizacji.Szybka;
                }
                else
                {
                    typAktualizacji = Eksport.produkt.TypAktualizacji.Dokladna;
                }

                // Group prices are fetched per product only when requested. Otherwise an empty
                // list is set, so Prices is never left unset by this method.
                if (uploadGroupPrice == true)
                {
                    produktInput.Prices = SetPriceforProduct((int)dr.Id, dr.Symbol);

                }
                else
                {
                    produktInput.Prices = new List<Eksport.Interface.Produkt.GroupPrice>();
                }

                // These locals feed the Wlasciwosci block. dr.Id is cast to int, and that _Id is
                // reused later to filter the mapping-table category links.
                long p_AtrybutId = dr.AtrybutId;
                int _Id = (int)dr.Id;
                int p_Wirtualny = dr.Wirtualny;
                long SklepId = dr.SklepId;
                decimal Waga = dr.Waga;
                decimal Wysokosc = dr.Wysokosc;
                decimal Szerokosc = dr.Szerokosc;
                decimal Glebokosc = dr.Glebokosc;
                bool ProductsWithOutVerificationEAN = uProdukty.ProductsWithOutVerificationEAN;


                // When ProductsWithOutVerificationEAN is set, any non-blank barcode is passed on
                // as it is; otherwise a barcode is kept only if IsValidEan accepts it, and is
                // empty if not. For Atrybut products, p_PN carries the parent symbol and p_PNcecha
                // the variant's own symbol. Other products use their own symbol and an empty
                // p_PNcecha. KategoriaId starts as "0" and is replaced in the category section
                // when a link is found.
                produktInput.Wlasciwosci = new Eksport.Interface.Produkt.Properties()
                {
                    SK = dr.SK,
                    DiffrentPromotionInShoper = uProdukty.DiffrentPromotionInShoper,
                    czyProduktMaAtrybuty = p_AtrybutFound,
                    Flaga = string.Empty,
                    FlagaWartosc = string.Empty,
                    Gabaryt = dr.Gabaryt,
                    GabarytWeight = dr.GabarytWeight,
                    KategoriaId = "0",
                    p_AtrybutId = p_AtrybutId,
                    p_DataPromocji = dr.DataPromocji.ToString(),
                    p_DataPromocjiStart = dr.DataPromocjiStart.ToString(),
                    p_DataPromocjiHurt = string.Empty,
                    p_Id = _Id,
                    Produkt = _Id,
                    p_KluczObcy = dr.Id.ToString(),
                    p_KluczObcyRodzic = SymbolRodzica,
                    p_kodkreskowy = ProductsWithOutVerificationEAN ? string.IsNullOrWhiteSpace(dr.KodKreskowy) ? string.Empty : (dr.KodKreskowy) : ixraLio.objekty.ean.IsValidEan(dr.KodKreskowy) ? dr.KodKreskowy.ToString() : string.Empty,
                    p_NumerDostawcy = dr.NumerDostawcy,
                    p_PKWIU = string.Empty,
                    p_OtherSKU = dr.OtherSKU,
                    p_PN = produktInput.Typ == Eksport.Interface.Produkt.ProduktInput.TypProduktu.Atrybut ? dr.SymbolRodzica.ToString() : dr.Symbol,
                    p_PNcecha = produktInput.Typ == Eksport.Interface.Produkt.ProduktInput.TypProduktu.Atrybut ? dr.Symbol : string.Empty,
                    p_Waga = Waga,
                    p_Wirtualny = p_Wirtualny,
                    pro_KluczObcy = dr.ProducentId.ToString(),
                    SklepId = SklepId,
                    symbolRodzica = dr.SymbolRodzica,

                    p_Wysokosc = Wysokosc,
                    p_Szerokosc = Szerokosc,
                    p_Glebokosc = Glebokosc,
                };

                #endregion

                #region "Atrybut Produktu"
                // p_PromocjaHurt and p_Wyprzedaz are fixed to false and p_WyborSpedytora to empty.
                // The other flags and the extra fields are copied from the row.
                produktInput.AtrybutyProduktu = new Eksport.Interface.Produkt.ProduktNa()
                {
                    p_BestSeller = dr.BestSeller,
                    p_DostawaGratis = dr.DostawaGratis,
                    p_Negocjuj = dr.Negocjacja,
                    p_Nowosc = dr.Nowosc,
                    p_Promocja = dr.Promocja,
                    p_PromocjaHurt = false,
                    p_Start = dr.Start,
                    p_WyborSpedytora = string.Empty,
                    p_Wyprzedaz = false,
                    p_Zapowiedz = dr.Zapowiedz,
                    Lokalizacja = dr.Lokalizacja,
                    Pochodzenie = dr.Pochodzenie,
                    KodCN = dr.KodCN,
                    PoleDodatkowe1 = dr.PoleDodatkowe1,
                    PoleDodatkowe2 = dr.PoleDodatkowe2,
                    PoleDodatkowe3 = dr.PoleDodatkowe3,
                    PoleDodatkowe4 = dr.PoleDodatkowe4,
                };


                #endregion

                #region "Atrybuty Cechy"

                // Variant products take their own two attribute names and values from the row,
                // with slots 3 to 5 left empty. Other products get Wariant and Wariant2 from the
                // lProdukty row found during Init; these are empty strings when no such row was
                // found. With exportAtrybutu off, Atrybut is not set here.
                if (produktInput.Typ == Eksport.Interface.Produkt.ProduktInput.TypProduktu.Atrybut)
                {

                    produktInput.Atrybut = new Eksport.Interface.Produkt.Atrybut()
                    {
                        Nazwa = dr.Atrybut,
                        Nazwa2 = dr.Atrybut2,
                        Nazwa3 = string.Empty,
                        Nazwa4 = string.Empty,
                        Nazwa5 = string.Empty,
                        Wartosc = dr.Wartosc,
                        Wartosc2 = dr.Wartosc2,
                        Wartosc3 = string.Empty,
                        Wartosc4 = string.Empty,
                        Wartosc5 = string.Empty,
                        SeparatorAtrybutu = separatorAtrybutu,
                        variantImage = "none"
                    };
                }
                else if (exportAtrybutu == true)
                {
                    produktInput.Atrybut = new Eksport.Interface.Produkt.Atrybut()
                    {
                        SeparatorAtrybutu = separatorAtrybutu,
                        Wariant = new Eksport.Interface.Produkt.Wariant()
                        {
                            Name = p_Atrybut,
                            Value = p_Wartosc,
                        },
                        Wariant2 = new Eksport.Interface.Produkt.Wariant()
                        {
                            Name = p_Atrybut2,
                            Value = p_Wartosc2,
                        }
                    };
                }

                #endregion

                #region "Opis Produktu"
                int groupId = 0;
                // A group code that does not parse as an integer leaves groupId at 0.
                int.TryParse(dr.Grupa, out groupId);
                // This pattern only checks whether the description contains anything that looks
                // like a tag. The image rewriting below runs only when it does.
                Regex regHTML = new Regex(@"<(\/?[A-Z0-9]*?)[^<>]*?(\/?)>", RegexOptions.IgnoreCase);

                string description = dr.Opis.ToString();
                if (regHTML.Match(description).Success == true)
                {
                    string tmpDesc = description;
                    // For each img tag whose captured source contains "http" or "www", every
                    // occurrence of the whole matched tag is replaced by the source text alone.
                    // The replacements are made on a copy, so the matches taken from the original
                    // description stay consistent.
                    foreach (Match match in Regex.Matches(description, @"(<img[\s]src=""?)([\w\d\-\\/^""\s]*)(""?/?>)"))
                    {
                        if (match.Groups[2].Value.Contains("http") == true || match.Groups[2].Value.Contains("www") == true)
                        {
                            tmpDesc = tmpDesc.Replace(match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value,
                                        "" + match.Groups[2].Value + "");
                        }
                    }
                    description = tmpDesc;
                    tmpDesc = null;
                }

                // The SEO fields are sent only when SEOERP is set and go out empty otherwise. The
                // language is fixed to pl_PL.
                produktInput.Opis = new Eksport.Interface.Produkt.Description()
                {
                    FullName = dr.FullName,
                    Jezyk = "pl_PL",
                    MetaDescription = uProdukty.SEOERP == true ? dr.MetaDescription : string.Empty,
                    MetaKeywords = uProdukty.SEOERP == true ? dr.MetaKeywords : string.Empty,
                    MetaTag = uProdukty.SEOERP == true ? dr.Tag : string.Empty,
                    MetaTitle = uProdukty.SEOERP == true ? dr.MetaTitle : string.Empty,
                    p_Dystrybutor = dr.Dostawca,
                    p_Grupa = dr.NazwaGrupy,
                    p_GrupaId = groupId,
                    p_JM = dr.JM,
                    p_Nazwa = dr.Nazwa,
                    p_Opis = description,
                    p_Producent = dr.Producent,
                    p_Skrot = dr.Skrot,
                    p_Uwaga = dr.Uwagi
                };

                #endregion

                #region "Powiązany magazyn"
                ixraLio.ERP.web.cmagazyn mag = new ixraLio.ERP.web.cmagazyn();
                // Only stock rows for this product id are used, one row per warehouse. The columns
                // san (stock) and service_status_order_value (reserved) are parsed, and text that
                // does not parse counts as 0. With stanBezRezerwacji set, the quantity is the raw
                // stock; otherwise reservations are subtracted. For example, 10 and 3 give 7, and
                // 2 and 5 give -3, because nothing clamps the value here.
                foreach (DataRow drs in ds.Tables["san"].Select(string.Format("stange_tw={0}", dr.Id.ToString())))
                {
                    decimal _san = decimal.Zero;
                    decimal.TryParse(drs["san"].ToString(), out _san);
                    decimal _rez = decimal.Zero;
                    decimal.TryParse(drs["service_status_order_value"].ToString(), out _rez);
                    decimal n_San = this.stanBezRezerwacji ? _san : _san - _rez;


                    ixraLio.ERP.web.webMagazynCecha webMagazyn = new ixraLio.ERP.web.webMagazynCecha();
                    webMagazyn.Ilosc = n_San.ToString();
                    webMagazyn.Rezerwacja = drs["service_status_order_value"].ToString();
                    webMagazyn.Stan = drs["san"].ToString();
                    webMagazyn.Kod = dr.Symbol.ToString();
                    webMagazyn.Magazyn = drs["Magazyn"].ToString();
                    // mag_glowny is converted through its text form, so it must read as True or
                    // False. Any other text throws, and the outer catch handles it.
                    webMagazyn.Mag_Glowny = Convert.ToBoolean(drs["mag_glowny"].ToString());
                    mag.Magazyny.Add(webMagazyn);
                }
                #endregion

                #region "Stan Produktu"

                decimal minOrder = dr.MinimalnaIlosc;

                // Delivery time texts fall back to the method's parameters when the row has none.
                // p_Dostepny is true only for positive stock. p_Widok is true for positive stock
                // or when ukryjNiedostepne is off, so zero stock with ukryjNiedostepne on hides
                // the product unless the default visibility below overrides it. Ilosc uses the
                // clamped row stock, not the per-warehouse figures.
                produktInput.Stan = new Eksport.Interface.Produkt.Stock()
                {
                    czasDost = string.IsNullOrEmpty(dr.CzasRealizacjiWartoscDostepny) ? (string)czasDost : dr.CzasRealizacjiWartoscDostepny,
                    czasNieDost = string.IsNullOrEmpty(dr.CzasRealizacjiWartoscNiedostepny) ? (string)czasNieDost : dr.CzasRealizacjiWartoscNiedostepny,
                    Dostawa = dr.Dostawa.ToString(),
                    Ilosc = stan,
                    Magazyn = mag,
                    p_Dostepny = (stan > decimal.Zero ? true : false),
                    p_Widok = (stan > decimal.Zero || ukryjNiedostepne == false ? true : false)

                };
                produktInput.Stan.p_CzasDostepnosci = "";
                produktInput.Stan.p_MinOrder = minOrder.ToString();
                produktInput.Stan.p_Rezerwacja = rezerwacja;
                produktInput.Stan.p_StatusDostepnosci = dr.OpisDostepnosci;
                // An empty id or "-1" means the row has no availability type of its own, so the
                // method's parameter is used instead.
                produktInput.Stan.typDost = string.IsNullOrEmpty(dr.IdCzasJest) || dr.IdCzasJest == "-1" ? typDost : dr.IdCzasJest;
                produktInput.Stan.typNieDost = string.IsNullOrEmpty(dr.IdCzasNiema) || dr.IdCzasNiema == "-1" ? typNieDost : dr.IdCzasNiema;
                produktInput.Stan.xmlKomplet = xmlKomplet;
                produktInput.Stan.NowyZestaw = _NowyZestaw;

                // A configured default visibility replaces the stock-based p_Widok computed above.
                if (this.uProdukty.CzyDomyslnaWartoscWidocznosc == true)
                {
                    produktInput.Stan.p_Widok = this.uProdukty.DomyslnaWartoscWidocznosc;
                }

                // The status follows stock: positive stock takes typDost, otherwise typNieDost,
                // and an empty result becomes "signal_red". This must run after typDost and
                // typNieDost are resolved above.
                produktInput.Stan.p_CzasDostepnosci = stan > decimal.Zero ? produktInput.Stan.typDost : produktInput.Stan.typNieDost;
                if (produktInput.Stan.p_CzasDostepnosci == string.Empty)
                    produktInput.Stan.p_CzasDostepnosci = "signal_red";


                #endregion

                #region "Cena Produktu"
                decimal cenaDetal = dr.Brutto;
                decimal cenaHurt = dr.Brutto2;
                decimal cenaHurtPromo = 0;

                decimal cenaBrutto3 = dr.CenaPromoB;
                decimal cenaBrutto4 = dr.CenaSRPB;
                decimal cenaBrutto5 = dr.Brutto3;
                decimal cenaBrutto6 = dr.Brutto4;
                decimal cenaBrutto7 = dr.Brutto5;
                decimal cenaBrutto8 = dr.Brutto6;
                decimal cenaBrutto9 = dr.Brutto7;
                decimal cenaBrutto10 = dr.Brutto8;
                decimal cenaBrutto11 = dr.Brutto9;

                decimal CennkaZakut = dr.CenaZakupu;
                // The gross purchase price is derived from the net purchase price and the purchase
                // VAT rate, rounded to two decimal places. The gross sets in both branches below
                // use it.
                decimal CennkaZakutBrutto = Math.Round((dr.CenaZakupu * (1 + (dr.StawkaVATZakupu / 100))), 2);


                decimal cenaNetto = dr.Netto;
                decimal cenaNetto2 = dr.Netto2;
                decimal cenaNettoPromo = dr.CenaPromo;
                decimal cenaNetto15 = dr.CenaSRP;

                decimal cenaNetto12 = dr.Netto3;
                decimal cenaNetto13 = dr.Netto4;
                decimal cenaNetto14 = dr.Netto5;
                decimal cenaNetto16 = dr.Netto6;
                decimal cenaNetto17 = dr.Netto7;
                decimal cenaNetto18 = dr.Netto8;
                decimal cenaNetto19 = dr.Netto9;




                // With aktEksportBrutto set, both the Brutto and Netto price sets get the same
                // gross figures. Otherwise Netto takes the net columns and the net purchase price.
                // In both branches a promotional price is sent only when dr.Promocja is set, and
                // is 0 otherwise. p_CenaHurtPromo is 0 in every case, since cenaHurtPromo keeps
                // its starting value of 0.
                if (aktEksportBrutto == true)
                {
                    produktInput.Cena = new Eksport.Interface.Produkt.Price()
                    {
                        Brutto = new Eksport.Interface.Produkt.PriceType()
                        {
                            p_CenaZakupu = CennkaZakutBrutto,
                            p_Cena = cenaDetal,
                            p_Hurt = cenaHurt,

                            p_CenaPromo = dr.Promocja ? cenaBrutto3 : (decimal)0,

                            p_CenaHurtPromo = dr.PromocjaHurt ? cenaHurtPromo : (decimal)0,
                            p_SRP = cenaBrutto4,
                            Poziom3 = cenaBrutto5,
                            Poziom4 = cenaBrutto6,
                            Poziom5 = cenaBrutto7,
                            Poziom6 = cenaBrutto8,
                            Poziom7 = cenaBrutto9,
                            Poziom8 = cenaBrutto10,
                            Poziom9 = cenaBrutto11,
                        },
                        Netto = new Eksport.Interface.Produkt.PriceType()
                        {
                            p_CenaZakupu = CennkaZakutBrutto,
                            p_Cena = cenaDetal,
                            p_Hurt = cenaHurt,
                            p_CenaPromo = dr.Promocja ? cenaBrutto3 : (decimal)0,
                            p_CenaHurtPromo = dr.PromocjaHurt ? cenaHurtPromo : (decimal)0,
                            p_SRP = cenaBrutto4,
                            Poziom3 = cenaBrutto5,
                            Poziom4 = cenaBrutto6,
                            Poziom5 = cenaBrutto7,
                            Poziom6 = cenaBrutto8,
                            Poziom7 = cenaBrutto9,
                            Poziom8 = cenaBrutto10,
                            Poziom9 = cenaBrutto11,
                        },
                        p_VAT = ((decimal)dr.StawkaVAT).ToString(),
                        p_VATZakupu = ((decimal)dr.StawkaVATZakupu).ToString(),
                        p_VATSymbol = dr.SymbolVAT.ToString(),
                        p_VATSymbolZakupu = dr.SymbolVATZakupu.ToString(),
                        p_Waluta = dr.Waluta.ToString(),
                        p_Waluta2 = dr.Waluta2.ToString(),
                        p_Waluta3 = dr.Waluta3.ToString(),
                        p_Waluta4 = dr.Waluta4.ToString(),
                        p_Waluta5 = dr.Waluta5.ToString(),
                        p_Waluta6 = dr.Waluta6.ToString(),
                        p_Waluta7 = dr.Waluta7.ToString(),
                        p_Waluta8 = dr.Waluta8.ToString(),
                        p_Waluta9 = dr.Waluta9.ToString(),
                    };
                }
                else
                {
                    produktInput.Cena = new Eksport.Interface.Produkt.Price()
                    {
                        Brutto = new Eksport.Interface.Produkt.PriceType()
                        {
                            p_CenaZakupu = CennkaZakutBrutto,
                            p_Cena = cenaDetal,
                            p_Hurt = cenaHurt,
                            p_CenaPromo = dr.Promocja ? cenaBrutto3 : (decimal)0,
                            p_CenaHurtPromo = 0,
                            p_SRP = cenaBrutto4,
                            Poziom3 = cenaBrutto5,
                            Poziom4 = cenaBrutto6,
                            Poziom5 = cenaBrutto7,
                            Poziom6 = cenaBrutto8,
                            Poziom7 = cenaBrutto9,
                            Poziom8 = cenaBrutto10,
                            Poziom9 = cenaBrutto11,
                        },
                        Netto = new Eksport.Interface.Produkt.PriceType()
                        {
                            p_CenaZakupu = CennkaZakut,
                            p_Cena = cenaNetto,
                            p_Hurt = cenaNetto2,
                            p_CenaPromo = dr.Promocja ? cenaNettoPromo : (decimal)0,
                            p_CenaHurtPromo = 0,
                            p_SRP = cenaNetto15,
                            Poziom3 = cenaNetto12,
                            Poziom4 = cenaNetto13,
                            Poziom5 = cenaNetto14,
                            Poziom6 = cenaNetto16,
                            Poziom7 = cenaNetto17,
                            Poziom8 = cenaNetto18,
                            Poziom9 = cenaNetto19,
                        },
                        p_VAT = ((decimal)dr.StawkaVAT).ToString(),
                        p_VATZakupu = ((decimal)dr.StawkaVATZakupu).ToString(),
                        p_VATSymbol = dr.SymbolVAT.ToString(),
                        p_VATSymbolZakupu = dr.SymbolVATZakupu.ToString(),
                        p_Waluta = dr.Waluta.ToString(),
                        p_Waluta2 = dr.Waluta2.ToString(),
                        p_Waluta3 = dr.Waluta3.ToString(),
                        p_Waluta4 = dr.Waluta4.ToString(),
                        p_Waluta5 = dr.Waluta5.ToString(),
                        p_Waluta6 = dr.Waluta6.ToString(),
                        p_Waluta7 = dr.Waluta7.ToString(),
                        p_Waluta8 = dr.Waluta8.ToString(),
                        p_Waluta9 = dr.Waluta9.ToString(),
                    };

                }
                #endregion

                #region "Infomracje Uszupełniające"

                #region "Pola Dodatkowe Opisu"
                // Extra description fields are built only for a Dokladna update of non-variant
                // products, and only when lFields has entries.
                if (typAktualizacji == Eksport.produkt.TypAktualizacji.Dokladna && produktInput.Typ != Eksport.Interface.Produkt.ProduktInput.TypProduktu.Atrybut)
                {
                    if (lFields.Count > 0)
                    {
                        try
                        {
                            // This query uses the connection from Form1.GetConnStr(10) rather than
                            // lConn. One SELECT per field is joined with UNION. ShopId and the
                            // product id are written into the text, and the label comes from a
                            // parameter named by position, so the names stay unique; two fields
                            // give "Select ... @label0 ... UNION Select ... @label1 ...". UNION
                            // drops identical rows, so two fields with the same ShopId and label
                            // produce one entry.
                            using (emow2s db = new emow2s(Form1.GetConnStr(10)))
                            {
                                string tmpInsert = string.Empty;
                                List<SqlParameter> parametry = new List<SqlParameter>();
                                foreach (w_statusy.Field fn in lFields)
                                {
                                    if (!string.IsNullOrEmpty(tmpInsert))
                                        tmpInsert = tmpInsert + " UNION ";

                                    string nazwaParametru = "@label" + parametry.Count;
                                    tmpInsert = tmpInsert + string.Format(@" Select Cast({0} as bigint) as ShopId, cast({1} as nvarchar(max)) as Label, Cast('{2}' as nvarchar(max)) as Value ", fn.ShopId, nazwaParametru, dr.Id);
                                    // A null SKU becomes an empty string, because a parameter
                                    // whose value is null is treated by ADO.NET as not supplied.
                                    parametry.Add(new SqlParameter(nazwaParametru, (object)fn.SKU ?? string.Empty));
                                }

                                List<Eksport.Interface.Produkt.Field> opis = db.Database.SqlQuery<Eksport.Interface.Produkt.Field>(tmpInsert, parametry.ToArray()).ToList();
                                foreach (Eksport.Interface.Produkt.Field op in opis)
                                {
                                    produktInput.Opis.Fields.Add(op);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here drops all extra fields for this product, but the
                            // export goes on.
                            if (evLog != null)
                                evLog.WriteEntry("Błąd konfigurowania pól z inforamcjami dodatkowymi " + dr.Symbol + " error: " + ex.Message, EventType.Error);
                        }
                    }
                }

                #endregion

                #region "Powiązania z kategoriami"

                // Category links are collected only for a Dokladna update of non-variant products.
                // They come from three sources in order: the configured category query, then the
                // mapping table, then the default category when the first two give nothing.
                if (typAktualizacji == Eksport.produkt.TypAktualizacji.Dokladna && produktInput.Typ != Eksport.Interface.Produkt.ProduktInput.TypProduktu.Atrybut)
                {
                    try
                    {
                        Eksport.Interface.ProKat.ProKat p_prokat;
                        // czyKatAsortyment2 picks which configured query template is used. Both
                        // templates take the product id as {0} and IdUstawienia as {1}, and their
                        // results are read the same way.
                        if (czyKatAsortyment2 == true)
                        {

                            string queryPKatAsort2 = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "emo.sklep.tw_kategorie_asortyment_2");
                            string getResultPKatAsort2 = string.Format(queryPKatAsort2, produktInput.Wlasciwosci.Produkt, this.IdUstawienia);
                            using (DataTable tbPKat = CreateFillCategries(getResultPKatAsort2, lConn))
                            {
                                foreach (DataRow drPKat in tbPKat.Rows)
                                {
                                    p_prokat = new Eksport.Interface.ProKat.ProKat()
                                    {
                                        Produkt = 0
                                    };
                                    long idK = 0;
                                    // Rows whose grt_Kod is not a positive integer, such as "abc"
                                    // or "0", are skipped.
                                    long.TryParse(drPKat["grt_Kod"].ToString(), out idK);
                                    if (idK > 0)
                                    {
                                        p_prokat.Kategoria = idK;
                                        p_prokat.KluczObcy = drPKat["emo_KategoriaId"].ToString();
                                        p_prokat.Symbol = produktInput.Wlasciwosci.p_PN;
                                        produktInput.ProduktyWKategorii.Add(p_prokat);
                                    }
                                }
                            }
                        }
                        else
                        {
                            string queryPKat = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "emo.sklep.tw_kategorie");
                            string getResultPKat = string.Format(queryPKat, produktInput.Wlasciwosci.Produkt, this.IdUstawienia);
                            using (DataTable tbPKat = CreateFillCategries(getResultPKat, lConn))
                            {
                                foreach (DataRow drPKat in tbPKat.Rows)
                                {
                                    p_prokat = new Eksport.Interface.ProKat.ProKat()
                                    {
                                        Produkt = 0
                                    };
                                    long idK = 0;
                                    long.TryParse(drPKat["grt_Kod"].ToString(), out idK);
                                    if (idK > 0)
                                    {
                                        p_prokat.Kategoria = idK;
                                        p_prokat.KluczObcy = drPKat["emo_KategoriaId"].ToString();
                                        p_prokat.Symbol = produktInput.Wlasciwosci.p_PN;
                                        produktInput.ProduktyWKategorii.Add(p_prokat);
                                    }
                                }
                            }
                        }

                        #region "newProKat"

                        // Links from kategorie_mapa_produkty are added for this product id when
                        // their category belongs to the current IdUstawienia. A link with a null
                        // kmp_KategoriaSklep or kmp_Kategoria throws, and the catch below keeps
                        // whatever was collected before it.
                        using (emow2s db = new emow2s(ConnEmo.ConnectionString))
                        {
                            foreach (wapro2sklep.model.kategorie_mapa_produkty item in db.kategorie_mapa_produkty.Where(p => p.kmp_ProduktId == _Id && p.kategorie.kat_Sklep == this.IdUstawienia).ToList())
                            {
                                produktInput.ProduktyWKategorii.Add(new Eksport.Interface.ProKat.ProKat()
                                {
                                    Kategoria = item.kmp_KategoriaSklep.Value,
                                    KluczObcy = item.kmp_Kategoria.Value.ToString(),
                                    Symbol = produktInput.Wlasciwosci.p_PN
                                });
                            }
                        }
                        #endregion
                        // The default category is used only when no link was found and the setting
                        // is positive. Its name is looked up through GetCategoryShopName.
                        int idDomyslne = uProdukty.KategoriaDomyslna;
                        if (produktInput.ProduktyWKategorii.Count == 0 && idDomyslne > 0)
                        {
                            produktInput.ProduktyWKategorii.Add(new Eksport.Interface.ProKat.ProKat()
                            {
                                Kategoria = idDomyslne,
                                KluczObcy = string.Empty,
                                Symbol = produktInput.Wlasciwosci.p_PN,
                                Nazwa = GetCategoryShopName(idDomyslne.ToString())
                            });
                        }
                        // The first collected link becomes the product's main KategoriaId, so
                        // order matters: query results come first, then mapped links, then the
                        // default.
                        if (produktInput.ProduktyWKategorii.Count > 0)
                        {
                            produktInput.Wlasciwosci.KategoriaId = (produktInput.ProduktyWKategorii.Take(1).Single().Kategoria).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        // p_PN and p_Nazwa are already set at this point, so the log line can name
                        // the product.
                        if (evLog != null)
                            evLog.WriteEntry(string.Format("PKat error {0} [{1}] error: {2}", produktInput.Wlasciwosci.p_PN, produktInput.Opis.p_Nazwa, ex.Message), EventLogEntryType.Error);
                    }
                }
                #endregion

                #region "Pobierz Zdjecia"
                // Images are loaded only when bezZdjec is off and the update is Dokladna.
                if (bezZdjec == false && typAktualizacji == Eksport.produkt.TypAktualizacji.Dokladna)
                {
                    try
                    {
                        string query = string.Empty;
                        string fullSymbol = dr.Symbol.ToString();
                        // Virtual products and variants look up images under symbolRodzica instead
                        // of their own symbol.
                        if (produktInput.Wlasciwosci.p_Wirtualny > 0)
                        {
                            fullSymbol = produktInput.Wlasciwosci.symbolRodzica;
                        }
                        else if (produktInput.Typ == Eksport.Interface.Produkt.ProduktInput.TypProduktu.Atrybut)
                        {
                            fullSymbol = produktInput.Wlasciwosci.symbolRodzica;
                        }

                        // One of three configured query templates is chosen: the one with an
                        // exclusion list when imgWyklucz is set (passed as {2}), the
                        // exportAtrybutu one, or the default. Each takes the product id and the
                        // chosen symbol as {0} and {1}, followed by the shop symbol setting, the
                        // shop warehouse setting and the row id. In the exclusion variant, these
                        // last three move one position to the right.
                        if (imgWyklucz != string.Empty)
                        {

                            string queryFoto = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "emo.sklep.tw_zdjecia_wyklucz");
                            query = string.Format(queryFoto, produktInput.Wlasciwosci.p_Id, fullSymbol, imgWyklucz, uProdukty.SklepSymbolProduktu, uProdukty.MagDoSklepu, dr.Id.ToString());
                        }
                        else if (exportAtrybutu == true)
                        {
                            string queryFoto = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "emo.sklep.tw_zdjecia_dodatkowy");
                            query = string.Format(queryFoto, produktInput.Wlasciwosci.p_Id, fullSymbol, uProdukty.SklepSymbolProduktu, uProdukty.MagDoSklepu, dr.Id.ToString());
                        }
                        else
                        {
                            string queryFoto = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "emo.sklep.tw_zdjecia");
                            query = string.Format(queryFoto, produktInput.Wlasciwosci.p_Id, fullSymbol, uProdukty.SklepSymbolProduktu, uProdukty.MagDoSklepu, dr.Id.ToString());
                        }

                        using (DataTable dt = new DataTable())
                        {
                            // CommandTimeout 0 lets the image query run with no time limit, since
                            // its rows can carry the image bytes in zaw_Zawartosc.
                            using (SqlCommand cmd = new SqlCommand(query, lConn) { CommandTimeout = 0 })
                            using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                            {
                                sda.Fill(dt);


                                // czyGlowne is true only when no row has glowne set. It is cleared
                                // after each processed row, so in that case only the first row is
                                // forced to be the main image.
                                bool czyGlowne = dt.Select("[glowne]=true").Length > 0 ? false : true;

                                foreach (DataRow dri in dt.Rows)
                                {
                                    try
                                    {
                                        // A new MakeImage is built for each row with the watermark
                                        // settings. Colour, font and font size come from the
                                        // appSettings keys kolor, font and size. A missing key
                                        // makes ToString throw, and the per-image catch logs it.
                                        ixraLio.Interfejsy.Obrazki.MakeImage makeIcon = new ixraLio.Interfejsy.Obrazki.MakeImage()
                                        {
                                            CzyPrzezroczyste = przezroczystosc,
                                            Przezroczystosc = przezroczystoscWartosc,
                                            FileLogo = imgImage,
                                            RozmiarLoga = imgRozmiarLoga,
                                            TekstImage = tekstImage,
                                            Kolor = ConfigurationManager.AppSettings["kolor"].ToString(),
                                            Font = ConfigurationManager.AppSettings["font"].ToString(),
                                            FontSize = bralaVik.Helpers.IntHelper.ParseString(ConfigurationManager.AppSettings["size"].ToString())
                                        };


                                        // imgNazwa keeps the original title with its extension for
                                        // the file path below. The title column is rewritten
                                        // without .jpg, .gif, .jpeg or .png, so "foto.png" becomes
                                        // "foto". Replace removes these texts anywhere in the
                                        // title, not only at the end.
                                        string imgNazwa = dri["zdj_Tytul"].ToString();
                                        dri["zdj_Tytul"] = dri["zdj_Tytul"].ToString().Replace(".jpg", string.Empty).Replace(".gif", string.Empty).Replace(".jpeg", string.Empty).Replace(".png", string.Empty);
                                        bool zmieniony = false;

                                        System.Drawing.Bitmap obrazek2 = null;
                                        string _pathObrazek = string.Empty;

                                        // Without stored bytes, the image is read from disk. The
                                        // path is SciezkaDoZdjec, a backslash, then zaw_Nazwa
                                        // joined directly to the original title, so a folder,
                                        // "12_" and "a.jpg" give folder\12_a.jpg. A missing folder
                                        // setting or a missing file leaves obrazek2 null.
                                        if (dri["zaw_Zawartosc"] is DBNull || ((byte[])dri["zaw_Zawartosc"]).Length == 0)
                                        {
                                            if (!string.IsNullOrWhiteSpace(SciezkaDoZdjec))
                                            {
                                                _pathObrazek = string.Format(@"{0}\{1}{2}", SciezkaDoZdjec, dri["zaw_Nazwa"].ToString(), imgNazwa);
                                                if (File.Exists(_pathObrazek) == true)
                                                {
                                                    obrazek2 = makeIcon.Make(File.ReadAllBytes(_pathObrazek), ref zmieniony);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (!(dri["zaw_Zawartosc"] is DBNull) && ((byte[])dri["zaw_Zawartosc"]).Length != 0)
                                            {
                                                obrazek2 = makeIcon.Make((byte[])dri["zaw_Zawartosc"], ref zmieniony);
                                            }
                                        }

                                        // A null bitmap, whether from a missing file or from Make,
                                        // is logged as a missing file, and the row adds no image.
                                        if (obrazek2 != null)
                                        {
                                            // This is checked before the current image is added. A
                                            // galweb_Aktywna row becomes the main image only while
                                            // no image in the list is marked main yet.
                                            bool czyGalWebAktywa = produktInput.ProduktyZdjecia.Where(c => c.glowne == true).Count() > 0;
                                            // The MIME type comes from the installed decoder whose
                                            // format matches the bitmap. When none matches,
                                            // image/jpeg is assumed.
                                            ImageCodecInfo MimeType = ImageCodecInfo.GetImageDecoders().ToList().Where(c => c.FormatID == obrazek2.RawFormat.Guid).FirstOrDefault();




                                            // glowne is true when czyGlowne is set, or when no
                                            // main image has been added yet and galweb_Aktywna is
                                            // true, since && binds tighter than ||. imgByte reads
                                            // the file again for images loaded from disk.
                                            // po_KluczObcy and po_Nazwa add imgSuffix to the
                                            // stripped title when a suffix is set. po_Opis falls
                                            // back to the product name plus the MD5 when the title
                                            // or the address is blank.
                                            Eksport.Interface.Obrazki.HTTP.zdjecie zbior = new Eksport.Interface.Obrazki.HTTP.zdjecie()
                                            {
                                                base64 = makeIcon.Base64,
                                                cechaVariantId = "none",
                                                glowne = (czyGlowne == true || czyGalWebAktywa == false && Convert.ToBoolean(dri["galweb_Aktywna"].ToString()) == true ? true : false),
                                                imgByte = ((dri["zaw_Zawartosc"] is DBNull || ((byte[])dri["zaw_Zawartosc"]).Length == 0) ? File.ReadAllBytes(_pathObrazek) : (byte[])dri["zaw_Zawartosc"]),
                                                ImgDir = string.Empty,

                                                KodKreskowy = ixraLio.objekty.ean.IsValidEan(produktInput.Wlasciwosci.p_kodkreskowy) ? produktInput.Wlasciwosci.p_kodkreskowy : string.Empty,

                                                md5 = makeIcon.MD5_file,
                                                md5byte = makeIcon.MD5_file,

                                                Obrazek = obrazek2,
                                                odebrane = new Eksport.Interface.Obrazki.HTTP.output(),
                                                po_Height = obrazek2.Height.ToString(),
                                                po_KluczObcy = imgSuffix != string.Empty ? ixraLio.Eksport.Interface.Obrazki.MetodyPomocnicze.NazwaModRewrite(string.Format("{0}_{1}_{2}", dri["zdj_Tytul"].ToString(), imgSuffix, dri["zdj_Adres_we"].ToString())) : dri["zdj_Adres_we"].ToString(),
                                                po_MIME = MimeType != null ? MimeType.MimeType : "image/jpeg",
                                                po_Nazwa = imgSuffix != string.Empty ? string.Format("{0}_{1}", dri["zdj_Tytul"].ToString(), imgSuffix) : dri["zdj_Tytul"].ToString(),
                                                po_Opis = string.IsNullOrWhiteSpace(dri["zdj_Tytul"].ToString()) || string.IsNullOrWhiteSpace(dri["zdj_Adres_we"].ToString()) ? string.Format("{0}_{1}", dr.Nazwa, makeIcon.MD5_file) : string.Format("{0}_{1}", dri["zdj_Tytul"].ToString(), dri["zdj_Adres_we"].ToString()),
                                                po_Plik = string.Empty,
                                                po_Produkt = "0",
                                                po_Size = makeIcon.Size.ToString(),
                                                po_Widok = "1",
                                                po_Width = obrazek2.Width.ToString(),
                                                po_Zrodlo = uWebserwis.Source,
                                                variantId = "0",
                                                nazwaProduktu = dr.Nazwa.ToString(),
                                                po_Symbol = dr.Symbol.ToString()
                                            };
                                            if (ixraLio.Eksport.Interface.Obrazki.MetodyPomocnicze.CheckBase64(this.typWebserwisu))
                                            {
                                                zbior.base64 = makeIcon.Base64;
                                            }
                                            produktInput.ProduktyZdjecia.Add(zbior);
                                        }
                                        else
                                        {
                                            if (evLog != null)
                                            {
                                                evLog.WriteEntry(string.Format("Brak pliku {0} dla artykułu: {1}", dri["zdj_Adres_we"].ToString(), produktInput.Opis.p_Nazwa), EventLogEntryType.Error);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure on one image is logged, and the loop moves on
                                        // to the next row.
                                        if (evLog != null)
                                        {
                                            evLog.WriteEntry(string.Format("Błąd procesowania zdjęcia {0} dla artykułu: {1} error: {2}", dri["zdj_Adres_we"].ToString(), produktInput.Opis.p_Nazwa, ex.Message), EventLogEntryType.Error);
                                        }
                                    }
                                    // This also runs after a failed row, so if the first row
                                    // fails, czyGlowne forces no later row to be the main image.
                                    czyGlowne = false;
                                }
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        // A failure of the query itself, or of the loop setup, drops all images
                        // for this product but keeps the rest of the record.
                        if (evLog != null)
                        {
                            evLog.WriteEntry(string.Format("Błąd otwarcia połączenia na czas pobierania zdjęcia Error:{0} Symbol:{1} Nazwa:{2}", ex.Message, produktInput.Wlasciwosci.p_PN, produktInput.Opis.p_Nazwa), EventLogEntryType.Error);
                        }
                    }
                }

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // Any other failure ends processing early. The record built so far is still
                // returned, and typAktualizacji holds the last value assigned to it.
                if (evLog != null)
                {
                    evLog.WriteEntry(string.Format("Błąd przetwarzania artykułu symbol: {0} error: {1}", dr.Symbol.ToString(), ex.Message), EventLogEntryType.Error);
                }
            }
            // The same instance created at the start is returned, filled as far as processing got.
            return produktInput;
        }
        #endregion
    }
}
