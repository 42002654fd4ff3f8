/*
 * Constant path strings for one product, each a shared top segment, the product segment and an
 * area name; Katalog is the product path alone.
 */
namespace ixraLio.rejestry
{
    public class p2s
    {
        // Paths
        public const string Licencja = @"calbetro.pl\p2s\Licencja";
        public const string Webserwis = @"calbetro.pl\p2s\Webserwis";
        public const string Obrazki = @"calbetro.pl\p2s\Img";
        public const string Produkty = @"calbetro.pl\p2s\Produkty";
        public const string MSSQL = @"calbetro.pl\p2s\MSSQL";
        public const string FTP = @"calbetro.pl\p2s\FTP";
        public const string MySQL = @"calbetro.pl\p2s\BazaOsc";
        /// <summary>
        /// Only the shared top segment with a trailing backslash, not a product path.
        /// </summary>
        public const string Install = @"calbetro.pl\";
        public const string SMTP = @"calbetro.pl\p2s\SMTP";
        public const string Ustawienia = @"calbetro.pl\p2s\Ustawienia";

        public const string Katalog = @"calbetro.pl\p2s";
        public const string SoftwareString = "p2s";
    }

}
