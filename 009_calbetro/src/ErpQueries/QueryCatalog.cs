/*
 * QueryCatalog implements IQuery by returning, from each method, the string that
 * Resources.StringTable.KcT6tGlDS4 gives for a fixed integer key written into that method. Most
 * methods pass their own key. A few pass the same key as another method. AllegroNazwyCen forwards
 * to nazwyCen, and several methods return string.Empty without any lookup. The constructor calls
 * Startup.Bootstrap.Initialize, so that call runs before any method of a new instance can be used.
 * The class has no fields, so it keeps no state between calls.
 */
using lormeVan.Get.Query;

namespace ErpQueries
{
    /// <summary>
    /// There are no fields, so every call hands its key to KcT6tGlDS4 again and nothing is stored
    /// on the instance. What the lookup does with a key depends only on Resources.StringTable.
    /// </summary>
    class QueryCatalog : IQuery
    {
        /// <summary>
        /// Each key is a plain int literal, and it is the only input to the lookup. Changing the
        /// number makes the method fetch a different table entry, while every other member stays
        /// the same.
        /// </summary>
        public string StawkaVAT() => Resources.StringTable.KcT6tGlDS4(767726);

        public string Panstwa() => Resources.StringTable.KcT6tGlDS4(767920);

        public string UrzadzeniaFiskalne() => Resources.StringTable.KcT6tGlDS4(768178);

        public string GetErpOrders() => Resources.StringTable.KcT6tGlDS4(768508);

        public string Shipping() => Resources.StringTable.KcT6tGlDS4(768808);

        public string AtrybutPoleWlasne() => Resources.StringTable.KcT6tGlDS4(769558);

        public string NowePromo() => Resources.StringTable.KcT6tGlDS4(773026);

        public string Seller() => Resources.StringTable.KcT6tGlDS4(773690);

        public string tabelaKursow() => Resources.StringTable.KcT6tGlDS4(774900);

        public string tabelaKursowCheck() => Resources.StringTable.KcT6tGlDS4(775450);

        public string tabelaKursowOstatni() => Resources.StringTable.KcT6tGlDS4(776120);

        /// <summary>
        /// The numbered variants zdjecia, zdjecia2 and zdjecia3 each pass a key of their own
        /// (776444, 777464 and 778682), so each fetches a separate table entry.
        /// </summary>
        public string zdjecia() => Resources.StringTable.KcT6tGlDS4(776444);

        public string zdjecia2() => Resources.StringTable.KcT6tGlDS4(777464);

        public string zdjecia3() => Resources.StringTable.KcT6tGlDS4(778682);

        public string zdjeciaEksport() => Resources.StringTable.KcT6tGlDS4(779914);

        public string kategorie() => Resources.StringTable.KcT6tGlDS4(782436);

        public string kategorieWatek() => Resources.StringTable.KcT6tGlDS4(783172);

        public string kategoriaNowa() => Resources.StringTable.KcT6tGlDS4(783916);

        public string kategoriaNowaWatek() => Resources.StringTable.KcT6tGlDS4(784262);

        public string kategorie2() => Resources.StringTable.KcT6tGlDS4(784550);

        public string kategorie2cechy() => Resources.StringTable.KcT6tGlDS4(785260);

        public string kategorie2Watek() => Resources.StringTable.KcT6tGlDS4(785952);

        public string rozmiary() => Resources.StringTable.KcT6tGlDS4(786634);

        public string rozmiarySzybko() => Resources.StringTable.KcT6tGlDS4(787298);

        public string rozmiarySzybkoWatek() => Resources.StringTable.KcT6tGlDS4(788348);

        public string wirtualne() => Resources.StringTable.KcT6tGlDS4(789366);

        /// <summary>
        /// Methods are laid out roughly in ascending key order, but that order plays no part in how
        /// they work. Each method is looked up only by its own literal.
        /// </summary>
        public string zamowienia() => Resources.StringTable.KcT6tGlDS4(789966);

        public string statusy_zam() => Resources.StringTable.KcT6tGlDS4(790190);

        public string faktury_zamowienia() => Resources.StringTable.KcT6tGlDS4(791844);

        public string faktury_zamowieniaId() => Resources.StringTable.KcT6tGlDS4(797084);

        public string faktury_zamowienia_linie() => Resources.StringTable.KcT6tGlDS4(798534);

        public string faktury_zamowienia_linieId() => Resources.StringTable.KcT6tGlDS4(800542);

        public string platnosci() => Resources.StringTable.KcT6tGlDS4(802284);

        public string stany_magazynowe() => Resources.StringTable.KcT6tGlDS4(803022);

        public string stany_magazynowe_roznica() => Resources.StringTable.KcT6tGlDS4(805640);

        public string stany_magazynowe_spr() => Resources.StringTable.KcT6tGlDS4(808856);

        public string poleDodatkowe() => Resources.StringTable.KcT6tGlDS4(810406);

