// Stand-in for the maker's hidden-string helpers (the obfuscator's runtime that the first commit calls
// but does not hold). It decodes nothing: each call gives back a placeholder that names only the key,
// so that two calls with the same key still agree and calls with other keys still differ.
namespace SG9KiyIbtdgGDf12qr
{
    public static class z2jc63fLkugS1X8Q9N
    {
        public static string tE1kD1vbB(int key) => "<" + key + ">";
    }
}

namespace SvmF4T7K9TvdFSnL3U.J4W90NWszJkDFa7p1tP
{
    // Form1.cs reaches the same helper through the alias SG9KiyIbtdgGDf12qr = this namespace.
    public static class z2jc63fLkugS1X8Q9N
    {
        public static string tE1kD1vbB(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
    }
}

namespace j3AmrhgkCleVTGdEwA
{
    // The obfuscator's start-up hook: with nothing hidden here there is nothing to set up.
    public static class TKW1L3mlUyvXmg29jA
    {
        public static void BZ0I8Rqb4() { }
    }
}

namespace StringDecoder
{
    // The same helper as WaproDataContext (006) reaches it: StringDecoder.Lookup.tE1kD1vbB(key).
    public static class Lookup
    {
        public static string tE1kD1vbB(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
    }
}

namespace StringResources
{
    // The same helper as PdfPrinter (007) reaches it: StringResources.StringDecoder.rU3EHxiimq(key).
    public static class StringDecoder
    {
        public static string rU3EHxiimq(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
    }
}

// The same helper as Form1 (007) reaches it: StringTable.Get(key).
public static class StringTable
{
    public static string Get(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
}

namespace PjJXSr28gSl7PxAPkrxI
{
    // The same helper as PosnetFiscalDriver (009) reaches it: PjJXSr28gSl7PxAPkrxI.kLv3Eb28nvxunyEiAZGY.tWy2wHIM5Mj(key).
    public static class kLv3Eb28nvxunyEiAZGY
    {
        public static string tWy2wHIM5Mj(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
    }
}

namespace Resources
{
    // The same helper as QueryCatalog (009) reaches it: Resources.StringTable.KcT6tGlDS4(key).
    public static class StringTable
    {
        public static string KcT6tGlDS4(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
    }
}

// The same helper as ErpQueryCatalog and ProductGateway (009) reach it: SqlTextLookup.GetText(key), SqlTextLookup.SZ068USNDK(key).
public static class SqlTextLookup
{
    public static string GetText(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);

    public static string SZ068USNDK(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
}
namespace w04CrGDVtYjancZTU8M
{
    // The same helper as the connection settings (007) reach it: Dmrq7xDluTrurjy02AH.yq6DyVM0yi(key).
    public static class Dmrq7xDluTrurjy02AH
    {
        public static string yq6DyVM0yi(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
    }
}

namespace CurrencyCodes
{
    // The same helper as DistributorOffer (009) reaches it: CurrencyCodes.StringTable.Get(key).
    public static class StringTable
    {
        public static string Get(int key) => global::SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(key);
    }
}

namespace App.Startup
{
    // The obfuscator's start-up hook as ErpQueryCatalog (009) reaches it: with nothing hidden here
    // there is nothing to set up.
    public static class Bootstrapper
    {
        public static void Initialize() { }
    }
}

namespace Startup
{
    // The same start-up hook as QueryCatalog (009) reaches it.
    public static class Bootstrap
    {
        public static void Initialize() { }
    }
}

namespace wapro2sklep
{
    // The maker's string table as Form1 (007) reaches it: Strs.GetString(Strs.StringsList.X). It
    // stands in namespace wapro2sklep: a namespace wapro2sklep.Strings would hide Globalne.Strings,
    // the task scheduler's table, from the windows under wapro2sklep. Its
    // texts are not in the first commit; like the other hidden-string helpers it decodes nothing and
    // a text reads as <name>.
    public static class Strs
    {
        public enum StringsList
        {
            strFIRMA_ID_STR,
            strFKPAR_nrtransg_STR,
            strF_NIE_POKAZUJ_GRAFIKI_STR,
            strKLT_ADRZ_NA_DOKUMENCIE_STR,
            strMDEL_KURIER_WAPRO_FLAG_STR,
            strMODUL_KURIER_APLIKACJA_STR,
            strNIE_POSIADASZ_LICENCJ_STR,
            strNMS_QUERYCHECKORDERELIGIBILITY_STR,
            strNMS_QUERYPAKOWANIEFIELD_STR,
            strNMS_QUERYPAKOWANIE_JOIN_STR,
            strNO_TAB_ACCESS_STR_1,
            strNO_TAB_ACCESS_STR_5,
            strSKLEP_STR
        }

