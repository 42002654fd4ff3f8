/*
 * Constant path strings for one product, each a shared top segment, the product segment and an
 * area name, plus two plain values.
 */
namespace ixraLio.rejestry
{
    public class n2s
    {
        // Paths
        public const string Licencja = @"calbetro.pl\n2s\Licencja";
        public const string Webserwis = @"calbetro.pl\n2s\Webserwis";
        public const string Obrazki = @"calbetro.pl\n2s\Img";
        public const string Produkty = @"calbetro.pl\n2s\Produkty";
        public const string MSSQL = @"calbetro.pl\n2s\MSSQL";
        public const string FTP = @"calbetro.pl\n2s\FTP";
        public const string MySQL = @"calbetro.pl\n2s\BazaOsc";
        /// <summary>
        /// Install is only the shared top segment with a trailing backslash, the same value that
        /// bo2s, p2s, s2s and w2s use.
        /// </summary>
        public const string Install = @"calbetro.pl\";
        public const string SMTP = @"calbetro.pl\n2s\SMTP";
        public const string DB = @"calbetro.pl\n2s\DB";
        public const string SMS = @"calbetro.pl\n2s\SMS";
        public const string SoftwareString = "n2s";
        /// <summary>
        /// Not paths: each of these two holds its own name as its value.
        /// </summary>
        public const string dbMultiple = "dbMultiple";
        public const string dbName = "dbName";
        public const string Allegro = @"calbetro.pl\n2s\Allegro";
        public const string Swistak = @"calbetro.pl\n2s\Swistak";
    }

}
