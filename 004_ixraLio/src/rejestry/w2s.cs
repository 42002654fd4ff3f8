/*
 * Constant path strings for one product, with the same area names and constants as s2s but under
 * the w2s product segment.
 */
namespace ixraLio.rejestry
{
    public class w2s
    {
        // Paths
        public const string Licencja = @"calbetro.pl\w2s\Licencja";
        public const string Webserwis = @"calbetro.pl\w2s\Webserwis";
        public const string Obrazki = @"calbetro.pl\w2s\Img";
        public const string Produkty = @"calbetro.pl\w2s\Produkty";
        public const string MSSQL = @"calbetro.pl\w2s\MSSQL";
        public const string FTP = @"calbetro.pl\w2s\FTP";
        public const string MySQL = @"calbetro.pl\w2s\BazaOsc";
        /// <summary>
        /// Install is only the shared top segment with a trailing backslash, so it names no
        /// product.
        /// </summary>
        public const string Install = @"calbetro.pl\";
        public const string SMTP = @"calbetro.pl\w2s\SMTP";
        public const string DB = @"calbetro.pl\w2s\DB";
        public const string SMS = @"calbetro.pl\w2s\SMS";
        public const string SoftwareString = "w2s";
        /// <summary>
        /// Not paths: each of these two holds its own name as its value.
        /// </summary>
        public const string dbMultiple = "dbMultiple";
        public const string dbName = "dbName";
        public const string Allegro = @"calbetro.pl\w2s\Allegro";
        public const string eBay = @"calbetro.pl\w2s\eBay";
        public const string Swistak = @"calbetro.pl\w2s\Swistak";
        public const string Delivery = @"calbetro.pl\w2s\Delivery";
    }

}