        public static string GetString(StringsList key) => "<" + key + ">";
    }
}

namespace Globalne
{
    // The texts of the task scheduler window (007 TaskScheduler) as it reaches them: Strings.X. They are
    // not in the first commit; like the other hidden-string helpers this decodes nothing and a text reads
    // as <name>.
    public static class Strings
    {
        public static string Administratorlubnazwauzytkownikasystemu => "<Administratorlubnazwauzytkownikasystemu>";
        public static string DzienArray => "<DzienArray>";
        public static string Empty => "<Empty>";
        public static string HasłoużytkownikaWindows => "<HasłoużytkownikaWindows>";
        public static string InitialCatalog => "<InitialCatalog>";
        public static string KlientdanegoklientKlientdostepniewolnywspomninezDŻ => "<KlientdanegoklientKlientdostepniewolnywspomninezDŻ>";
        public static string Maksimum48Znakidiakrytyki => "<Maksimum48Znakidiakrytyki>";
        public static string NAZWATYTUŁUOFERTY => "<NAZWATYTUŁUOFERTY>";
        public static string Opiszadania => "<Opiszadania>";
        public static string ParametryParametryfiltrdostepSECONDERROREdytuj => "<ParametryParametryfiltrdostepSECONDERROREdytuj>";
        public static string Podajnazweużytkownikasystemu => "<Podajnazweużytkownikasystemu>";
        public static string Powtarzajzadaniekażdyzktnadłuższyniżzakres => "<Powtarzajzadaniekażdyzktnadłuższyniżzakres>";
        public static string Swińskie => "<Swińskie>";
        public static string TipAdministratorLubNazwaUzytkownikaSystemu => "<TipAdministratorLubNazwaUzytkownikaSystemu>";
        public static string TipAktualizacjaStatusów => "<TipAktualizacjaStatusów>";
        public static string TipAktualizacjaWysłanejGałęziOferta => "<TipAktualizacjaWysłanejGałęziOferta>";
        public static string TipAktualizacjaZamówieniaWZależności => "<TipAktualizacjaZamówieniaWZależności>";
        public static string TipAktualizacjaZamówień => "<TipAktualizacjaZamówień>";
        public static string TipAktualizuje => "<TipAktualizuje>";
        public static string TipBarwnaProduktyImportSQL => "<TipBarwnaProduktyImportSQL>";
        public static string TipBarwnaWysyłaniezSubiektAPI => "<TipBarwnaWysyłaniezSubiektAPI>";
        public static string TipBezProduktuPobieranyzAllegro => "<TipBezProduktuPobieranyzAllegro>";
        public static string TipBezPłatnościITransakcji => "<TipBezPłatnościITransakcji>";
        public static string TipBędzieonCurrentFunkcjaWersjowaniaProdajTrzpieniowąBędziesprzedającyagendaLogikaPodłączenieWarehouseQuantity => "<TipBędzieonCurrentFunkcjaWersjowaniaProdajTrzpieniowąBędziesprzedającyagendaLogikaPodłączenieWarehouseQuantity>";
        public static string TipDlakonektoraSQLŁącznieznazwą => "<TipDlakonektoraSQLŁącznieznazwą>";
        public static string TipDodaj => "<TipDodaj>";
        public static string TipDodajPonadtorsullepobierzTylkoNowecaptureProductsAktualizujIgnorowanieObrazeków => "<TipDodajPonadtorsullepobierzTylkoNowecaptureProductsAktualizujIgnorowanieObrazeków>";
        public static string TipDodajzaszyfrowany => "<TipDodajzaszyfrowany>";
        public static string TipDokumentySprzedażowewysyłaniezSubiektAPIUwaga => "<TipDokumentySprzedażowewysyłaniezSubiektAPIUwaga>";
        public static string TipDostępnetylkoGdyAktualizujm => "<TipDostępnetylkoGdyAktualizujm>";
        public static string TipHasloUzytkownikaWindows => "<TipHasloUzytkownikaWindows>";
        public static string TipJednoczesneReutilizowanie => "<TipJednoczesneReutilizowanie>";
        public static string TipJeżelizadanie => "<TipJeżelizadanie>";
        public static string TipKatalogDoWysyłacParagony => "<TipKatalogDoWysyłacParagony>";
        public static string TipKlientadostepGroupDfsImportFilterbuyerActionfilter => "<TipKlientadostepGroupDfsImportFilterbuyerActionfilter>";
        public static string TipKlientdostepGROUPEksportklikDirekcjaskladFilterZnajdzcelowa => "<TipKlientdostepGROUPEksportklikDirekcjaskladFilterZnajdzcelowa>";
        public static string TipKlientdostepSECMURAcustomerSelect => "<TipKlientdostepSECMURAcustomerSelect>";
        public static string TipKompletniewynikuSłużyDodawaniuŚrednioKrajowyWrócWysłaniuDotychczasNatomiastSklepiarzskiererGwarantujemyInformatyczny => "<TipKompletniewynikuSłużyDodawaniuŚrednioKrajowyWrócWysłaniuDotychczasNatomiastSklepiarzskiererGwarantujemyInformatyczny>";
        public static string TipKopiaPostnaEbookaPozostałaBaza => "<TipKopiaPostnaEbookaPozostałaBaza>";
        public static string TipMaksimum48Znakidiakrytyki => "<TipMaksimum48Znakidiakrytyki>";
        public static string TipMożnaZaznaczyćTylkoJednąOpcjęRównieżZestandebyfabrykęAktualizacjiZamówieńGłówneinformacjeWBieguFabryka => "<TipMożnaZaznaczyćTylkoJednąOpcjęRównieżZestandebyfabrykęAktualizacjiZamówieńGłówneinformacjeWBieguFabryka>";
        public static string TipObecnieTylkoWyślePłatność => "<TipObecnieTylkoWyślePłatność>";
        public static string TipOpisObrazTaku => "<TipOpisObrazTaku>";
        public static string TipOstrożnieNiezaznaczenieCałkowiciePrzerwieWznawianieWiadomościIPowrótIstnieniewDodatkowymSzybkiejWersji => "<TipOstrożnieNiezaznaczenieCałkowiciePrzerwieWznawianieWiadomościIPowrótIstnieniewDodatkowymSzybkiejWersji>";
        public static string TipParametryFilmMechanikaPozostawidejneSystemdostepSsModel => "<TipParametryFilmMechanikaPozostawidejneSystemdostepSsModel>";
        public static string TipParametrycharakterystykaFThisdostepOKACTIVEParamProdukty => "<TipParametrycharakterystykaFThisdostepOKACTIVEParamProdukty>";
        public static string TipPobieraFakturyLubParagony => "<TipPobieraFakturyLubParagony>";
        public static string TipPobieraFakturyUżywajZFunkcjiNalbErpSklepu => "<TipPobieraFakturyUżywajZFunkcjiNalbErpSklepu>";
        public static string TipPobieraParagonyZBaza => "<TipPobieraParagonyZBaza>";
        public static string TipPobieraZamowieniaAllegroPrzyAktualizacji => "<TipPobieraZamowieniaAllegroPrzyAktualizacji>";
        public static string TipPobieraZamówieniaZkolizja => "<TipPobieraZamówieniaZkolizja>";
        public static string TipPobierajEPObfioletKrucjata => "<TipPobierajEPObfioletKrucjata>";
        public static string TipPobierajITunesKonfiguracjaKreacjaKonstrukcjaZMarketów => "<TipPobierajITunesKonfiguracjaKreacjaKonstrukcjaZMarketów>";
        public static string TipPobierajOBeta => "<TipPobierajOBeta>";
        public static string TipPobierająceZamówieniaBEZPłatności => "<TipPobierająceZamówieniaBEZPłatności>";
        public static string TipPobierzOBeta => "<TipPobierzOBeta>";
        public static string TipPobierzidodaj => "<TipPobierzidodaj>";
        public static string TipPodajNazweUzytkownika => "<TipPodajNazweUzytkownika>";
        public static string TipPowtarzajzadanieKAŻDYTykacZkt => "<TipPowtarzajzadanieKAŻDYTykacZkt>";
        public static string TipProduktimportującakonfiguracja => "<TipProduktimportującakonfiguracja>";
        public static string TipProduktyNieistniejąceWŹródle => "<TipProduktyNieistniejąceWŹródle>";
        public static string TipProduktyimportDostępSECCODEDetailedimport => "<TipProduktyimportDostępSECCODEDetailedimport>";
        public static string TipSprawdzCzyJestWysłanaOczowieofertAllegro => "<TipSprawdzCzyJestWysłanaOczowieofertAllegro>";
        public static string TipSzybka => "<TipSzybka>";
        public static string TipTaOpcjaUkrywaProduktyKtóreNiemarusnołkowsDoŹródła => "<TipTaOpcjaUkrywaProduktyKtóreNiemarusnołkowsDoŹródła>";
        public static string TipTrójobrazowe => "<TipTrójobrazowe>";
        public static string TipTylkoJednaOpcjaPobieraniaIekstraFunkcjonalnośćngSpecjalnieOdpowiedniaGdyŻWiadomościJakoWięcejTenSilnikOtoż => "<TipTylkoJednaOpcjaPobieraniaIekstraFunkcjonalnośćngSpecjalnieOdpowiedniaGdyŻWiadomościJakoWięcejTenSilnikOtoż>";
        public static string TipTylkoKatalogiWysyłajZFakturPodkatalogiNazwisko => "<TipTylkoKatalogiWysyłajZFakturPodkatalogiNazwisko>";
        public static string TipTylkoPodkatalogiZWysyłającyrecieptyńskiegoreczneGwarancja => "<TipTylkoPodkatalogiZWysyłającyrecieptyńskiegoreczneGwarancja>";
        public static string TipTytulOferty => "<TipTytulOferty>";
        public static string TipUkryjProduktyZeStanemAktualnym230 => "<TipUkryjProduktyZeStanemAktualnym230>";
        public static string TipUsuwanieIObrazkaZDokumentuUżycieSzybsząWersjaOznaczaużycieFunkcjiPobierzIAktualizujIgnorowanieObrazków => "<TipUsuwanieIObrazkaZDokumentuUżycieSzybsząWersjaOznaczaużycieFunkcjiPobierzIAktualizujIgnorowanieObrazków>";
        public static string TipUżyjBieżącegoUżytkownikaWindows => "<TipUżyjBieżącegoUżytkownikaWindows>";
        public static string TipWartośćJakimiCoBędąWprowadzoneWartościWgOpcjonalności => "<TipWartośćJakimiCoBędąWprowadzoneWartościWgOpcjonalności>";
        public static string TipWartośćLiczącychtKAŻDYSzczególnieSzczególnieKurzWprowadźJeżelizadanikoBędzieWykonywaneCo127GodzinTy => "<TipWartośćLiczącychtKAŻDYSzczególnieSzczególnieKurzWprowadźJeżelizadanikoBędzieWykonywaneCo127GodzinTy>";
        public static string TipWkonfiguracjiAktualizacjiE4biał => "<TipWkonfiguracjiAktualizacjiE4biał>";
        public static string TipWybierajeśliChceszAktualizowaćParametryProduktów => "<TipWybierajeśliChceszAktualizowaćParametryProduktów>";
        public static string TipWybierajeśliChceszWysyłaćCenyZBazyDoAllegro => "<TipWybierajeśliChceszWysyłaćCenyZBazyDoAllegro>";
        public static string TipWybierajeśliChceszWysyłaćFakturyLubParagony => "<TipWybierajeśliChceszWysyłaćFakturyLubParagony>";
        public static string TipWybierajeśliChceszWysyłaćOfertyNaAllegro => "<TipWybierajeśliChceszWysyłaćOfertyNaAllegro>";
        public static string TipWybierajeśliChceszWysyłaćProduktyLubZamówieniaJednocześnie => "<TipWybierajeśliChceszWysyłaćProduktyLubZamówieniaJednocześnie>";
        public static string TipWybierajeśliChceszWysyłaćStanyZBazyDoAllegro => "<TipWybierajeśliChceszWysyłaćStanyZBazyDoAllegro>";
        public static string TipWybierajeśliChceszWysyłaćZamówienia => "<TipWybierajeśliChceszWysyłaćZamówienia>";
        public static string TipWybierajeśliChceszpobraćZamówieniaBezPłatnościITransakcji => "<TipWybierajeśliChceszpobraćZamówieniaBezPłatnościITransakcji>";
        public static string TipWybierajeśliProduktChceszaktualizowaćProduktyZmodyfikowanePoDacieUstawionejWPicker => "<TipWybierajeśliProduktChceszaktualizowaćProduktyZmodyfikowanePoDacieUstawionejWPicker>";
        public static string TipWybierajeśliProduktChceszjednorazowoAktualizowaćWszystkieProduktyZmodyfikowanePoOstatniejAktulizacji => "<TipWybierajeśliProduktChceszjednorazowoAktualizowaćWszystkieProduktyZmodyfikowanePoOstatniejAktulizacji>";
        public static string TipWymagaParametruProgram => "<TipWymagaParametruProgram>";
        public static string TipWysyłajKolejnościProduktówW => "<TipWysyłajKolejnościProduktówW>";
        public static string TipWysyłajOpisProduktowBezNadpisywaniaReferencja => "<TipWysyłajOpisProduktowBezNadpisywaniaReferencja>";
        public static string TipWysłanieProduktówNaInformacyjnyRodzajuAllegroOdkładaPodpunktyBandytów => "<TipWysłanieProduktówNaInformacyjnyRodzajuAllegroOdkładaPodpunktyBandytów>";
        public static string TipdajparametrProgramuPodłączenieNumerRoboczyWarehouse => "<TipdajparametrProgramuPodłączenieNumerRoboczyWarehouse>";
        public static string TipkatalogemSkładowymSQL => "<TipkatalogemSkładowymSQL>";
        public static string TipzaznaczpoleMożeszrecznieustawićużytkownika => "<TipzaznaczpoleMożeszrecznieustawićużytkownika>";
        public static string TipŚciężki => "<TipŚciężki>";
        public static string Ukryj => "<Ukryj>";
        public static string ZadanieBędziepowtarzanekażdyzktnadłuższyniżNiem => "<ZadanieBędziepowtarzanekażdyzktnadłuższyniżNiem>";
    }
}

namespace CloneCurrentClass.Enkrypt
{
    // The same helper as PrintPDF (007) reaches it, with a 64-bit key: StringEnkrypt.DeCode(key).
    public static class StringEnkrypt
    {
        public static string DeCode(long key) => "<" + key + ">";
    }
}
