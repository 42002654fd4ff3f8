/*
 * Builds the product-query options from the form's settings, loads the product list through a
 * factory chosen by IdProgramu, and fills in-memory lists of individual prices, customer groups
 * and group prices from the w2s database. zaladujDane calls GetWlasciwosciProdukty before asking
 * the factory for products, so fields such as uProdukty, SKUs and the akt* names must be set
 * first. The instance load methods catch their own exceptions and store the message in errMsg
 * instead of throwing. A list field is not replaced when its query fails. GetMagazyny is static
 * and returns an empty list on any error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using emo.Context;
using bralaVik.Helpers;
using bralaVik.Rejestry.Helpers;
using lormeVan.Get.Produkty;
using lormeVan.Get.Query;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using System.Diagnostics;
using System.Data.Entity;
using System.Web;
using Z.EntityFramework.Extensions;
using lormeVan.Get;
using System.Transactions;
namespace wapro2sklep.Formatki.Wapro {
    public partial class w_produkty : RadForm {
        /// <summary>
        /// Copies most values straight from uProdukty and the form's fields into one Properties
        /// object, with nested Field, Ceny, Parameters and W2SProperties groups. It first opens its
        /// own connection to read this shop's warehouses, and that connection is disposed before
        /// the object is built. The innerPW, _dostepnoscOpisSQL, _filtrSQL and _selloSQL entries
        /// are always set to empty strings here.
        /// </summary>
        public lormeVan.Get.Produkty.Properties GetWlasciwosciProdukty() {
            List<emo.Context.magazyny_kolejnosc> magKolejnosc = new List<emo.Context.magazyny_kolejnosc>();
            using (dcDataContext conn = new dcDataContext(Form1.GetConnemoDB(0))) {
                // Keeps only rows for the current shop (IdUstawienia) that have mag_Eskport set to
                // true. When no row matches, Magazyny becomes an empty list, not null.
                magKolejnosc = conn.magazyny_kolejnoscs.Where(x => x.mag_SklepId == IdUstawienia && x.mag_Eskport == true).ToList();
            }
            return new lormeVan.Get.Produkty.Properties {
                SKUs = SKUs,
                WithOutComponents = uProdukty.WithOutComponents,
                NazwaCala = uProdukty.AddNameToAddDescription1,
                IndeksProducentaJakoLokalizacja = uProdukty.IndeksProducentaJakoLokalizacja,
                PowiazanieAtrybutowPoIdArtykulu = uProdukty.PowiazanieAtrybutowPoIdArtykulu,
                PoliczSkladnikizeWszystkichMagazynow = uProdukty.PoliczSkladnikizeWszystkichMagazynow,
                MistralDesc = uProdukty.MistralDesc,
                opis_IMPE_ART_EXTRA = uProdukty.IMPE_ART_EXTRA,
                wyborZnacznika = uProdukty.WyborZnacznika.ToString(),
                stanBezRezerwacji = uProdukty.StanBezRezerwacji,
                stanBezRezerwacjiZUwzglednieniemOdbiorcow = uProdukty.StanBezRezerwacjiZUwzglednieniemOdbiorcow,
                katPoleKategoria = uProdukty.PoleKategoria,
                sklepCecha = uProdukty.SklepCecha,
                sklepCechaWartosc = uProdukty.SklepCechaWartosc,
                obslugaSklepu = uProdukty.SklepObsluga,
                jakieMagazyny = jakieMagazyny,
                promocjaHurt = uProdukty.PromocjaHurt,
                promocjaSubiekt = promocjaSubiekt,
                innerPW = string.Empty,
                ProduktRoznica = ProduktRoznica,
                ProduktRoznicaJednostka = ProduktRoznicaJednostka,
                ProduktyRoznicaCzas = ProduktyRoznicaCzas,
                _dostepnoscOpis = uProdukty.DostepnoscCechaPoleBaza,
                _dostepnoscOpisSQL = string.Empty,
                _filtrProducent = uProdukty.FiltrProducent,
                _filtrDostawca = uProdukty.FiltrDostawca,
                _filtrGrupa = uProdukty.FiltrGrupa,
                _filtrSQL = string.Empty,
                _stringProducent = uProdukty.NazwaProducenta,
                _innyProducent = uProdukty.ProducentGrupa,
                _sello = uProdukty.Sello,
                _selloDB = uProdukty.SelloDB,
                _selloSQL = string.Empty,
                stanWieleBaz = uProdukty.CzyStanWieleBaz,
                jakieBazyStan = uProdukty.StanWieleBaz,
                Magazyny = magKolejnosc,
                Pola = new Field {
                    Nazwa = aktNazwaProduktu,
                    Symbol = uProdukty.SklepSymbolProduktu,
                    Opis = uProdukty.SklepOpisProduktu,
                    OpisSkrocony = uProdukty.SklepSkroconyProduktu,
                    Bestseller = uProdukty.PwBestseller,
                    Dostawa = uProdukty.PwDostawa,
                    Gabaryt = uProdukty.PwGabaryt,
                    innePole = innePole,
                    Nowosc = uProdukty.PwNowosc,
                    Promocja = uProdukty.PwPromocja,
                    Spedytor = uProdukty.PwSpedytor,
                    Start = uProdukty.PwStart,
                    Waga = aktWagaProduktu,
                    Wyprzedaz = uProdukty.PwWyprzedaz,
                    Zapowiedz = uProdukty.PwZapowiedz,
                    Negocjacja = uProdukty.PwNegocjacja,
                    Minimalna = uProdukty.PwMinimalna,
                    DomyslnaJednostka = uProdukty.DomyslnaJednostka,
                    GabarytWeight = uProdukty.PwGaugeProductWeight,
                    PoleDodatkowe1 = uProdukty.PwPole1,
                    PoleDodatkowe2 = uProdukty.PwPole2,
                    PoleDodatkowe3 = uProdukty.PwPole3,
                    PoleDodatkowe4 = uProdukty.PwPole4
                },
                Cenniki = new Ceny {
                    CenaPromo = aktCenaPromo,
                    Detal = aktCenaDetal,
                    Hurt = aktCenaHurt,
                    Poziom3 = aktCenaNetto3,
                    Poziom4 = aktCenaNetto4,
                    Poziom5 = aktCenaNetto5,
                    Poziom6 = aktCenaNetto6,
                    Poziom7 = aktCenaNetto7,
                    Poziom8 = aktCenaNetto8,
                    Poziom9 = aktCenaNetto9,
                    SRP = aktCenaSRP
                },
                SQLParam = new Parameters {
                    aktTylkoZdjecia = uProdukty.SklepEksportZdjecia,
                    bezZestawu = uProdukty.SklepBezZestawu,
                    IdUstawienia = IdUstawienia,
                    tylkoZaktualizowane = uProdukty.TylkoZaktualizowane,
                    ExpAtrybutWaga = uProdukty.ExpAtrybutWaga,
                    exportAtrybutu = uProdukty.ExpAtrybut,
                    separatorAtrybutu = uProdukty.SeparatorAtrybutu
                },
                W2S = new W2SProperties {
                    FiltrCena = uProdukty.FiltrCena,
                    FiltrDostepnosc = uProdukty.FiltrDostepnosc,
                    MapujKategorieAsortymentowe = uProdukty.MapKatAsort,
                    MagDoSklepu = uProdukty.MagDoSklepu,
                    JakieMagazyny = uProdukty.Stan,
                    PrzeliczajOdBrutto = uProdukty.PrzeliczajOdBrutto,
                    FirmaId = FirmaId,
                    OpisW2S = uProdukty.SklepOpisW2S
                }
            };
        }
        /// <summary>
        /// If any step throws, the message goes to errMsg and every later step is skipped,
        /// including the copying of the image size settings. In that case lProdukty keeps its
        /// previous value.
        /// </summary>
        public void zaladujDane() {
            try {
                var fProdukty = lormeVan.Get.Fabryka.GetProdukt(IdProgramu);
                fProdukty.ConnStr = Form1.GetConnStr(10);
                fProdukty.evLog = evLog;
                // The options are rebuilt on every load, so settings changed in the form since the
                // last load take effect.
                fProdukty.Wlasciwosci = GetWlasciwosciProdukty();
                // The PW_NrMagazynu configuration value for this program is passed straight into
                // the product query.
                var konfig = lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "PW_NrMagazynu");
                lProdukty = fProdukty.Produkty(konfig);
                imgRozmiarMax = uObrazki.RozmiarMax;
                imgRozmiarAvg = uObrazki.RozmiarAvg;
                imgRozmiarMin = uObrazki.RozmiarMin;
                imgKwadrat = uObrazki.Prostokat;

            } catch (Exception ex) {
                errMsg = ex.Message;
            }
        }
        /// <summary>
        /// Turns a time-SKU id into a display name using _czasSkuById. A null id or 0 gives an
        /// empty string. An id that is missing from the map, or that maps to an empty name, falls
        /// back to the id as text. For example, 7 with no entry gives "7", and 7 mapped to "Dzień"
        /// gives "Dzień".
        /// </summary>
        private string ResolveCzasSku(int? id) {
            if (!id.HasValue || id.Value == 0) return string.Empty;
            string name;
            if (_czasSkuById.TryGetValue(id.Value, out name) && !string.IsNullOrEmpty(name))
                return name;
            return id.Value.ToString();  // fallback: ID zamiast nazwy
        }
        public void LoadPriceItem() {
            try {
                using (var ctx = new emow2s(ConnStr)) {
                    var sql = @"
SELECT *
  FROM dbo.emw2s_cennik_ceny_ind
 WHERE ISNULL(CZYADM,0) = 0
   AND dbo.ufn_belongsToFirm(@p0, SKOJARZFIRMA) = 1";
                    lPriceItem = ctx.Database.SqlQuery<cennik_indywidualny>(sql, FirmaId).ToList();
                }
            } catch (Exception ex) {
                errMsg = ex.Message;
                // The event log entry is written only when evLog is set. errMsg is filled either
                // way.
                evLog?.WriteEntry("LoadPriceItem: " + ex.Message, EventLogEntryType.Error);
            }
        }
        /// <summary>
        /// Loads the customer groups with the same non-admin and firm filter as LoadPriceItem, then
        /// marks the groups chosen for discount export.
        /// </summary>
        public void LoadGroup() {
            try {
                using (var ctx = new emow2s(ConnStr)) {
                    var sql = @"
SELECT *
  FROM dbo.emw2s_grupy_kontr
 WHERE ISNULL(CZYADM,0) = 0
   AND dbo.ufn_belongsToFirm(@p0, SKOJARZFIRMA) = 1";
                    lGroup = ctx.Database.SqlQuery<grupy_kontrahentow>(sql, FirmaId).ToList();

                    // ExportCustomersDiscount is matched as a semicolon-delimited id list.
                    // Wrapping each id in semicolons stops partial matches: in ";3;12;" group 12
                    // matches, but group 1 does not. An id only matches when its list entry has a
                    // semicolon on each side. If the setting is null, Contains throws and the
                    // error is recorded, but lGroup has already been filled by then.
                    var toExp = uProdukty.ExportCustomersDiscount;
                    foreach(var group in lGroup) {
                        // Only sets Export to true. Groups that are not listed keep the Export
                        // value they were loaded with.
                        if(toExp.Contains(string.Format(";{0};", group.ID_GRUPY)))
                            group.Export = true;
                    }
                }
            } catch (Exception ex) {
                errMsg = ex.Message;
                evLog?.WriteEntry("LoadGroup: " + ex.Message, EventLogEntryType.Error);
            }
        }
        /// <summary>
        /// Loads group prices for non-admin rows whose price list belongs to the catalog given by
        /// uProdukty.MagDoSklepu. The value is checked by ufn_belongsCatalog.
        /// </summary>
        public void LoadPriceGroup() {
            try {
                using (var ctx = new emow2s(ConnStr)) {
                    var sql = @"
SELECT *
  FROM dbo.emw2s_cennik_ceny
 WHERE ISNULL(CZYADM,0) = 0
   AND dbo.ufn_belongsCatalog({0}, CENNIK_ID) = 1";
                    // Entity Framework turns the {0} placeholder in the SQL into a parameter bound
                    // to MagDoSklepu.
                    lPriceGroup = ctx.Database.SqlQuery<cena_grupy>(sql, uProdukty.MagDoSklepu).ToList();
                }
            } catch (Exception ex) {
                errMsg = ex.Message;
                evLog?.WriteEntry("LoadPriceGroup: " + ex.Message, EventLogEntryType.Error);
            }
        }
        /// <summary>
        /// A static variant of the warehouse read done in GetWlasciwosciProdukty. It takes the shop
        /// settings id as an argument, reads through the named "prisabex" connection string, and
        /// uses the wapro2sklep.model entity type.
        /// </summary>
        public static List<wapro2sklep.model.magazyny_kolejnosc> GetMagazyny(int IdUstawienia) {
            var IdUstawien = IdUstawienia;
            List<wapro2sklep.model.magazyny_kolejnosc> lMagazyny = new List<wapro2sklep.model.magazyny_kolejnosc>();
            try {
                using (emow2s emoDbContext = new emow2s(Form1.GetConnStr("prisabex", 10))) {
                    using(var tSkope = new TransactionScope(
                            TransactionScopeOption.Required,
                            new TransactionOptions {
                                IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                            })) {
                        // The connection is opened inside the TransactionScope, so it joins the
                        // ambient transaction and the query runs at ReadUncommitted isolation.
                        emoDbContext.Database.Connection.Open();
                        lMagazyny = emoDbContext.magazyny_kolejnosc.Where(x => x.mag_SklepId == IdUstawien && x.mag_Eskport == true).ToList();
                    }
                }
            } catch (Exception){
                
            }
            // A failed read and a shop with no exported warehouses both return an empty list.
            // Errors here do not touch errMsg.
            return lMagazyny;
        }
    }
}
