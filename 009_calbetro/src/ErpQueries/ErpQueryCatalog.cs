/*
 * Supplies SQL text to the rest of the program through one class whose methods each return a
 * string, almost all by passing a fixed integer key to SqlTextLookup.GetText. The class holds no
 * fields, so its methods can be called in any order and as often as needed. The only setup is the
 * constructor's call to App.Startup.Bootstrapper.Initialize, which runs before any method on a new
 * instance can be reached. Several methods share a key and so return identical text, a few return
 * string.Empty without a lookup, and one forwards to another method, so a caller cannot assume
 * that distinct methods give distinct text.
 */
namespace ErpQueries
{
	/// <summary>
	/// Consumers receive this class as a lormeVan.Get.Query.IQuery; because the type is internal,
	/// code outside this assembly works with it through that interface rather than by naming the
	/// class.
	/// </summary>
	internal class ErpQueryCatalog : lormeVan.Get.Query.IQuery
	{
		/// <summary>
		/// Each lookup method follows this shape: the literal key is its only input, and the text
		/// comes back unchanged from GetText, so what a key resolves to and how an unknown key is
		/// handled are decided by SqlTextLookup, not here.
		/// </summary>
		public string StawkaVAT()
		{
			return SqlTextLookup.GetText(765994);
		}

		public string Panstwa()
		{
			return SqlTextLookup.GetText(766188);
		}

		public string UrzadzeniaFiskalne()
		{
			return SqlTextLookup.GetText(766446);
		}

		public string GetErpOrders()
		{
			return SqlTextLookup.GetText(766776);
		}

		public string Shipping()
		{
			return SqlTextLookup.GetText(767076);
		}

		public string AtrybutPoleWlasne()
		{
			return SqlTextLookup.GetText(767826);
		}

		public string NowePromo()
		{
			return SqlTextLookup.GetText(771294);
		}

		public string Seller()
		{
			return SqlTextLookup.GetText(771958);
		}

		public string tabelaKursow()
		{
			return SqlTextLookup.GetText(773168);
		}

		public string tabelaKursowCheck()
		{
			return SqlTextLookup.GetText(773718);
		}

		public string tabelaKursowOstatni()
		{
			return SqlTextLookup.GetText(774388);
		}

		public string zdjecia()
		{
			return SqlTextLookup.GetText(774712);
		}

		public string zdjecia2()
		{
			return SqlTextLookup.GetText(775732);
		}

		public string zdjecia3()
		{
			return SqlTextLookup.GetText(776950);
		}

		public string zdjeciaEksport()
		{
			return SqlTextLookup.GetText(778182);
		}

		public string kategorie()
		{
			return SqlTextLookup.GetText(780704);
		}

		public string kategorieWatek()
		{
			return SqlTextLookup.GetText(781440);
		}

		public string kategoriaNowa()
		{
			return SqlTextLookup.GetText(782184);
		}

		public string kategoriaNowaWatek()
		{
			return SqlTextLookup.GetText(782530);
		}

		public string kategorie2()
		{
			return SqlTextLookup.GetText(782818);
		}

		public string kategorie2cechy()
		{
			return SqlTextLookup.GetText(783528);
		}

		public string kategorie2Watek()
		{
			return SqlTextLookup.GetText(784220);
		}

		public string rozmiary()
		{
			return SqlTextLookup.GetText(784902);
		}

		public string rozmiarySzybko()
		{
			return SqlTextLookup.GetText(785566);
		}

		public string rozmiarySzybkoWatek()
		{
			return SqlTextLookup.GetText(786616);
		}

		public string wirtualne()
		{
			return SqlTextLookup.GetText(787634);
		}

		public string zamowienia()
		{
			return SqlTextLookup.GetText(788234);
		}

		public string statusy_zam()
		{
			return SqlTextLookup.GetText(788458);
		}

		public string faktury_zamowienia()
		{
			return SqlTextLookup.GetText(790112);
		}

		public string faktury_zamowieniaId()
		{
			return SqlTextLookup.GetText(795352);
		}

		public string faktury_zamowienia_linie()
		{
			return SqlTextLookup.GetText(796802);
		}

		public string faktury_zamowienia_linieId()
		{
			return SqlTextLookup.GetText(798656);
		}

		public string platnosci()
		{
			return SqlTextLookup.GetText(800398);
		}

		public string stany_magazynowe()
		{
			return SqlTextLookup.GetText(801136);
		}

		public string stany_magazynowe_roznica()
		{
			return SqlTextLookup.GetText(803754);
		}

		public string stany_magazynowe_spr()
		{
			return SqlTextLookup.GetText(806970);
		}

		/// <summary>
		/// poleDodatkowe and poleDodatkowe2 both pass 808520, so they return the same text; to give
		/// poleDodatkowe2 text of its own, change only its literal and leave poleDodatkowe as it
		/// is.
		/// </summary>
		public string poleDodatkowe()
		{
			return SqlTextLookup.GetText(808520);
		}

		public string poleDodatkowe2()
		{
			return SqlTextLookup.GetText(808520);
		}

		public string poleDodatkowe3()
		{
			return SqlTextLookup.GetText(808668);
		}

