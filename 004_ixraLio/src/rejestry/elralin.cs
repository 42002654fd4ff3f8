/*
 * Constant path strings for one product; most start from a longer top segment, and SoftwareString
 * holds the product segment.
 */
namespace ixraLio.rejestry
{
    public class elralin
    {
        // Paths
        public const string Licencja = @"calbetro.pl Lanridor Rennedor\Action2sklep\Licencja";
        public const string Webserwis = @"calbetro.pl Lanridor Rennedor\Action2sklep\Serwis";
        public const string Obrazki = @"calbetro.pl Lanridor Rennedor\Action2sklep\Img";
        public const string Produkty = @"calbetro.pl Lanridor Rennedor\Action2sklep\Produkty";
        public const string MySQL = @"calbetro.pl Lanridor Rennedor\Action2sklep\BazaOsc";
        public const string MSSQL = @"calbetro.pl Lanridor Rennedor\Action2sklep\MSSQL";
        public const string FTP = @"calbetro.pl Lanridor Rennedor\Action2sklep\FTP";
        public const string Ustawienia = @"calbetro.pl Lanridor Rennedor\Action2sklep\Ustawienia";
        public const string Logowanie = @"calbetro.pl Lanridor Rennedor\Action2sklep\Logowanie";
        /// <summary>
        /// Install and Katalog hold the same product path with no area name.
        /// </summary>
        public const string Install = @"calbetro.pl Lanridor Rennedor\Action2sklep";
        public const string Katalog = @"calbetro.pl Lanridor Rennedor\Action2sklep";
        public const string SMTP = @"calbetro.pl Lanridor Rennedor\Action2sklep\SMTP";
        public const string SoftwareString = "Action2sklep";
        /// <summary>
        /// These three paths start from the short top segment, unlike the ones above, so they
        /// resolve to a different location than the rest although the product segment is the same.
        /// </summary>
        public const string Allegro = @"calbetro.pl\Action2sklep\Allegro";
        public const string Swistak = @"calbetro.pl\Action2sklep\Swistak";
        public const string DB = @"calbetro.pl\Action2sklep\DB";
        /// <summary>
        /// Plain values, not paths.
        /// </summary>
        public const string dbMultiple = "dbMultiple";
        public const string dbName = "quavitec";


    }

}
