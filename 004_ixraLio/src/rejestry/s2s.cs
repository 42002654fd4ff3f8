/*
 * Constant path strings for one product, each a shared top segment, the product segment and an
 * area name, with SoftwareString holding that segment.
 */
namespace ixraLio.rejestry
{
    public class s2s
    {
        // Paths
        public const string Licencja = @"calbetro.pl\s2s\Licencja";
        public const string Webserwis = @"calbetro.pl\s2s\Webserwis";
        public const string Obrazki = @"calbetro.pl\s2s\Img";
        public const string Produkty = @"calbetro.pl\s2s\Produkty";
        public const string MSSQL = @"calbetro.pl\s2s\MSSQL";
        public const string FTP = @"calbetro.pl\s2s\FTP";
        public const string MySQL = @"calbetro.pl\s2s\BazaOsc";
        /// <summary>
        /// Install stops at the shared top segment with a trailing backslash rather than naming
        /// this product.
        /// </summary>
        public const string Install = @"calbetro.pl\";
        public const string SMTP = @"calbetro.pl\s2s\SMTP";
        public const string DB = @"calbetro.pl\s2s\DB";
        public const string SMS = @"calbetro.pl\s2s\SMS";
        public const string SoftwareString = "s2s";
        /// <summary>
        /// Not paths: each of these two holds its own name as its value.
        /// </summary>
        public const string dbMultiple = "dbMultiple";
        public const string dbName = "dbName";
        public const string Allegro = @"calbetro.pl\s2s\Allegro";
        public const string eBay = @"calbetro.pl\s2s\eBay";
        public const string Swistak = @"calbetro.pl\s2s\Swistak";
        public const string Delivery = @"calbetro.pl\s2s\Delivery";

    }

}