		/// <summary>
		/// poleDodatkoweFakt and poleDodatkowe2Fakt likewise share 808840, while poleDodatkowe3Fakt
		/// uses its own key, 808988, the same split as between the first two poleDodatkowe methods
		/// and poleDodatkowe3.
		/// </summary>
		public string poleDodatkoweFakt()
		{
			return SqlTextLookup.GetText(808840);
		}

		public string poleDodatkowe2Fakt()
		{
			return SqlTextLookup.GetText(808840);
		}

		public string poleDodatkowe3Fakt()
		{
			return SqlTextLookup.GetText(808988);
		}

		/// <summary>
		/// listyPrzewozowe and listyPrzewozoweUwagi both look up 809160 and so yield identical
		/// strings; only listyPrzewozoweFakt below has a key of its own.
		/// </summary>
		public string listyPrzewozowe()
		{
			return SqlTextLookup.GetText(809160);
		}

		public string listyPrzewozoweUwagi()
		{
			return SqlTextLookup.GetText(809160);
		}

		public string listyPrzewozoweFakt()
		{
			return SqlTextLookup.GetText(809824);
		}

		public string kontrahenci()
		{
			return SqlTextLookup.GetText(810476);
		}

		public string kontrahenci_pracownicy()
		{
			return SqlTextLookup.GetText(811610);
		}

		public string kontrahenci_adresy()
		{
			return SqlTextLookup.GetText(811834);
		}

		public string lista_grupy()
		{
			return SqlTextLookup.GetText(812596);
		}

		public string lista_cechy()
		{
			return SqlTextLookup.GetText(812936);
		}

		public string lista_mapa()
		{
			return SqlTextLookup.GetText(813256);
		}

		public string flagaZam()
		{
			return SqlTextLookup.GetText(815194);
		}

		public string flagaZamWszystko()
		{
			return SqlTextLookup.GetText(817980);
		}

		public string flagaZamUstawienia()
		{
			return SqlTextLookup.GetText(820768);
		}

		public string flagaTermin()
		{
			return SqlTextLookup.GetText(823558);
		}

		public string magazyn_cechy()
		{
			return SqlTextLookup.GetText(825278);
		}

		public string magazyn_cechyWatek()
		{
			return SqlTextLookup.GetText(826044);
		}

		public string parametryProduktu()
		{
			return SqlTextLookup.GetText(826754);
		}

		public string parametryLista3()
		{
			return SqlTextLookup.GetText(829950);
		}

		public string parametryGabaryt()
		{
			return SqlTextLookup.GetText(833890);
		}

		public string parametryStock()
		{
			return SqlTextLookup.GetText(836088);
		}

		public string parametryLista()
		{
			return SqlTextLookup.GetText(837412);
		}

		public string parametryLista4()
		{
			return SqlTextLookup.GetText(838146);
		}

		public string SearchParameters()
		{
			return SqlTextLookup.GetText(838788);
		}

		public string parametryLista2()
		{
			return SqlTextLookup.GetText(839432);
		}

		public string gradacjaCen()
		{
			return SqlTextLookup.GetText(840154);
		}

		public string szukajCechy()
		{
			return SqlTextLookup.GetText(840912);
		}

		public string szukajCechyDeleteNotExists()
		{
			return SqlTextLookup.GetText(841204);
		}

		public string komplet()
		{
			return SqlTextLookup.GetText(841796);
		}

		public string kompletWatek()
		{
			return SqlTextLookup.GetText(842340);
		}

		public string powiazany()
		{
			return SqlTextLookup.GetText(842556);
		}

		public string powiazanyWatek()
		{
			return SqlTextLookup.GetText(843414);
		}

		public string promocjaSubiekt()
		{
			return SqlTextLookup.GetText(843688);
		}

		public string promocjaSubiektWatek()
		{
			return SqlTextLookup.GetText(844572);
		}

		public string promocjaCena()
		{
			return SqlTextLookup.GetText(845576);
		}

		public string impProdukty()
		{
			return SqlTextLookup.GetText(845714);
		}

		public string impProduktyZam()
		{
			return SqlTextLookup.GetText(845854);
		}

		public string zamowieniaDostawcy()
		{
			return SqlTextLookup.GetText(846278);
		}

		public string cmdAtrybutID()
		{
			return SqlTextLookup.GetText(850094);
		}

		public string cmdAtrybutMagazyn()
		{
			return SqlTextLookup.GetText(850878);
		}

		public string cmdAtrybutPolaWhere()
		{
			return SqlTextLookup.GetText(851470);
		}

		public string cmdAtrybutPolaSubiekt()
		{
			return SqlTextLookup.GetText(851690);
		}

		public string cmdMagazyn()
		{
			return SqlTextLookup.GetText(851880);
		}

		public string forma_platnosci()
		{
			return SqlTextLookup.GetText(852042);
		}

		public string nazwaProduktu()
		{
			return SqlTextLookup.GetText(852242);
		}

		public string pracownicy()
		{
			return SqlTextLookup.GetText(852540);
		}

		public string nazwyCen()
		{
			return SqlTextLookup.GetText(852970);
		}

