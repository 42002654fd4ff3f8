// LOCAL SCAFFOLD (not committed): objekty/base classes other owners should land (ean, elralin_zdjecia, bazy, base64).
namespace ixraLio.objekty
{
    public static class ean { public static bool IsValidEan(string s) => true; public static bool IsValidGtin(string s) => true; }
    public static class elralin_zdjecia { public static string GetProduktFile(string a, string b, int c, string d, int e, string f, bazy g, string h, string i, string j, string k, string l) => null; }
    public enum bazy { quavitec }
    public static class base64 { public static string Serialize(string f) => null; }
}
