/*
 * Constant path strings for one product, each a shared top segment, the product segment and an
 * area name.
 */
namespace ixraLio.rejestry
{
    public class bo2s
    {
        // Paths
        public const string Licencja = @"calbetro.pl\bo2s\Licencja";
        public const string Webserwis = @"calbetro.pl\bo2s\Webserwis";
        public const string Obrazki = @"calbetro.pl\bo2s\Img";
        public const string Produkty = @"calbetro.pl\bo2s\Produkty";
        public const string MSSQL = @"calbetro.pl\bo2s\MSSQL";
        public const string FTP = @"calbetro.pl\bo2s\FTP";
        public const string MySQL = @"calbetro.pl\bo2s\BazaOsc";
        /// <summary>
        /// Install is only the shared top segment with a trailing backslash, and Katalog starts
        /// from a different, longer top segment than the other paths.
        /// </summary>
        public const string Install = @"calbetro.pl\";
        public const string SMTP = @"calbetro.pl\bo2s\SMTP";

        public const string Katalog = @"calbetro.pl Lanridor Rennedor\bo2s";
        public const string SoftwareString = "bo2s";
    }

}