		public string sl_kategoria()
		{
			return SqlTextLookup.GetText(853344);
		}

		public string parametry()
		{
			return SqlTextLookup.GetText(854110);
		}

		public string parowanieProduktow()
		{
			return SqlTextLookup.GetText(856616);
		}

		/// <summary>
		/// Uses 696188, the same key that KontrahentPola passes further down, so these two methods
		/// return identical text even though they sit far apart in the class.
		/// </summary>
		public string opisSkrocony()
		{
			return SqlTextLookup.GetText(696188);
		}

		public string CheckCechaTw()
		{
			return SqlTextLookup.GetText(857190);
		}

		public string wersja()
		{
			return SqlTextLookup.GetText(857466);
		}

		public string pokazProduktywKategorii()
		{
			return SqlTextLookup.GetText(857766);
		}

		public string pokazProduktywKategorii2()
		{
			return SqlTextLookup.GetText(858492);
		}

		public string InneZdjecia()
		{
			return SqlTextLookup.GetText(859174);
		}

		public string AuxiliaryQuery()
		{
			return SqlTextLookup.GetText(861664);
		}

		public string SzablonAukcje()
		{
			return SqlTextLookup.GetText(862612);
		}

		public string Produkty()
		{
			return SqlTextLookup.GetText(863932);
		}

		public string AllegroGrupy()
		{
			return SqlTextLookup.GetText(900608);
		}

		/// <summary>
		/// Returns string.Empty without any lookup, unlike AllegroGrupy above, so a caller gets no
		/// query text from this method and has to handle an empty result.
		/// </summary>
		public string AllegroGrupyTree()
		{
			return string.Empty;
		}

		public string wirtualneKomplety()
		{
			return SqlTextLookup.GetText(900896);
		}

		public string wirtualneSkladniki()
		{
			return SqlTextLookup.GetText(901304);
		}

		public string AllegroZaladujMape()
		{
			return SqlTextLookup.GetText(901658);
		}

		public string AllegroZaladujMape2()
		{
			return SqlTextLookup.GetText(902938);
		}

		public string AllegroParowanie()
		{
			return SqlTextLookup.GetText(904406);
		}

		public string AllegroKategorieProdukty()
		{
			return SqlTextLookup.GetText(905700);
		}

		/// <summary>
		/// Also returns string.Empty directly; SqlTextLookup is never consulted, so no change to
		/// any key elsewhere alters what this method gives back.
		/// </summary>
		public string AllegroZamowieniaPobrane()
		{
			return string.Empty;
		}

		/// <summary>
		/// Forwards to nazwyCen instead of holding its own key, so both methods return the same
		/// text, and changing the key inside nazwyCen changes this result too.
		/// </summary>
		public string AllegroNazwyCen()
		{
			return nazwyCen();
		}

		public string NowePowiazane()
		{
			return SqlTextLookup.GetText(906356);
		}

		public string SymbolPowiazane()
		{
			return SqlTextLookup.GetText(908422);
		}

		public string ShowPowiazane()
		{
			return SqlTextLookup.GetText(909324);
		}

		public string InsertPowiazane()
		{
			return SqlTextLookup.GetText(909974);
		}

		/// <summary>
		/// Shares key 696188 with opisSkrocony, so editing either literal separates the two
		/// results; check both methods before changing one.
		/// </summary>
		public string KontrahentPola()
		{
			return SqlTextLookup.GetText(696188);
		}

		public string RepairCompanySKU()
		{
			return SqlTextLookup.GetText(911188);
		}

		public string Oddzialy()
		{
			return SqlTextLookup.GetText(912410);
		}

		public string lista_grupy_cechy()
		{
			return SqlTextLookup.GetText(913984);
		}

		/// <summary>
		/// PriorytetEmail_1, PriorytetEmail_2 and PriorytetEmail_3 each return string.Empty with no
		/// lookup, so all three give callers the same empty result.
		/// </summary>
		public string PriorytetEmail_1()
		{
			return string.Empty;
		}

		public string PriorytetEmail_2()
		{
			return string.Empty;
		}

		public string PriorytetEmail_3()
		{
			return string.Empty;
		}

		public string Sprzedano()
		{
			return SqlTextLookup.GetText(765618);
		}

		/// <summary>
		/// CenaZakupu and UsrednionaCenaZakupu both look up 765716 and return identical text;
		/// SredniaArytmetycznaCenyZakupu is the only one of the three with a separate key, 765850.
		/// </summary>
		public string CenaZakupu()
		{
			return SqlTextLookup.GetText(765716);
		}

		public string UsrednionaCenaZakupu()
		{
			return SqlTextLookup.GetText(765716);
		}

		public string SredniaArytmetycznaCenyZakupu()
		{
			return SqlTextLookup.GetText(765850);
		}

		/// <summary>
		/// Calls App.Startup.Bootstrapper.Initialize on every construction, so each new instance
		/// makes that call before any of its methods can run; how costly repeated calls are depends
		/// on Bootstrapper, not on this class.
		/// </summary>
		public ErpQueryCatalog()
		{
			App.Startup.Bootstrapper.Initialize();
		}
	}
}