        /// <summary>
        /// poleDodatkowe2 passes 810406, the same key as poleDodatkowe. Both methods therefore make
        /// the identical call, and changing the literal in one does not change the other.
        /// </summary>
        public string poleDodatkowe2() => Resources.StringTable.KcT6tGlDS4(810406);

        public string poleDodatkowe3() => Resources.StringTable.KcT6tGlDS4(810554);

        public string poleDodatkoweFakt() => Resources.StringTable.KcT6tGlDS4(810726);

        /// <summary>
        /// poleDodatkowe2Fakt repeats key 810726 from poleDodatkoweFakt, which matches the
        /// poleDodatkowe and poleDodatkowe2 pairing above. poleDodatkowe3Fakt has its own key,
        /// 810874.
        /// </summary>
        public string poleDodatkowe2Fakt() => Resources.StringTable.KcT6tGlDS4(810726);

        public string poleDodatkowe3Fakt() => Resources.StringTable.KcT6tGlDS4(810874);

        public string listyPrzewozowe() => Resources.StringTable.KcT6tGlDS4(811046);

        /// <summary>
        /// listyPrzewozoweUwagi passes 811046, the same key as listyPrzewozowe. listyPrzewozoweFakt
        /// passes a different key, 811710.
        /// </summary>
        public string listyPrzewozoweUwagi() => Resources.StringTable.KcT6tGlDS4(811046);

        public string listyPrzewozoweFakt() => Resources.StringTable.KcT6tGlDS4(811710);

        public string kontrahenci() => Resources.StringTable.KcT6tGlDS4(812362);

        public string kontrahenci_pracownicy() => Resources.StringTable.KcT6tGlDS4(813496);

        public string kontrahenci_adresy() => Resources.StringTable.KcT6tGlDS4(813720);

        public string lista_grupy() => Resources.StringTable.KcT6tGlDS4(814482);

        public string lista_cechy() => Resources.StringTable.KcT6tGlDS4(814822);

        public string lista_mapa() => Resources.StringTable.KcT6tGlDS4(815142);

        public string flagaZam() => Resources.StringTable.KcT6tGlDS4(817080);

        public string flagaZamWszystko() => Resources.StringTable.KcT6tGlDS4(819866);

        public string flagaZamUstawienia() => Resources.StringTable.KcT6tGlDS4(822654);

        public string flagaTermin() => Resources.StringTable.KcT6tGlDS4(825444);

        public string magazyn_cechy() => Resources.StringTable.KcT6tGlDS4(827164);

        public string magazyn_cechyWatek() => Resources.StringTable.KcT6tGlDS4(827930);

        public string parametryProduktu() => Resources.StringTable.KcT6tGlDS4(828640);

        public string parametryLista3() => Resources.StringTable.KcT6tGlDS4(831836);

        public string parametryGabaryt() => Resources.StringTable.KcT6tGlDS4(835776);

        public string parametryStock() => Resources.StringTable.KcT6tGlDS4(837974);

        public string parametryLista() => Resources.StringTable.KcT6tGlDS4(839298);

        public string parametryLista4() => Resources.StringTable.KcT6tGlDS4(840032);

        public string SearchParameters() => Resources.StringTable.KcT6tGlDS4(840674);

        public string parametryLista2() => Resources.StringTable.KcT6tGlDS4(841318);

        public string gradacjaCen() => Resources.StringTable.KcT6tGlDS4(842040);

        public string szukajCechy() => Resources.StringTable.KcT6tGlDS4(842798);

        public string szukajCechyDeleteNotExists() => Resources.StringTable.KcT6tGlDS4(843090);

        public string komplet() => Resources.StringTable.KcT6tGlDS4(843682);
        
        public string kompletWatek() => Resources.StringTable.KcT6tGlDS4(844226);

        public string powiazany() => Resources.StringTable.KcT6tGlDS4(844442);

        public string powiazanyWatek() => Resources.StringTable.KcT6tGlDS4(845300);

        public string promocjaSubiekt() => Resources.StringTable.KcT6tGlDS4(845574);

        public string promocjaSubiektWatek() => Resources.StringTable.KcT6tGlDS4(846458);

        public string promocjaCena() => Resources.StringTable.KcT6tGlDS4(847462);

        public string impProdukty() => Resources.StringTable.KcT6tGlDS4(847600);

        public string impProduktyZam() => Resources.StringTable.KcT6tGlDS4(847740);

        public string zamowieniaDostawcy() => Resources.StringTable.KcT6tGlDS4(848164);

        public string cmdAtrybutID() => Resources.StringTable.KcT6tGlDS4(851980);

        public string cmdAtrybutMagazyn() => Resources.StringTable.KcT6tGlDS4(852764);

        public string cmdAtrybutPolaWhere() => Resources.StringTable.KcT6tGlDS4(853356);

        public string cmdAtrybutPolaSubiekt() => Resources.StringTable.KcT6tGlDS4(853576);

        public string cmdMagazyn() => Resources.StringTable.KcT6tGlDS4(853766);

