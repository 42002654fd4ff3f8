/*
 * Constant path strings for one product, each a shared top segment, the product segment and an
 * area name.
 */
namespace ixraLio.rejestry
{
    public class extkry
    {
        // Paths
        public const string Serwis = @"calbetro.pl\extkry\Serwis";
        public const string Licencja = @"calbetro.pl\extkry\Licencja";
        public const string Obrazki = @"calbetro.pl\extkry\Img";
        public const string MSSQL = @"calbetro.pl\extkry\MSSQL";
        public const string Instalacja = @"calbetro.pl\extkry\Install";
        public const string Ustawienia = @"calbetro.pl\extkry\Ustawienia";
        public const string SMTP = @"calbetro.pl\extkry\SMTP";
        public const string API = @"calbetro.pl\extkry\API";
        public const string Install = @"calbetro.pl\extkry";
        /// <summary>
        /// Capitalized, while the path segment above is lowercase, so the two strings are not equal
        /// under an ordinal comparison.
        /// </summary>
        public const string SoftwareString = "Extkry";
    }

}
