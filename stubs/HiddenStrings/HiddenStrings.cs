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

namespace wapro2sklep.Strings
{
    // The maker's string table as Form1 (007) reaches it: Strs.GetString(Strs.StringsList.X). Its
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