        public string forma_platnosci() => Resources.StringTable.KcT6tGlDS4(853928);

        public string nazwaProduktu() => Resources.StringTable.KcT6tGlDS4(854128);

        public string pracownicy() => Resources.StringTable.KcT6tGlDS4(854426);

        public string nazwyCen() => Resources.StringTable.KcT6tGlDS4(854856);

        public string sl_kategoria() => Resources.StringTable.KcT6tGlDS4(855230);

        public string parametry() => Resources.StringTable.KcT6tGlDS4(855996);

        public string parowanieProduktow() => Resources.StringTable.KcT6tGlDS4(858502);

        /// <summary>
        /// Key 697714 lies below every other key in this class. KontrahentPola passes the same
        /// number, so the two methods make the identical call.
        /// </summary>
        public string opisSkrocony() => Resources.StringTable.KcT6tGlDS4(697714);

        public string CheckCechaTw() => Resources.StringTable.KcT6tGlDS4(859076);

        public string wersja() => Resources.StringTable.KcT6tGlDS4(859352);

        public string pokazProduktywKategorii() => Resources.StringTable.KcT6tGlDS4(859652);

        public string pokazProduktywKategorii2() => Resources.StringTable.KcT6tGlDS4(860378);

        public string InneZdjecia() => Resources.StringTable.KcT6tGlDS4(861060);

        public string HtmlTextQuery() => Resources.StringTable.KcT6tGlDS4(863550);

        public string SzablonAukcje() => Resources.StringTable.KcT6tGlDS4(864498);

        public string Produkty() => Resources.StringTable.KcT6tGlDS4(865818);

        public string AllegroGrupy() => Resources.StringTable.KcT6tGlDS4(902494);
        public string AllegroGrupyTree() => string.Empty; 
        public string wirtualneKomplety() => Resources.StringTable.KcT6tGlDS4(902782);
        public string wirtualneSkladniki() => Resources.StringTable.KcT6tGlDS4(903190);

        public string AllegroZaladujMape() => Resources.StringTable.KcT6tGlDS4(903544);
        public string AllegroZaladujMape2() => Resources.StringTable.KcT6tGlDS4(904824);
        public string AllegroParowanie() => Resources.StringTable.KcT6tGlDS4(906292);

        public string AllegroKategorieProdukty() => Resources.StringTable.KcT6tGlDS4(907586);

        public string AllegroZamowieniaPobrane() => string.Empty;

        /// <summary>
        /// AllegroNazwyCen has no key of its own and returns whatever nazwyCen returns. Editing the
        /// key in nazwyCen (854856) changes both methods at once.
        /// </summary>
        public string AllegroNazwyCen() => nazwyCen();

        public string NowePowiazane() => Resources.StringTable.KcT6tGlDS4(908242);

        public string SymbolPowiazane() => Resources.StringTable.KcT6tGlDS4(910330);

        public string ShowPowiazane() => Resources.StringTable.KcT6tGlDS4(911232);

        public string InsertPowiazane() => Resources.StringTable.KcT6tGlDS4(911882);

        /// <summary>
        /// This method shares 697714 with opisSkrocony. To give it a different entry, change only
        /// this literal and leave opisSkrocony alone.
        /// </summary>
        public string KontrahentPola() => Resources.StringTable.KcT6tGlDS4(697714);

        public string RepairCompanySKU() => Resources.StringTable.KcT6tGlDS4(913096);
        
        public string Oddzialy() => Resources.StringTable.KcT6tGlDS4(914318);

        public string lista_grupy_cechy() => Resources.StringTable.KcT6tGlDS4(915892);

        public string PriorytetEmail_1() => string.Empty;

        public string PriorytetEmail_2() => string.Empty;

        public string PriorytetEmail_3() => string.Empty;

        /// <summary>
        /// Sprzedano (767350) and the purchase-price methods below are declared last, yet their
        /// keys are lower than StawkaVAT's 767726 at the top of the class. This shows again that
        /// declaration order and key order are unrelated.
        /// </summary>
        public string Sprzedano() => Resources.StringTable.KcT6tGlDS4(767350);

        public string CenaZakupu() => Resources.StringTable.KcT6tGlDS4(767448);

        /// <summary>
        /// UsrednionaCenaZakupu passes 767448, the same key as CenaZakupu.
        /// SredniaArytmetycznaCenyZakupu uses 767582, so it makes a different lookup.
        /// </summary>
        public string UsrednionaCenaZakupu() => Resources.StringTable.KcT6tGlDS4(767448);

        public string SredniaArytmetycznaCenyZakupu() => Resources.StringTable.KcT6tGlDS4(767582);

        /// <summary>
        /// Startup.Bootstrap.Initialize runs once for every QueryCatalog that is created, not once
        /// per process. Each new instance repeats the call before its methods can be reached. Calls
        /// to Resources.StringTable made elsewhere without creating this class do not pass through
        /// this step.
        /// </summary>
        public QueryCatalog()
        {
            Startup.Bootstrap.Initialize();
        }
    }
}
